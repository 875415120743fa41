/*
 * Turns configuration model objects into single primitive values, one selector method per setting.
 * Each method takes one model instance, reads one of its properties and returns it as a byte,
 * sbyte, short or ushort, or in one case a string. Some values pass through a SfiProtocol
 * conversion, some are returned as the model holds them, and some get an explicit cast. Numbered
 * methods for the same model type have identical bodies, so the stage or slot a value belongs to
 * depends only on which instance the caller passes in. No method here reads or writes state of the
 * class itself, so the selectors can be called in any order and any number of times.
 */
using System;
using System.ComponentModel;
using InjecaoCompleta.Model;
using InjecaoCompleta.Services.Helpers;
using ALMETO.Core;
using ALMETO.Infrastructure.Models;
using Microsoft.Practices.Prism.ViewModel;

namespace InjecaoCompleta.Services.DeviceEFI
{
	internal partial class USBDeviceEFIService : NotificationObject, IDeviceEFIService, INotifyPropertyChanged, IDisposable
	{
		private sealed partial class ConfigValueSelectors
		{
			/// <summary>
			/// First-stage selectors for EstagioCorteArrancada. Ponto and AberturaBE go through
			/// SfiProtocol conversions, while Enriquecimento, PorcentagemCorte and RpmAntes are
			/// returned unchanged.
			/// </summary>
			internal short CorteArrancadaPonto1(EstagioCorteArrancada m)
			{
				return SfiProtocol.CoercePontoIgnicaoBack(m.Ponto);
			}

			/// <summary>
			/// No cast is needed because an sbyte return accepts no implicit conversion except from
			/// sbyte. The model therefore already stores Enriquecimento as sbyte, and nothing is
			/// narrowed here.
			/// </summary>
			internal sbyte CorteArrancadaEnriquecimento1(EstagioCorteArrancada m)
			{
				return m.Enriquecimento;
			}

			internal sbyte CorteArrancadaPorcentagemCorte1(EstagioCorteArrancada m)
			{
				return m.PorcentagemCorte;
			}

			/// <summary>
			/// RpmAntes converts implicitly to ushort, so every value the model can hold fits the
			/// return type without truncation.
			/// </summary>
			internal ushort CorteArrancadaRpmAntes1(EstagioCorteArrancada m)
			{
				return m.RpmAntes;
			}

			/// <summary>
			/// CoerceTpsBack is shared by AberturaBE, FechamentoBE and CorteSegurancaAlvoTps, so
			/// changing it changes the encoding of all of these settings at once.
			/// </summary>
			internal ushort CorteArrancadaAberturaBE1(EstagioCorteArrancada m)
			{
				return SfiProtocol.CoerceTpsBack(m.AberturaBE);
			}

			/// <summary>
			/// Only the second stage has Tempo and Rpm selectors. The first-stage set has just
			/// Ponto, Enriquecimento, PorcentagemCorte, RpmAntes and AberturaBE.
			/// </summary>
			internal ushort CorteArrancadaTempo2(EstagioCorteArrancada m)
			{
				return SfiProtocol.CoerceTempoCorteArracandaBackV2(m.Tempo);
			}

			internal ushort CorteArrancadaRpm2(EstagioCorteArrancada m)
			{
				return m.Rpm;
			}

			/// <summary>
			/// From here the second stage repeats the first stage's bodies exactly. A conversion
			/// change made in one stage must also be made in the other, or the two stages will be
			/// encoded differently.
			/// </summary>
			internal short CorteArrancadaPonto2(EstagioCorteArrancada m)
			{
				return SfiProtocol.CoercePontoIgnicaoBack(m.Ponto);
			}

			internal sbyte CorteArrancadaEnriquecimento2(EstagioCorteArrancada m)
			{
				return m.Enriquecimento;
			}

			internal sbyte CorteArrancadaPorcentagemCorte2(EstagioCorteArrancada m)
			{
				return m.PorcentagemCorte;
			}

			internal ushort CorteArrancadaRpmAntes2(EstagioCorteArrancada m)
			{
				return m.RpmAntes;
			}

			internal ushort CorteArrancadaAberturaBE2(EstagioCorteArrancada m)
			{
				return SfiProtocol.CoerceTpsBack(m.AberturaBE);
			}

			/// <summary>
			/// In an unchecked context, casting an enum or integer above 255 keeps only the low
			/// eight bits, so 258 would become 2.
			/// </summary>
			internal byte ControleVelocidadeModo(ControleVelocidade m)
			{
				return (byte)m.Modo;
			}

			/// <summary>
			/// Five stages of EstagioControleVelocidade follow, each with the same seven selectors.
			/// Velocidade and VelocidadeAntes share one conversion, Tempo, Ponto and FechamentoBE
			/// each use their own, and PorcentagemCorte and Correcao are returned as stored.
			/// </summary>
			internal ushort ControleVelocidadeVelocidade1(EstagioControleVelocidade m)
			{
				return SfiProtocol.CoerceVelocidadeCtrlVelBackToUshort(m.Velocidade);
			}

			internal ushort ControleVelocidadeTempo1(EstagioControleVelocidade m)
			{
				return SfiProtocol.CoerceTempoControleVelocBack(m.Tempo);
			}

			/// <summary>
			/// The same CoercePontoIgnicaoBack call encodes the Ponto values of the other features
			/// and NitroAtrasoPonto. CorteAquecimentoAtrasoPonto differs: it multiplies by 10
			/// inline instead.
			/// </summary>
			internal short ControleVelocidadePonto1(EstagioControleVelocidade m)
			{
				return SfiProtocol.CoercePontoIgnicaoBack(m.Ponto);
			}

			internal ushort ControleVelocidadeVelocidadeAntes1(EstagioControleVelocidade m)
			{
				return SfiProtocol.CoerceVelocidadeCtrlVelBackToUshort(m.VelocidadeAntes);
			}

			internal sbyte ControleVelocidadePorcentagemCorte1(EstagioControleVelocidade m)
			{
				return m.PorcentagemCorte;
			}

			internal sbyte ControleVelocidadeCorrecao1(EstagioControleVelocidade m)
			{
				return m.Correcao;
			}

			internal ushort ControleVelocidadeFechamentoBE1(EstagioControleVelocidade m)
			{
				return SfiProtocol.CoerceTpsBack(m.FechamentoBE);
			}

			/// <summary>
			/// Stages 2 to 5 are copies of stage 1. Nothing shared keeps them aligned, so all five
			/// must be edited together when a conversion changes.
			/// </summary>
			internal ushort ControleVelocidadeVelocidade2(EstagioControleVelocidade m)
			{
				return SfiProtocol.CoerceVelocidadeCtrlVelBackToUshort(m.Velocidade);
			}

			internal ushort ControleVelocidadeTempo2(EstagioControleVelocidade m)
			{
				return SfiProtocol.CoerceTempoControleVelocBack(m.Tempo);
			}

			internal short ControleVelocidadePonto2(EstagioControleVelocidade m)
			{
				return SfiProtocol.CoercePontoIgnicaoBack(m.Ponto);
			}

			internal ushort ControleVelocidadeVelocidadeAntes2(EstagioControleVelocidade m)
			{
				return SfiProtocol.CoerceVelocidadeCtrlVelBackToUshort(m.VelocidadeAntes);
			}

			internal sbyte ControleVelocidadePorcentagemCorte2(EstagioControleVelocidade m)
			{
				return m.PorcentagemCorte;
			}

			internal sbyte ControleVelocidadeCorrecao2(EstagioControleVelocidade m)
			{
				return m.Correcao;
			}

			internal ushort ControleVelocidadeFechamentoBE2(EstagioControleVelocidade m)
			{
				return SfiProtocol.CoerceTpsBack(m.FechamentoBE);
			}

			internal ushort ControleVelocidadeVelocidade3(EstagioControleVelocidade m)
			{
				return SfiProtocol.CoerceVelocidadeCtrlVelBackToUshort(m.Velocidade);
			}

			internal ushort ControleVelocidadeTempo3(EstagioControleVelocidade m)
			{
				return SfiProtocol.CoerceTempoControleVelocBack(m.Tempo);
			}

			internal short ControleVelocidadePonto3(EstagioControleVelocidade m)
			{
				return SfiProtocol.CoercePontoIgnicaoBack(m.Ponto);
			}

			internal ushort ControleVelocidadeVelocidadeAntes3(EstagioControleVelocidade m)
			{
				return SfiProtocol.CoerceVelocidadeCtrlVelBackToUshort(m.VelocidadeAntes);
			}

			internal sbyte ControleVelocidadePorcentagemCorte3(EstagioControleVelocidade m)
			{
				return m.PorcentagemCorte;
			}

			internal sbyte ControleVelocidadeCorrecao3(EstagioControleVelocidade m)
			{
				return m.Correcao;
			}

			internal ushort ControleVelocidadeFechamentoBE3(EstagioControleVelocidade m)
			{
				return SfiProtocol.CoerceTpsBack(m.FechamentoBE);
			}

			internal ushort ControleVelocidadeVelocidade4(EstagioControleVelocidade m)
			{
				return SfiProtocol.CoerceVelocidadeCtrlVelBackToUshort(m.Velocidade);
			}

			internal ushort ControleVelocidadeTempo4(EstagioControleVelocidade m)
			{
				return SfiProtocol.CoerceTempoControleVelocBack(m.Tempo);
			}

			internal short ControleVelocidadePonto4(EstagioControleVelocidade m)
			{
				return SfiProtocol.CoercePontoIgnicaoBack(m.Ponto);
			}

			internal ushort ControleVelocidadeVelocidadeAntes4(EstagioControleVelocidade m)
			{
				return SfiProtocol.CoerceVelocidadeCtrlVelBackToUshort(m.VelocidadeAntes);
			}

			internal sbyte ControleVelocidadePorcentagemCorte4(EstagioControleVelocidade m)
			{
				return m.PorcentagemCorte;
			}

			internal sbyte ControleVelocidadeCorrecao4(EstagioControleVelocidade m)
			{
				return m.Correcao;
			}

			internal ushort ControleVelocidadeFechamentoBE4(EstagioControleVelocidade m)
			{
				return SfiProtocol.CoerceTpsBack(m.FechamentoBE);
			}

			internal ushort ControleVelocidadeVelocidade5(EstagioControleVelocidade m)
			{
				return SfiProtocol.CoerceVelocidadeCtrlVelBackToUshort(m.Velocidade);
			}

			internal ushort ControleVelocidadeTempo5(EstagioControleVelocidade m)
			{
				return SfiProtocol.CoerceTempoControleVelocBack(m.Tempo);
			}

			internal short ControleVelocidadePonto5(EstagioControleVelocidade m)
			{
				return SfiProtocol.CoercePontoIgnicaoBack(m.Ponto);
			}

			internal ushort ControleVelocidadeVelocidadeAntes5(EstagioControleVelocidade m)
			{
				return SfiProtocol.CoerceVelocidadeCtrlVelBackToUshort(m.VelocidadeAntes);
			}

			internal sbyte ControleVelocidadePorcentagemCorte5(EstagioControleVelocidade m)
			{
				return m.PorcentagemCorte;
			}

			internal sbyte ControleVelocidadeCorrecao5(EstagioControleVelocidade m)
			{
				return m.Correcao;
			}

			internal ushort ControleVelocidadeFechamentoBE5(EstagioControleVelocidade m)
			{
				return SfiProtocol.CoerceTpsBack(m.FechamentoBE);
			}

			internal byte CorrecaoAposTwoStepTempo(CorrecaoAposTwoStep m)
			{
				return m.PosTwoStepTempo;
			}

			internal ushort DataloggerRpmIniciar(DataloggerConfig m)
			{
				return m.RPMIniciarDataLogger;
			}

			/// <summary>
			/// The CorteSegurancaAposTwoStep selectors use four different conversions. They return
			/// byte for DesligarMotorAposTwoStep and AlvoTempo, ushort for AlvoTps and a signed
			/// short for AlvoMap.
			/// </summary>
			internal byte CorteSegurancaDesligarMotor(CorteSegurancaAposTwoStep m)
			{
				return SfiProtocol.CoerceDesligarMotorAposTwoStepBack(m.DesligarMotorAposTwoStep);
			}

			internal ushort CorteSegurancaAlvoTps(CorteSegurancaAposTwoStep m)
			{
				return SfiProtocol.CoerceTpsBack(m.AlvoTps);
			}

			internal short CorteSegurancaAlvoMap(CorteSegurancaAposTwoStep m)
			{
				return SfiProtocol.CoerceEscalaPressaoBackToShort(m.AlvoMap);
			}

			internal byte CorteSegurancaAlvoTempo(CorteSegurancaAposTwoStep m)
			{
				return SfiProtocol.CoerceTempo100MsBack(m.AlvoTempo);
			}

			/// <summary>
			/// Both temperature selectors pass the same trailing arguments 0, 1, 0 to
			/// CoerceTemperaturaBackToByte, so TemperaturaFrio and TemperaturaQuente are encoded
			/// alike. The two Tempo selectors likewise share CoerceTempo100MsBack with
			/// CorteSegurancaAlvoTempo.
			/// </summary>
			internal byte AuxiliarPartidaTemperaturaFrio(AuxiliarPartida m)
			{
				return SfiProtocol.CoerceTemperaturaBackToByte(m.TemperaturaFrio, 0, 1, 0);
			}

			internal byte AuxiliarPartidaTemperaturaQuente(AuxiliarPartida m)
			{
				return SfiProtocol.CoerceTemperaturaBackToByte(m.TemperaturaQuente, 0, 1, 0);
			}

			internal byte AuxiliarPartidaTempoFrio(AuxiliarPartida m)
			{
				return SfiProtocol.CoerceTempo100MsBack(m.TempoFrio);
			}

			internal byte AuxiliarPartidaTempoQuente(AuxiliarPartida m)
			{
				return SfiProtocol.CoerceTempo100MsBack(m.TempoQuente);
			}

			internal short AntiLagPontoIgnicao(AntiLag m)
			{
				return SfiProtocol.CoercePontoIgnicaoBack(m.PontoIgnicao);
			}

			/// <summary>
			/// PressaoMinima is the only signed AntiLag value. The other AntiLag selectors return
			/// byte, except RotacaoMinima (ushort) and PontoIgnicao (short).
			/// </summary>
			internal sbyte AntiLagPressaoMinima(AntiLag m)
			{
				return SfiProtocol.CoerceAntiLagPressaoMinimaBackToByte(m.PressaoMinima);
			}

			internal ushort AntiLagRotacaoMinima(AntiLag m)
			{
				return m.RotacaoMinima;
			}

			internal byte AntiLagTempoInjecao(AntiLag m)
			{
				return SfiProtocol.CoerceInjecaoLagBack(m.TempoInjecao);
			}

			internal byte AntiLagTempoMaximoAtivacao(AntiLag m)
			{
				return SfiProtocol.CoerceTempoAntiLagBack(m.TempoMaximoAtivacao);
			}

			internal byte AntiLagTpsAtivacao(AntiLag m)
			{
				return SfiProtocol.CoerceAntiLagTpsBack(m.AntiLagTpsAtivacao);
			}

			/// <summary>
			/// SondaAlvoLimiteTemperatura is passed through as a byte, while SondaAlvoLimite goes
			/// through a conversion to ushort.
			/// </summary>
			internal byte SondaAlvoLimiteTemperatura(SensorSonda m)
			{
				return m.SondaAlvoLimiteTemperatura;
			}

			internal ushort SondaAlvoLimite(SensorSonda m)
			{
				return SfiProtocol.CoerceSondaAlvoLimiteBackToUshort(m.SondaAlvoLimite);
			}

			/// <summary>
			/// Eight numbered pairs follow, each casting CorrecaoIndividual and
			/// CanalCorrecaoIndividual to byte. The number in the name indexes nothing in the body,
			/// so the caller must pass the matching instance. If either field is an integer or enum
			/// wider than a byte, an unchecked cast keeps the low eight bits, so 300 becomes 44.
			/// </summary>
			internal byte CorrecaoIndividual1(CorrecaoIndividualSonda m)
			{
				return (byte)m.CorrecaoIndividual;
			}

			internal byte CanalCorrecaoIndividual1(CorrecaoIndividualSonda m)
			{
				return (byte)m.CanalCorrecaoIndividual;
			}

			internal byte CorrecaoIndividual2(CorrecaoIndividualSonda m)
			{
				return (byte)m.CorrecaoIndividual;
			}

			internal byte CanalCorrecaoIndividual2(CorrecaoIndividualSonda m)
			{
				return (byte)m.CanalCorrecaoIndividual;
			}

			internal byte CorrecaoIndividual3(CorrecaoIndividualSonda m)
			{
				return (byte)m.CorrecaoIndividual;
			}

			internal byte CanalCorrecaoIndividual3(CorrecaoIndividualSonda m)
			{
				return (byte)m.CanalCorrecaoIndividual;
			}

			internal byte CorrecaoIndividual4(CorrecaoIndividualSonda m)
			{
				return (byte)m.CorrecaoIndividual;
			}

			internal byte CanalCorrecaoIndividual4(CorrecaoIndividualSonda m)
			{
				return (byte)m.CanalCorrecaoIndividual;
			}

			internal byte CorrecaoIndividual5(CorrecaoIndividualSonda m)
			{
				return (byte)m.CorrecaoIndividual;
			}

			internal byte CanalCorrecaoIndividual5(CorrecaoIndividualSonda m)
			{
				return (byte)m.CanalCorrecaoIndividual;
			}

			internal byte CorrecaoIndividual6(CorrecaoIndividualSonda m)
			{
				return (byte)m.CorrecaoIndividual;
			}

			internal byte CanalCorrecaoIndividual6(CorrecaoIndividualSonda m)
			{
				return (byte)m.CanalCorrecaoIndividual;
			}

			internal byte CorrecaoIndividual7(CorrecaoIndividualSonda m)
			{
				return (byte)m.CorrecaoIndividual;
			}

			internal byte CanalCorrecaoIndividual7(CorrecaoIndividualSonda m)
			{
				return (byte)m.CanalCorrecaoIndividual;
			}

			internal byte CorrecaoIndividual8(CorrecaoIndividualSonda m)
			{
				return (byte)m.CorrecaoIndividual;
			}

			internal byte CanalCorrecaoIndividual8(CorrecaoIndividualSonda m)
			{
				return (byte)m.CanalCorrecaoIndividual;
			}

			/// <summary>
			/// Both values are already bytes and are returned without scaling.
			/// </summary>
			internal byte CorrecaoAposPartidaEnriquecimento(CorrecaoInjecaoAposPartida m)
			{
				return m.Enriquecimento;
			}

			internal byte CorrecaoAposPartidaManterPor(CorrecaoInjecaoAposPartida m)
			{
				return m.ManterPor;
			}

			/// <summary>
			/// The Operable and plain variants read Porcentagem from two different model types and
			/// call CoerceAjusteRapidoBack on it. Both return a signed short, so negative
			/// adjustments are representable.
			/// </summary>
			internal short OperableAjusteRapido(OperableCorrecaoDecimal o)
			{
				return SfiProtocol.CoerceAjusteRapidoBack(o.Porcentagem);
			}

			internal short AjusteRapido(CorrecaoDecimal m)
			{
				return SfiProtocol.CoerceAjusteRapidoBack(m.Porcentagem);
			}

			/// <summary>
			/// This mirrors the AjusteRapido pair: an Operable and a plain PontoIgnicao both feed
			/// Ponto to CoercePontoIgnicaoBack.
			/// </summary>
			internal short OperablePontoIgnicaoValue(OperablePontoIgnicao o)
			{
				return SfiProtocol.CoercePontoIgnicaoBack(o.Ponto);
			}

			internal short PontoIgnicaoValue(PontoIgnicao m)
			{
				return SfiProtocol.CoercePontoIgnicaoBack(m.Ponto);
			}

			internal short NitroAtrasoPonto(Nitro m)
			{
				return SfiProtocol.CoercePontoIgnicaoBack(m.AtrasoPonto);
			}

			internal sbyte NitroEnriquecimento(Nitro m)
			{
				return m.Enriquecimento;
			}

			/// <summary>
			/// Booster has three stages. Each stage reads Pressao as a signed sbyte, RPM unchanged
			/// as ushort, and Tempo through CoerceTempoBoosterBack to byte. As with the other
			/// staged features, the stage number only names the selector.
			/// </summary>
			internal byte BoosterModo(Booster m)
			{
				return (byte)m.Modo;
			}

			internal sbyte BoosterPressao1(EstagioBooster m)
			{
				return SfiProtocol.CoercePressaoBoosterControlBackToSByte(m.Pressao);
			}

			internal ushort BoosterRpm1(EstagioBooster m)
			{
				return m.RPM;
			}

			internal byte BoosterTempo1(EstagioBooster m)
			{
				return SfiProtocol.CoerceTempoBoosterBack(m.Tempo);
			}

			internal sbyte BoosterPressao2(EstagioBooster m)
			{
				return SfiProtocol.CoercePressaoBoosterControlBackToSByte(m.Pressao);
			}

			internal ushort BoosterRpm2(EstagioBooster m)
			{
				return m.RPM;
			}

			internal byte BoosterTempo2(EstagioBooster m)
			{
				return SfiProtocol.CoerceTempoBoosterBack(m.Tempo);
			}

			internal sbyte BoosterPressao3(EstagioBooster m)
			{
				return SfiProtocol.CoercePressaoBoosterControlBackToSByte(m.Pressao);
			}

			internal ushort BoosterRpm3(EstagioBooster m)
			{
				return m.RPM;
			}

			internal byte BoosterTempo3(EstagioBooster m)
			{
				return SfiProtocol.CoerceTempoBoosterBack(m.Tempo);
			}

			/// <summary>
			/// ComandoVariavel passes AtivarTPSEm and Rotacao through unchanged and converts only
			/// Frequencia.
			/// </summary>
			internal byte ComandoVariavelAtivarTps(ComandoVariavel m)
			{
				return m.AtivarTPSEm;
			}

			internal ushort ComandoVariavelRotacao(ComandoVariavel m)
			{
				return m.Rotacao;
			}

			internal byte ComandoVariavelFrequencia(ComandoVariavel m)
			{
				return SfiProtocol.CoerceComandoVariavelFrequenciaBack(m.Frequencia);
			}

			/// <summary>
			/// Unlike ControleVelocidadeModo and BoosterModo, which cast Modo straight to byte,
			/// this Modo goes through a SfiProtocol conversion.
			/// </summary>
			internal byte ControleTracaoPontoModo(ControleTracaoPonto m)
			{
				return SfiProtocol.CoerceModoControleTracaoPontoBack(m.Modo);
			}

			internal ushort ControleTracaoPontoRotacao(ControleTracaoPonto m)
			{
				return m.Rotacao;
			}

			internal byte ControleTracaoPontoTempoTroca(ControleTracaoPonto m)
			{
				return SfiProtocol.CoerceTracaoTempoTrocaBack(m.TempoTroca);
			}

			internal sbyte ControleTracaoPontoCorrecaoInjecao(ControleTracaoPonto m)
			{
				return m.CorrecaoInjecao;
			}

			/// <summary>
			/// A traction stage's Correcao uses the ignition point conversion, so it is encoded the
			/// same way as the Ponto values elsewhere.
			/// </summary>
			internal short EstagioTracaoPontoCorrecao(EstagioControleTracaoPonto m)
			{
				return SfiProtocol.CoercePontoIgnicaoBack(m.Correcao);
			}

			internal byte EstagioTracaoPontoTempo(EstagioControleTracaoPonto m)
			{
				return SfiProtocol.CoerceTempoControleTracaoPontoBack(m.Tempo);
			}

			internal ushort CorteAquecimentoRotacaoCorte(CorteAquecimento m)
			{
				return m.RotacaoCorte;
			}

			internal short CorteAquecimentoPontoIgnicao(CorteAquecimento m)
			{
				return SfiProtocol.CoercePontoIgnicaoBack(m.PontoIgnicao);
			}

			internal sbyte CorteAquecimentoEnriquecimento(CorteAquecimento m)
			{
				return m.Enriquecimento;
			}

			internal byte CorteAquecimentoTps(CorteAquecimento m)
			{
				return m.TPS;
			}

			internal ushort CorteAquecimentoRotacaoPonto(CorteAquecimento m)
			{
				return m.RotacaoPonto;
			}

			/// <summary>
			/// This value is scaled inline rather than through SfiProtocol. Multiplying by 10m
			/// makes the product decimal, and the cast to ushort truncates toward zero, so 2.57
			/// gives 25. A decimal-to-integer cast throws OverflowException in any context when the
			/// truncated value is out of range. So a product of -1 or less, or of 65536 or more,
			/// throws.
			/// </summary>
			internal ushort CorteAquecimentoAtrasoPonto(CorteAquecimento m)
			{
				return (ushort)(m.AtrasoPonto * 10m);
			}

			internal byte CorteAquecimentoPorcentagemCorte(CorteAquecimento m)
			{
				return m.PorcentagemCorte;
			}

			internal ushort CorteAquecimentoLimitadorRotacao(CorteAquecimento m)
			{
				return m.LimitadorRotacao;
			}

			internal byte CorteAquecimentoTwoStepTempo(CorteAquecimento m)
			{
				return SfiProtocol.CoerceCorteAquecimenroTempoBack(m.TwoStepTempo);
			}

			/// <summary>
			/// SondaAlvo uses CoerceSondaMapaBackToUshort, not the
			/// CoerceSondaAlvoLimiteBackToUshort used by SondaAlvoLimite above.
			/// </summary>
			internal ushort CorteAquecimentoSondaAlvo(CorteAquecimento m)
			{
				return SfiProtocol.CoerceSondaMapaBackToUshort(m.SondaAlvo);
			}

			internal byte CorteAquecimentoBurnOutPorcentagemCorte(CorteAquecimento m)
			{
				return m.BurnOutPorcentagemCorte;
			}

			/// <summary>
			/// ForcaAtuacao and ModoFuncionamento are cast to byte, while LimiteAbertura and
			/// TempoMaximaRotacao are already bytes. The three gains Kp, Ki and Kd share
			/// CoerceGanhosBorboletaBack.
			/// </summary>
			internal byte BorboletaForcaAtuacao(BorboletaConfiguracoesGerais m)
			{
				return (byte)m.ForcaAtuacao;
			}

			internal byte BorboletaLimiteAbertura(BorboletaConfiguracoesGerais m)
			{
				return m.LimiteAbertura;
			}

			internal byte BorboletaModoFuncionamento(BorboletaConfiguracoesGerais m)
			{
				return (byte)m.ModoFuncionamento;
			}

			internal ushort BorboletaRpmLimitadorRotacao(BorboletaConfiguracoesGerais m)
			{
				return m.RPMLimitadorRotacao;
			}

			internal byte BorboletaTempoMaximaRotacao(BorboletaConfiguracoesGerais m)
			{
				return m.TempoMaximaRotacao;
			}

			internal ushort BorboletaKp(BorboletaConfiguracoesGerais m)
			{
				return SfiProtocol.CoerceGanhosBorboletaBack(m.Kp);
			}

			internal ushort BorboletaKi(BorboletaConfiguracoesGerais m)
			{
				return SfiProtocol.CoerceGanhosBorboletaBack(m.Ki);
			}

			internal ushort BorboletaKd(BorboletaConfiguracoesGerais m)
			{
				return SfiProtocol.CoerceGanhosBorboletaBack(m.Kd);
			}

			/// <summary>
			/// OperableBorboletaTps1 and OperableBorboletaTps2 have the same body. Both use
			/// CoerceBorboletaTpsBack, not the CoerceTpsBack applied to AberturaBE, FechamentoBE
			/// and AlvoTps.
			/// </summary>
			internal ushort OperableBorboletaTps1(OperableTPS m)
			{
				return SfiProtocol.CoerceBorboletaTpsBack(m.Porcentagem);
			}

			/// <summary>
			/// AberturaMaxima, FechamentoMaximo, both Correcao values and the four Posicao values
			/// go through CoerceBorboletaTpsBack. The two engine temperatures become short, and the
			/// times, EnriquecimentoArCondicionado, TPSDesativaArCondicionado and RPMQuente are
			/// returned as stored.
			/// </summary>
			internal ushort MarchaLentaAberturaMaxima(BorboletaMarchaLenta m)
			{
				return SfiProtocol.CoerceBorboletaTpsBack(m.AberturaMaxima);
			}

			internal ushort MarchaLentaCorrecaoArCondicionado(BorboletaMarchaLenta m)
			{
				return SfiProtocol.CoerceBorboletaTpsBack(m.CorrecaoArCondicionado);
			}

			internal ushort MarchaLentaCorrecaoMotorFrio(BorboletaMarchaLenta m)
			{
				return SfiProtocol.CoerceBorboletaTpsBack(m.CorrecaoMotorFrio);
			}

			internal ushort MarchaLentaFechamentoMaximo(BorboletaMarchaLenta m)
			{
				return SfiProtocol.CoerceBorboletaTpsBack(m.FechamentoMaximo);
			}

			internal byte MarchaLentaTempoAbertura(BorboletaMarchaLenta m)
			{
				return m.TempoAbertura;
			}

			internal byte MarchaLentaTempoFechamento(BorboletaMarchaLenta m)
			{
				return m.TempoFechamento;
			}

			internal byte MarchaLentaEnriquecimentoArCondicionado(BorboletaMarchaLenta m)
			{
				return m.EnriquecimentoArCondicionado;
			}

			internal byte MarchaLentaTpsDesativaArCondicionado(BorboletaMarchaLenta m)
			{
				return m.TPSDesativaArCondicionado;
			}

			internal ushort MarchaLentaPosicaoMinimaFrio(BorboletaMarchaLenta m)
			{
				return SfiProtocol.CoerceBorboletaTpsBack(m.PosicaoMinimaFrio);
			}

			internal ushort MarchaLentaPosicaoPartidaFrio(BorboletaMarchaLenta m)
			{
				return SfiProtocol.CoerceBorboletaTpsBack(m.PosicaoPartidaFrio);
			}

			internal short MarchaLentaTemperaturaMotorFrio(BorboletaMarchaLenta m)
			{
				return SfiProtocol.CoerceEstagioMarchaLentaTemperaturaToShort(m.TemperaturaMotorFrio);
			}

			internal ushort MarchaLentaPosicaoMinimaQuente(BorboletaMarchaLenta m)
			{
				return SfiProtocol.CoerceBorboletaTpsBack(m.PosicaoMinimaQuente);
			}

			internal ushort MarchaLentaPosicaoPartidaQuente(BorboletaMarchaLenta m)
			{
				return SfiProtocol.CoerceBorboletaTpsBack(m.PosicaoPartidaQuente);
			}

			internal ushort MarchaLentaRpmQuente(BorboletaMarchaLenta m)
			{
				return m.RPMQuente;
			}

			internal short MarchaLentaTemperaturaMotorQuente(BorboletaMarchaLenta m)
			{
				return SfiProtocol.CoerceEstagioMarchaLentaTemperaturaToShort(m.TemperaturaMotorQuente);
			}

			internal ushort OperableBorboletaTps2(OperableTPS m)
			{
				return SfiProtocol.CoerceBorboletaTpsBack(m.Porcentagem);
			}

			/// <summary>
			/// Choice is cast to byte here and in FuncaoEntradaChoice, so a value above 255 loses
			/// its high bits in an unchecked context.
			/// </summary>
			internal byte FuncaoSaidaChoice(FuncaoSaida m)
			{
				return (byte)m.Choice;
			}

			internal byte FuncaoEntradaChoice(FuncaoEntrada m)
			{
				return (byte)m.Choice;
			}

			/// <summary>
			/// This selector and the one below read the same Calibracao field and differ only in
			/// signedness. If Calibracao is an integer holding -1, this one yields -1, while the
			/// byte form in an unchecked context yields 255.
			/// </summary>
			internal sbyte FuncaoEntradaCalibracaoSigned(FuncaoEntrada m)
			{
				return (sbyte)m.Calibracao;
			}

			internal byte FuncaoEntradaCalibracao(FuncaoEntrada m)
			{
				return (byte)m.Calibracao;
			}

			internal ushort FuncaoEntradaFiltro(FuncaoEntrada m)
			{
				return m.Filtro;
			}

			internal byte FuncaoEntradaPressaoMaxima(FuncaoEntrada m)
			{
				return m.PressaoMaxima;
			}

			/// <summary>
			/// This is the only selector that returns a string. The text comes from the model's own
			/// GetCoercedNome rather than from SfiProtocol.
			/// </summary>
			internal string FuncaoEntradaNome(FuncaoEntrada m)
			{
				return m.GetCoercedNome();
			}

			/// <summary>
			/// Both diameters share CoerceComprimentoBack, and RelacaoDiferencial shares
			/// CoerceRelacaoBack with DestracaoMarchaRelacao. The two tooth counts are returned as
			/// bytes.
			/// </summary>
			internal ushort SensorVelocidadeDiametroRodaLivre(ConfiguracoesSensorVelocidade m)
			{
				return SfiProtocol.CoerceComprimentoBack(m.DiametroRodaLivre);
			}

			internal byte SensorVelocidadeDentesRodaLivre(ConfiguracoesSensorVelocidade m)
			{
				return m.NumeroDentesRodaLivre;
			}

			internal byte SensorVelocidadeDentesRodaTracao(ConfiguracoesSensorVelocidade m)
			{
				return m.NumeroDentesRodaTracao;
			}

			internal ushort SensorVelocidadeDiametroRodaTracao(ConfiguracoesSensorVelocidade m)
			{
				return SfiProtocol.CoerceComprimentoBack(m.DiametroRodaTracao);
			}

			internal ushort SensorVelocidadeRelacaoDiferencial(ConfiguracoesSensorVelocidade m)
			{
				return SfiProtocol.CoerceRelacaoBack(m.RelacaoDiferencial);
			}

			/// <summary>
			/// The factor and the speed paired with it use two separate conversions and return byte
			/// and ushort respectively.
			/// </summary>
			internal byte SensorVelocidadeFatorRodaTracao(ConfiguracoesSensorVelocidade m)
			{
				return SfiProtocol.CoerceFatorVelocidadeTracaoBack(m.FatorRodaTracao);
			}

			internal ushort SensorVelocidadeVelocidadeFatorRodaTracao(ConfiguracoesSensorVelocidade m)
			{
				return SfiProtocol.CoerceVelocidadeFatorVelocidadeTracaoBack(m.VelocidadeFatorRodaTracao);
			}

			/// <summary>
			/// Destracao uses its own speed conversion, separate from the one used by the
			/// ControleVelocidade stages.
			/// </summary>
			internal ushort DestracaoMarchaDestracao(DestracaoMarcha m)
			{
				return SfiProtocol.CoerceVelocidadeDestracaoMarchaBackToUshort(m.Destracao);
			}

			internal ushort DestracaoMarchaRelacao(DestracaoMarcha m)
			{
				return SfiProtocol.CoerceRelacaoBack(m.Relacao);
			}

			/// <summary>
			/// Geral is named with its full namespace because the using directives import
			/// InjecaoCompleta.Model but not its EGS sub-namespace.
			/// </summary>
			internal byte EgsTipoAtuacao(InjecaoCompleta.Model.EGS.Geral m)
			{
				return (byte)m.TipoAtuacao;
			}

			/// <summary>
			/// ForcaAtuacao and ForcaAtuacaoAbaixo share CoerceEgsForcaAtuacaoBack, so they are
			/// always encoded on the same scale.
			/// </summary>
			internal ushort EgsForcaAtuacao(InjecaoCompleta.Model.EGS.Geral m)
			{
				return SfiProtocol.CoerceEgsForcaAtuacaoBack(m.ForcaAtuacao);
			}

			internal ushort EgsForcaAtuacaoAbaixo(InjecaoCompleta.Model.EGS.Geral m)
			{
				return SfiProtocol.CoerceEgsForcaAtuacaoBack(m.ForcaAtuacaoAbaixo);
			}

			internal byte EgsSensibilidadeStrainGage(InjecaoCompleta.Model.EGS.Geral m)
			{
				return SfiProtocol.CoerceEgsSensibilidadeBack(m.SensibilidadeStrainGage);
			}

			internal byte EgsPorcentagemCorte(InjecaoCompleta.Model.EGS.Geral m)
			{
				return m.EgsPorcentagemCorte;
			}

			/// <summary>
			/// TempoCorte of one ConfiguracaoMarcha is converted to ushort. Like the other per-item
			/// selectors, it reads from whatever instance the caller passes.
			/// </summary>
			internal ushort EgsMarchaTempoCorte(InjecaoCompleta.Model.EGS.ConfiguracaoMarcha m)
			{
				return SfiProtocol.CoerceTempoEgsBack(m.TempoCorte);
			}
		}
	}
}
