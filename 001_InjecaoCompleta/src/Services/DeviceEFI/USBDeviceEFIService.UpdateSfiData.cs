/*
 * Sends each SFI map setting to the device path it belongs to, with one OnPropertyChanged call for
 * each scalar field or table cell. The calls are grouped by feature: alignment control, Punta
 * Taco, back-pressure control, ignition advance tables and injection tables. Each call passes a
 * model object, a field-path key, the caller's tempoRealRequest delegate and a selector that
 * computes the value from that object. Table cells also pass their row and/or column position,
 * found with GetIndexOf or GetIndexOfCarga. Apart from mapaSfi, the only service state read is
 * VersaoModulo.
 */
using System;
using System.Linq;
using InjecaoCompleta.Model;
using InjecaoCompleta.Services.DeviceEFI;
using InjecaoCompleta.Services.Helpers;
using Almeto.Collections;
using ALMETO.Core;
using ALMETO.Infrastructure;
using ALMETO.Infrastructure.Models;
using LibUsbDotNet;
using CollectionExtensions;
using Microsoft.Practices.Prism.ViewModel;
using UIInteractionService.Interfaces;

namespace InjecaoCompleta.Services.DeviceEFI
{
    internal partial class USBDeviceEFIService : NotificationObject, IDeviceEFIService
    {
        /// <summary>
        /// The calls run in a fixed order from top to bottom. Every section of mapaSfi used here is
        /// dereferenced directly, so none of them may be null. The same tempoRealRequest is handed
        /// to each call.
        /// </summary>
        private void UpdateSfiData(SFI mapaSfi, Func<string, object, TempoRealRequestResponse> tempoRealRequest)
        {
			#region ControleAlinhamento

			// Scalar keys come from nameof on the ControleAlinhamento path properties, so each key
			// string matches the property name. The Intensidade and timing selectors run a
			// Coerce...Back conversion on their value, while Freq and TentativasAdicional are
			// passed as they are.
			OnPropertyChanged(
				mapaSfi.CtrlAlinhamento,
                nameof(ControleAlinhamento.CtrlAlinhamentoFreqFieldPath),
				tempoRealRequest,
                m => m.Freq);

            OnPropertyChanged(
                mapaSfi.CtrlAlinhamento,
                nameof(ControleAlinhamento.CtrlAlinhamentoIntensidadeFieldPath),
				tempoRealRequest,
                m => m.Intensidade.CoerceControleAlinhamentoIntensidadeBack());

            OnPropertyChanged(
                mapaSfi.CtrlAlinhamento,
                nameof(ControleAlinhamento.CtrlAlinhamentoTempoSaidaFieldPath),
				tempoRealRequest,
                m => m.TempoMaxAcionamento.CoerceTempo100MsBack());

            OnPropertyChanged(
                mapaSfi.CtrlAlinhamento,
                nameof(ControleAlinhamento.CtrlAlinhamentoTentativasAdicionalFieldPath),
				tempoRealRequest,
                m => m.TentativasAdicional);

            OnPropertyChanged(
                mapaSfi.CtrlAlinhamento,
                nameof(ControleAlinhamento.CtrlAlinhamentoIntensidadeAdicionalFieldPath),
				tempoRealRequest,
                m => m.IntensidadeAdicional.CoerceControleAlinhamentoIntensidadeBack());

			// This selector ignores m and builds one value from seven flags plus VersaoModulo.
			// Those flags sit in CtrlAlinhamento and in four other sections of mapaSfi, so
			// changing any of them changes what the selector computes for Configuracoes6.
			OnPropertyChanged(
				mapaSfi.CtrlAlinhamento,
				nameof(ControleAlinhamento.Configuracoes6FieldPath),
				tempoRealRequest,
				m => mapaSfi.CtrlAlinhamento.AtivarTransBrake3Step.CoerceConfiguracoes6Back(
					mapaSfi.CtrlAlinhamento.AtivarTransBrake2Step,
					mapaSfi.CtrlAlinhamento.AtivarCtrlAlinhamento3Step,
					mapaSfi.CtrlAlinhamento.AtivarCtrlAlinhamento2Step,
					mapaSfi.ConfiguracoesSensorVelocidade.EixoLeituraVelocidade,
					mapaSfi.NitroPwmConfig.ModoDelayNitro,
					mapaSfi.Egs.Geral.ManterCorteBotaoApertado,
					mapaSfi.SaidaTemporizada.AcionamentoInvertido,
					VersaoModulo)
					);

			OnPropertyChanged(
				mapaSfi.CtrlAlinhamento,
				nameof(ControleAlinhamento.Configuracoes6FieldPath),
				tempoRealRequest,
				m => mapaSfi.CtrlAlinhamento.AtivarTransBrake3Step.CoerceConfiguracoes6Back(
					mapaSfi.CtrlAlinhamento.AtivarTransBrake2Step,
					mapaSfi.CtrlAlinhamento.AtivarCtrlAlinhamento3Step,
					mapaSfi.CtrlAlinhamento.AtivarCtrlAlinhamento2Step,
					mapaSfi.ConfiguracoesSensorVelocidade.EixoLeituraVelocidade,
					mapaSfi.NitroPwmConfig.ModoDelayNitro,
					mapaSfi.Egs.Geral.ManterCorteBotaoApertado,
					mapaSfi.SaidaTemporizada.AcionamentoInvertido,
					VersaoModulo)
			);

			OnPropertyChanged(
				mapaSfi.CtrlAlinhamento,
				nameof(ControleAlinhamento.Configuracoes6FieldPath),
				tempoRealRequest,
				m => mapaSfi.CtrlAlinhamento.AtivarTransBrake3Step.CoerceConfiguracoes6Back(
					mapaSfi.CtrlAlinhamento.AtivarTransBrake2Step,
					mapaSfi.CtrlAlinhamento.AtivarCtrlAlinhamento3Step,
					mapaSfi.CtrlAlinhamento.AtivarCtrlAlinhamento2Step,
					mapaSfi.ConfiguracoesSensorVelocidade.EixoLeituraVelocidade,
					mapaSfi.NitroPwmConfig.ModoDelayNitro,
					mapaSfi.Egs.Geral.ManterCorteBotaoApertado,
					mapaSfi.SaidaTemporizada.AcionamentoInvertido,
					VersaoModulo)
			);

			OnPropertyChanged(
				mapaSfi.CtrlAlinhamento,
				nameof(ControleAlinhamento.Configuracoes6FieldPath),
				tempoRealRequest,
				m => mapaSfi.CtrlAlinhamento.AtivarTransBrake3Step.CoerceConfiguracoes6Back(
					mapaSfi.CtrlAlinhamento.AtivarTransBrake2Step,
					mapaSfi.CtrlAlinhamento.AtivarCtrlAlinhamento3Step,
					mapaSfi.CtrlAlinhamento.AtivarCtrlAlinhamento2Step,
					mapaSfi.ConfiguracoesSensorVelocidade.EixoLeituraVelocidade,
					mapaSfi.NitroPwmConfig.ModoDelayNitro,
					mapaSfi.Egs.Geral.ManterCorteBotaoApertado,
					mapaSfi.SaidaTemporizada.AcionamentoInvertido,
					VersaoModulo)
			);

			#endregion

			#region Punta Taco

            // The Punta Taco durations and delay share CoerceTempo10MsBack, TpsAdic uses
            // CoerceTpsBack, and RpmMinimo is passed unconverted.
            OnPropertyChanged(
                mapaSfi.PuntaTaco,
                nameof(PuntaTaco.PuntaTacoTpsFieldPath),
				tempoRealRequest,
                m => m.TpsAdic.CoerceTpsBack());

            OnPropertyChanged(
                mapaSfi.PuntaTaco,
                nameof(PuntaTaco.PuntaTacoDuracaoFieldPath),
				tempoRealRequest,
                m => m.Duracao.CoerceTempo10MsBack());

            OnPropertyChanged(
                mapaSfi.PuntaTaco,
                nameof(PuntaTaco.PuntaTacoDelayTrocaMarchaFieldPath),
				tempoRealRequest,
                m => m.DelayTrocaMarcha.CoerceTempo10MsBack());

            OnPropertyChanged(
                mapaSfi.PuntaTaco,
                nameof(PuntaTaco.PuntaTacoDuracaoTrocaMarchaFieldPath),
				tempoRealRequest,
                m => m.DuracaoTrocaMarcha.CoerceTempo10MsBack());

            OnPropertyChanged(
                mapaSfi.PuntaTaco,
                nameof(PuntaTaco.PuntaTacoRpmMinimoFieldPath),
				tempoRealRequest,
                m => m.RpmMinimo);

			#endregion

			#region ContraPressao

			// Every row of the back-pressure map reports its Rotacoes under the same key. The rows
			// are told apart only by the position GetIndexOf finds for each one in Mapa. The key
			// is a string literal, so renaming the path property will not update it.
			mapaSfi.ControleContraPressao.Mapa.ForEach(n => OnPropertyChanged(
				n,
				"ContraPressaoEscalaRpmFieldPath",
				tempoRealRequest,
				m => m.Rotacoes,
				GetIndexOf(mapaSfi.ControleContraPressao.Mapa, n)));

			// The first row alone supplies the load scale. First throws InvalidOperationException
			// when Mapa is empty, so this step needs at least one row. Each Carga gets its
			// position from GetIndexOfCarga over that same first row, and its Pressao goes through
			// CoerceEbcPressaoBackToUShort.
			mapaSfi.ControleContraPressao.Mapa.AsGenericEnumerable().First().AsGenericEnumerable().ForEach(n => OnPropertyChanged(
				n.Carga,
				"ContraPressaoEscalaMapFieldPath",
				tempoRealRequest,
				m => m.Pressao.CoerceEbcPressaoBackToUShort(),
				GetIndexOfCarga(mapaSfi.ControleContraPressao.Mapa.AsGenericEnumerable().First(), n.Carga)));

			// MaximoCorrecao uses the same pressure conversion as the load scale. TempoCorrecao
			// below uses the 10 ms time conversion shared with Punta Taco.
			OnPropertyChanged(
				mapaSfi.ControleContraPressao,
				nameof(ControleContraPressao.ContraPressaoMaximoCorrecaoFieldPath),
				tempoRealRequest,
				m => m.MaximoCorrecao.CoerceEbcPressaoBackToUShort());

			OnPropertyChanged(
				mapaSfi.ControleContraPressao,
				nameof(ControleContraPressao.ContraPressaoTempoCorrecaoFieldPath),
				tempoRealRequest,
				m => m.TempoCorrecao.CoerceTempo10MsBack());

			#endregion

			#region Ponto Ignicao
			// The main TPS and MAP advance tables are walked row by row, and each cell passes two
			// positions: l1 within the table, then n within the row. For example, the cell at row
			// 2, column 5 is sent with 2 and 5.
			mapaSfi.MapaPontoTPS.ForEach(l1 => l1.ForEach(n => OnPropertyChanged(
				n,
				"PontoTPS",
				tempoRealRequest,
				m => m.Ponto.CoercePontoIgnicaoBack(),
				GetIndexOf(mapaSfi.MapaPontoTPS, l1),
				GetIndexOf(l1, n))));

			mapaSfi.MapaPontoMAP.ForEach(l1 => l1.ForEach(n => OnPropertyChanged(
				n,
				"PontoMAP",
				tempoRealRequest,
				m => m.Ponto.CoercePontoIgnicaoBack(),
				GetIndexOf(mapaSfi.MapaPontoMAP, l1),
				GetIndexOf(l1, n))));

			// The correction, temperature and idle tables pass only the cell's position within its
			// own row, with no outer row index. Their Ponto values use CoercePontoIgnicaoBack, the
			// same as the main tables.
			mapaSfi.MapaCorrecaoPontoTPS.ForEach(l1 => l1.ForEach(n => OnPropertyChanged(
				n,
				"PontoCorrecaoTPS",
				tempoRealRequest,
				m => m.Ponto.CoercePontoIgnicaoBack(),
				GetIndexOf(l1, n))));

			mapaSfi.MapaCorrecaoPontoMap.ForEach(l1 => l1.ForEach(n => OnPropertyChanged(
				n,
				"PontoCorrecaoMAP",
				tempoRealRequest,
				m => m.Ponto.CoercePontoIgnicaoBack(),
				GetIndexOf(l1, n))));

			mapaSfi.MapaPontoTemperaturaMotor.ForEach(l1 => l1.ForEach(n => OnPropertyChanged(
				n,
				"PontoTemperaturaMotor",
				tempoRealRequest,
				m => m.Ponto.CoercePontoIgnicaoBack(),
				GetIndexOf(l1, n))));

			mapaSfi.MapaPontoTemperaturaAr.ForEach(l1 => l1.ForEach(n => OnPropertyChanged(
				n,
				"PontoTemperaturaAr",
				tempoRealRequest,
				m => m.Ponto.CoercePontoIgnicaoBack(),
				GetIndexOf(l1, n))));

			mapaSfi.MapaPontoLenta.ForEach(l1 => l1.ForEach(n => OnPropertyChanged(
				n,
				"PontoLenta",
				tempoRealRequest,
				m => m.Ponto.CoercePontoIgnicaoBack(),
				GetIndexOf(l1, n))));
			#endregion

			#region Injecao

			// Injection data is four TPS tables and four MAP tables, read at indexes 0 to 3, so
			// each collection must hold at least four entries. The key suffix is the index plus
			// one: index 2 gives "InjecaoTPS3". Each cell passes its row and column positions, and
			// its Tempo goes through CoerceTempoInjecaoBack.
			mapaSfi.MapaInjecaoTPSCollection[0].ForEach(l1 => l1.ForEach(n => OnPropertyChanged(
				n,
				"InjecaoTPS1",
				tempoRealRequest,
				m => m.Tempo.CoerceTempoInjecaoBack(),
				GetIndexOf(mapaSfi.MapaInjecaoTPSCollection[0], l1),
				GetIndexOf(l1, n))));

			mapaSfi.MapaInjecaoTPSCollection[1].ForEach(l1 => l1.ForEach(n => OnPropertyChanged(
				n,
				"InjecaoTPS2",
				tempoRealRequest,
				m => m.Tempo.CoerceTempoInjecaoBack(),
				GetIndexOf(mapaSfi.MapaInjecaoTPSCollection[1], l1),
				GetIndexOf(l1, n))));

			mapaSfi.MapaInjecaoTPSCollection[2].ForEach(l1 => l1.ForEach(n => OnPropertyChanged(
				n,
				"InjecaoTPS3",
				tempoRealRequest,
				m => m.Tempo.CoerceTempoInjecaoBack(),
				GetIndexOf(mapaSfi.MapaInjecaoTPSCollection[2], l1),
				GetIndexOf(l1, n))));

			mapaSfi.MapaInjecaoTPSCollection[3].ForEach(l1 => l1.ForEach(n => OnPropertyChanged(
				n,
				"InjecaoTPS4",
				tempoRealRequest,
				m => m.Tempo.CoerceTempoInjecaoBack(),
				GetIndexOf(mapaSfi.MapaInjecaoTPSCollection[3], l1),
				GetIndexOf(l1, n))));

			// The MAP tables follow the same scheme as the TPS ones: index 0 maps to "InjecaoMAP1"
			// and index 3 to "InjecaoMAP4". They use the same two positions and the same time
			// conversion.
			mapaSfi.MapaInjecaoMAPCollection[0].ForEach(l1 => l1.ForEach(n => OnPropertyChanged(
				n,
				"InjecaoMAP1",
				tempoRealRequest,
				m => m.Tempo.CoerceTempoInjecaoBack(),
				GetIndexOf(mapaSfi.MapaInjecaoMAPCollection[0], l1),
				GetIndexOf(l1, n))));

			mapaSfi.MapaInjecaoMAPCollection[1].ForEach(l1 => l1.ForEach(n => OnPropertyChanged(
				n,
				"InjecaoMAP2",
				tempoRealRequest,
				m => m.Tempo.CoerceTempoInjecaoBack(),
				GetIndexOf(mapaSfi.MapaInjecaoMAPCollection[1], l1),
				GetIndexOf(l1, n))));

			mapaSfi.MapaInjecaoMAPCollection[2].ForEach(l1 => l1.ForEach(n => OnPropertyChanged(
				n,
				"InjecaoMAP3",
				tempoRealRequest,
				m => m.Tempo.CoerceTempoInjecaoBack(),
				GetIndexOf(mapaSfi.MapaInjecaoMAPCollection[2], l1),
				GetIndexOf(l1, n))));

			mapaSfi.MapaInjecaoMAPCollection[3].ForEach(l1 => l1.ForEach(n => OnPropertyChanged(
				n,
				"InjecaoMAP4",
				tempoRealRequest,
				m => m.Tempo.CoerceTempoInjecaoBack(),
				GetIndexOf(mapaSfi.MapaInjecaoMAPCollection[3], l1),
				GetIndexOf(l1, n))));
			#endregion
		}
    }
}
