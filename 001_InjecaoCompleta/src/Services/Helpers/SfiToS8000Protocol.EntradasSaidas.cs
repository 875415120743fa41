/*
 * Converts raw byte and ushort fields in the SFI layout into the model objects used here: external
 * sensors, output and input pin functions, throttle and stepper-motor calibrations, and general
 * throttle settings. Output and input codes pass through switch-based helpers that fall back to
 * SemFuncao when a code is not recognised. For outputs, the helper also falls back to SemFuncao
 * when the code is not among the pin's allowed options. Input conversion also reads one bit per
 * input from a 16-bit mask to set the shared flag, using the class's SfiNumEntradas and
 * EntradasCompartilhadas. General throttle settings turn an array of pedal-to-TPS values into a
 * single-row map and may override the RPM limit from a flag word.
 */
using FuncaoSaida = InjecaoCompleta.Model.FuncaoSaida;
using FuncaoEntrada = InjecaoCompleta.Model.FuncaoEntrada;
using SensorProtecao1 = InjecaoCompleta.Model.SensorExterno1Choice;
using SensorProtecao2 = InjecaoCompleta.Model.SensorExterno2Choice;
using SensorProtecao3 = InjecaoCompleta.Model.SensorExterno3Choice;
using ModoFuncionamentoMotorPasso = InjecaoCompleta.Model.ModoFuncionamentoMotorPasso;
using BorboletaModoFuncionamento = InjecaoCompleta.Model.BorboletaModoFuncionamento;
using InjecaoCompleta.Model;
using System.Collections.Generic;
using System.Linq;

namespace InjecaoCompleta.Services.Helpers
{
    using ALMETO.Core;

    internal partial class SfiToS8000Protocol
    {
        /// <summary>
        /// The type byte is cast straight to the choice enum without a range check, so a byte with
        /// no matching member still becomes an enum value; the adjustment byte is passed through
        /// unchanged.
        /// </summary>
        public static SensorExterno1 ConvertToSensorExterno1(byte tipoSensorExterno, byte ajusteSensorExterno)
        {
            return new SensorExterno1((SensorProtecao1)tipoSensorExterno, ajusteSensorExterno);
        }

        /// <summary>
        /// Same pattern as ConvertToSensorExterno1, using the second sensor's choice enum.
        /// </summary>
        public static SensorExterno2 ConvertToSensorExterno2(byte tipoSensorExterno, byte ajusteSensorExterno)
        {
            return new SensorExterno2((SensorProtecao2)tipoSensorExterno, ajusteSensorExterno);
        }

        /// <summary>
        /// Same pattern again, using the third sensor's choice enum.
        /// </summary>
        public static SensorExterno3 ConvertToSensorExterno3(byte tipoSensorExterno, byte ajusteSensorExterno)
        {
            return new SensorExterno3((SensorProtecao3)tipoSensorExterno, ajusteSensorExterno);
        }

        /// <summary>
        /// The raw byte is reinterpreted as an SFI output code and then narrowed to what this pin
        /// allows. The whole options array is also handed to FuncaoSaida as its list of allowed
        /// choices. For example, a Tacometro code on a pin whose options lack Tacometro produces a
        /// FuncaoSaida set to SemFuncao.
        /// </summary>
        public static FuncaoSaida ConvertToFuncaoSaida(int index, int pino, byte valor, OutputColorOption color, int indexInColorGroup, params FuncaoSaidaOption[] options)
        {
            FuncaoSaidaOption option = CorrectFuncaoSaidaOption((SfiFuncaoSaidaOption)valor, options);
            return new FuncaoSaida(pino, option, options) { Color = color, IndexInColorGroup = indexInColorGroup, Index = index };
        }

        /// <summary>
        /// Each SFI output code maps to the option with the same meaning, but only if that option
        /// is in the pin's options array; otherwise the result is SemFuncao. With an empty options
        /// array, every code yields SemFuncao. Contains here is the LINQ array search, so its cost
        /// grows with the options length.
        /// </summary>
        private static FuncaoSaidaOption CorrectFuncaoSaidaOption(SfiFuncaoSaidaOption valor, FuncaoSaidaOption[] options)
        {
			switch (valor)
            {
                case SfiFuncaoSaidaOption.SemFuncao: return FuncaoSaidaOption.SemFuncao;
                case SfiFuncaoSaidaOption.Ignicao: return options.Contains(FuncaoSaidaOption.Ignicao) ? FuncaoSaidaOption.Ignicao : FuncaoSaidaOption.SemFuncao;
                case SfiFuncaoSaidaOption.IgnicaoDistribuidor: return options.Contains(FuncaoSaidaOption.IgnicaoDistribuidor) ? FuncaoSaidaOption.IgnicaoDistribuidor : FuncaoSaidaOption.SemFuncao;
                case SfiFuncaoSaidaOption.EletroV1: return options.Contains(FuncaoSaidaOption.EletroV1) ? FuncaoSaidaOption.EletroV1 : FuncaoSaidaOption.SemFuncao;
                case SfiFuncaoSaidaOption.EletroV2: return options.Contains(FuncaoSaidaOption.EletroV2) ? FuncaoSaidaOption.EletroV2 : FuncaoSaidaOption.SemFuncao;
                case SfiFuncaoSaidaOption.BombaCombustivel: return options.Contains(FuncaoSaidaOption.BombaCombustivel) ? FuncaoSaidaOption.BombaCombustivel : FuncaoSaidaOption.SemFuncao;
                case SfiFuncaoSaidaOption.ComandoVariavel: return options.Contains(FuncaoSaidaOption.ComandoVariavel) ? FuncaoSaidaOption.ComandoVariavel : FuncaoSaidaOption.SemFuncao;
                case SfiFuncaoSaidaOption.ComandoVariavelPwm1: return options.Contains(FuncaoSaidaOption.ComandoVariavelPwm1) ? FuncaoSaidaOption.ComandoVariavelPwm1 : FuncaoSaidaOption.SemFuncao;
                case SfiFuncaoSaidaOption.ComandoVariavelPwm2: return options.Contains(FuncaoSaidaOption.ComandoVariavelPwm2) ? FuncaoSaidaOption.ComandoVariavelPwm2 : FuncaoSaidaOption.SemFuncao;
                case SfiFuncaoSaidaOption.Tacometro: return options.Contains(FuncaoSaidaOption.Tacometro) ? FuncaoSaidaOption.Tacometro : FuncaoSaidaOption.SemFuncao;
                case SfiFuncaoSaidaOption.Booster: return options.Contains(FuncaoSaidaOption.Booster) ? FuncaoSaidaOption.Booster : FuncaoSaidaOption.SemFuncao;
                case SfiFuncaoSaidaOption.ArCondicionado: return options.Contains(FuncaoSaidaOption.ArCondicionado) ? FuncaoSaidaOption.ArCondicionado : FuncaoSaidaOption.SemFuncao;
                case SfiFuncaoSaidaOption.ShiftLight: return options.Contains(FuncaoSaidaOption.ShiftLight) ? FuncaoSaidaOption.ShiftLight : FuncaoSaidaOption.SemFuncao;
                case SfiFuncaoSaidaOption.SolenoideLenta: return options.Contains(FuncaoSaidaOption.SolenoideLenta) ? FuncaoSaidaOption.SolenoideLenta : FuncaoSaidaOption.SemFuncao;
                case SfiFuncaoSaidaOption.MotorPassoA1: return options.Contains(FuncaoSaidaOption.MotorPassoA1) ? FuncaoSaidaOption.MotorPassoA1 : FuncaoSaidaOption.SemFuncao;
                case SfiFuncaoSaidaOption.MotorPassoA2: return options.Contains(FuncaoSaidaOption.MotorPassoA2) ? FuncaoSaidaOption.MotorPassoA2 : FuncaoSaidaOption.SemFuncao;
                case SfiFuncaoSaidaOption.MotorPassoB1: return options.Contains(FuncaoSaidaOption.MotorPassoB1) ? FuncaoSaidaOption.MotorPassoB1 : FuncaoSaidaOption.SemFuncao;
                case SfiFuncaoSaidaOption.MotorPassoB2: return options.Contains(FuncaoSaidaOption.MotorPassoB2) ? FuncaoSaidaOption.MotorPassoB2 : FuncaoSaidaOption.SemFuncao;
                // Any throttle-motor code other than these two reaches the default branch and
                // becomes SemFuncao.
                case SfiFuncaoSaidaOption.BorboletaM1A: return options.Contains(FuncaoSaidaOption.BorboletaM1) ? FuncaoSaidaOption.BorboletaM1 : FuncaoSaidaOption.SemFuncao; //M1A == M1
                case SfiFuncaoSaidaOption.BorboletaM2A: return options.Contains(FuncaoSaidaOption.BorboletaM2) ? FuncaoSaidaOption.BorboletaM2 : FuncaoSaidaOption.SemFuncao; //M2A == M2
                case SfiFuncaoSaidaOption.SaidaInjetor1: return options.Contains(FuncaoSaidaOption.SaidaInjetor1) ? FuncaoSaidaOption.SaidaInjetor1 : FuncaoSaidaOption.SemFuncao;
                case SfiFuncaoSaidaOption.SaidaInjetor2: return options.Contains(FuncaoSaidaOption.SaidaInjetor2) ? FuncaoSaidaOption.SaidaInjetor2 : FuncaoSaidaOption.SemFuncao;
                case SfiFuncaoSaidaOption.SaidaInjetor3: return options.Contains(FuncaoSaidaOption.SaidaInjetor3) ? FuncaoSaidaOption.SaidaInjetor3 : FuncaoSaidaOption.SemFuncao;
                case SfiFuncaoSaidaOption.SaidaInjetor4: return options.Contains(FuncaoSaidaOption.SaidaInjetor4) ? FuncaoSaidaOption.SaidaInjetor4 : FuncaoSaidaOption.SemFuncao;
                case SfiFuncaoSaidaOption.SaidaInjetor5: return options.Contains(FuncaoSaidaOption.SaidaInjetor5) ? FuncaoSaidaOption.SaidaInjetor5 : FuncaoSaidaOption.SemFuncao;
                case SfiFuncaoSaidaOption.SaidaInjetor6: return options.Contains(FuncaoSaidaOption.SaidaInjetor6) ? FuncaoSaidaOption.SaidaInjetor6 : FuncaoSaidaOption.SemFuncao;
                case SfiFuncaoSaidaOption.SaidaInjetorSuplementar1: return options.Contains(FuncaoSaidaOption.SaidaInjetorSuplementar1) ? FuncaoSaidaOption.SaidaInjetorSuplementar1 : FuncaoSaidaOption.SemFuncao;
                case SfiFuncaoSaidaOption.SaidaInjetorSuplementar2: return options.Contains(FuncaoSaidaOption.SaidaInjetorSuplementar2) ? FuncaoSaidaOption.SaidaInjetorSuplementar2 : FuncaoSaidaOption.SemFuncao;
                case SfiFuncaoSaidaOption.SaidaInjetorSuplementar3: return options.Contains(FuncaoSaidaOption.SaidaInjetorSuplementar3) ? FuncaoSaidaOption.SaidaInjetorSuplementar3 : FuncaoSaidaOption.SemFuncao;
                case SfiFuncaoSaidaOption.SaidaInjetorSuplementar4: return options.Contains(FuncaoSaidaOption.SaidaInjetorSuplementar4) ? FuncaoSaidaOption.SaidaInjetorSuplementar4 : FuncaoSaidaOption.SemFuncao;
                case SfiFuncaoSaidaOption.SaidaInjetorSuplementar5: return options.Contains(FuncaoSaidaOption.SaidaInjetorSuplementar5) ? FuncaoSaidaOption.SaidaInjetorSuplementar5 : FuncaoSaidaOption.SemFuncao;
                case SfiFuncaoSaidaOption.SaidaInjetorSuplementar6: return options.Contains(FuncaoSaidaOption.SaidaInjetorSuplementar6) ? FuncaoSaidaOption.SaidaInjetorSuplementar6 : FuncaoSaidaOption.SemFuncao;
                case SfiFuncaoSaidaOption.NitroPwm: return options.Contains(FuncaoSaidaOption.NitroPwm) ? FuncaoSaidaOption.NitroPwm : FuncaoSaidaOption.SemFuncao;
                case SfiFuncaoSaidaOption.AtuadorLentaM1: return options.Contains(FuncaoSaidaOption.AtuadorLentaM1) ? FuncaoSaidaOption.AtuadorLentaM1 : FuncaoSaidaOption.SemFuncao;
                case SfiFuncaoSaidaOption.AtuadorLentaM2: return options.Contains(FuncaoSaidaOption.AtuadorLentaM2) ? FuncaoSaidaOption.AtuadorLentaM2 : FuncaoSaidaOption.SemFuncao;
                // Catches codes not listed above, including byte values that match no
                // SfiFuncaoSaidaOption member.
                default: return FuncaoSaidaOption.SemFuncao;
            }
        }

        /// <summary>
        /// The byte is an index into optionsSfi, the SFI ordering of input functions, rather than
        /// an enum value itself. An index past the end falls back to entry 0. For example, with
        /// five entries, valor 7 reads optionsSfi[0]. So optionsSfi must hold at least one entry.
        /// </summary>
        public static FuncaoEntrada ConvertToFuncaoEntrada(int index, byte valor, byte calibracao, byte pressaoMaxima, PressaoOption pressaoOption,ushort pullUp,
            SfiFuncaoEntradaOption[] optionsSfi, FuncaoEntradaOption[] options)
        {
            // The looked-up SFI code is translated by CorrectFuncaoEntradaOption. Unlike outputs,
            // this result is not checked against options; options only goes to the FuncaoEntrada
            // constructor.
            FuncaoEntradaOption option = valor < optionsSfi.Length ? CorrectFuncaoEntradaOption(optionsSfi[valor]) : CorrectFuncaoEntradaOption(optionsSfi[0]);
            FuncaoEntrada function = new FuncaoEntrada(option, calibracao, options) { Index = index, PressaoMaxima = pressaoMaxima, PressaoMaximaOption = pressaoOption };
            // The shared flag is set only for inputs numbered up to SfiNumEntradas whose chosen
            // function appears in EntradasCompartilhadas. In every other case, Compartilhado keeps
            // whatever the constructor gave it.
            if (index <= SfiNumEntradas && CollectionExtensions.IEnumerableExtensions.Contains(EntradasCompartilhadas, function.Choice))
            {
                // Inputs are numbered from 1, so input N reads bit N-1 of pullUp. For example,
                // index 3 with pullUp 0x0004 gives (4 >> 2) & 1 = 1, so Compartilhado becomes
                // true.
                function.Compartilhado = ((pullUp >> (index - 1)) & 1) == 1;
            }
            return function;
        }

        /// <summary>
        /// Maps each SFI input code to the same-named model option one to one. Narrow-band lambda
        /// sensors are the only listed code mapped to SemFuncao. Unlisted or undefined codes also
        /// become SemFuncao.
        /// </summary>
        private static FuncaoEntradaOption CorrectFuncaoEntradaOption(SfiFuncaoEntradaOption option)
        {
            switch (option)
            {
                case SfiFuncaoEntradaOption.Analogico: return FuncaoEntradaOption.Analogico;
                case SfiFuncaoEntradaOption.SensorPressao: return FuncaoEntradaOption.SensorPressao;
                case SfiFuncaoEntradaOption.PressaoCombustivel: return FuncaoEntradaOption.PressaoCombustivel;
                case SfiFuncaoEntradaOption.PressaoOleo: return FuncaoEntradaOption.PressaoOleo;
                case SfiFuncaoEntradaOption.MapExterno: return FuncaoEntradaOption.MapExterno;
                case SfiFuncaoEntradaOption.Pedal1: return FuncaoEntradaOption.Pedal1;
                case SfiFuncaoEntradaOption.Pedal2: return FuncaoEntradaOption.Pedal2;
                case SfiFuncaoEntradaOption.TPS2: return FuncaoEntradaOption.TPS2;
                case SfiFuncaoEntradaOption.CorteAquecimento: return FuncaoEntradaOption.CorteAquecimento;
                case SfiFuncaoEntradaOption.CorteArrancada: return FuncaoEntradaOption.CorteArrancada;
                case SfiFuncaoEntradaOption.ArCondicionado: return FuncaoEntradaOption.ArCondicionado;
                case SfiFuncaoEntradaOption.Nitro: return FuncaoEntradaOption.Nitro;
                case SfiFuncaoEntradaOption.Booster: return FuncaoEntradaOption.Booster;
                case SfiFuncaoEntradaOption.VelocidadeLivre: return FuncaoEntradaOption.VelocidadeLivre;
                case SfiFuncaoEntradaOption.TempOleo: return FuncaoEntradaOption.TempOleo;
                case SfiFuncaoEntradaOption.TempComb: return FuncaoEntradaOption.TempComb;
                case SfiFuncaoEntradaOption.TempOutros: return FuncaoEntradaOption.TempOutros;
                case SfiFuncaoEntradaOption.SondaBandaEstreita: return FuncaoEntradaOption.SemFuncao; // ALMETO5 não trabalha com Sondas de Banda Estreita (somente Banda Larga)
                case SfiFuncaoEntradaOption.TempMotor: return FuncaoEntradaOption.TempMotor;
                case SfiFuncaoEntradaOption.TempAr: return FuncaoEntradaOption.TempAr;
                default: return FuncaoEntradaOption.SemFuncao;
            }
        }

        /// <summary>
        /// Copies the calibration fields into CalibracoesBorboleta with no scaling, casting or
        /// validation. The pedal and TPS low/high offsets keep the raw units they were read in.
        /// </summary>
        public static CalibracoesBorboleta ConvertToCalibracoesBorboleta(byte calibrandoBorboleta, byte sentidoAceleracao,
            ushort pedal1OffsetBaixo, ushort pedal1OffsetAlto, ushort pedal2OffsetBaixo, ushort pedal2OffsetAlto,
            ushort tps1OffsetBaixo, ushort tps1OffsetAlto, ushort tps2OffsetBaixo, ushort tps2OffsetAlto)
        {
            var calibracoesBorboleta = new CalibracoesBorboleta()
            {
                CalibrandoBorboleta = calibrandoBorboleta,
                SentidoAceleracao = sentidoAceleracao,
                Pedal1OffsetBaixo = pedal1OffsetBaixo,
                Pedal1OffsetAlto = pedal1OffsetAlto,
                Pedal2OffsetBaixo = pedal2OffsetBaixo,
                Pedal2OffsetAlto = pedal2OffsetAlto,
                Tps1OffsetBaixo = tps1OffsetBaixo,
                Tps1OffsetAlto = tps1OffsetAlto,
                Tps2OffsetBaixo = tps2OffsetBaixo,
                Tps2OffsetAlto = tps2OffsetAlto
            };
            return calibracoesBorboleta;
        }

        /// <summary>
        /// Copies the stepper-motor calibration bytes unchanged, except the operating mode, which
        /// is cast to ModoFuncionamentoMotorPasso without a range check.
        /// </summary>
        public static CalibracoesMotorPasso ConvertToCalibracoesMotorPasso(byte motorPassoAberturaMaxima, byte motorPassoFechamentoMaximo, byte motorPassoModoFuncionamento, byte motorPassoVelocidadeMaxima)
        {
            var calibracoesMotorPasso = new CalibracoesMotorPasso()
            {
                MotorPassoAberturaMaxima = motorPassoAberturaMaxima,
                MotorPassoFechamentoMaximo = motorPassoFechamentoMaximo,
                MotorPassoModoFuncionamento = (ModoFuncionamentoMotorPasso)motorPassoModoFuncionamento,
                MotorPassoVelocidadeMaxima = motorPassoVelocidadeMaxima
            };
            return calibracoesMotorPasso;
        }

        /// <summary>
        /// Builds the general throttle settings in three steps: copy and cast the scalar fields,
        /// build the pedal-to-TPS map, then apply the RPM-limit flag. The flag step comes last so
        /// it can replace the RPM limit set in the initializer.
        /// </summary>
        public static BorboletaConfiguracoesGerais ConvertToBorboletaConfiguracoesGerais(byte modoFuncionamentoBe, byte tempoMaximaRotacaoBe, byte proporcional, ushort rotacaoMaximaBe, byte limiteAbertura, ushort[] relacaoPedalTps, ushort configuracoesBe)
        {
            var borboletaConfiguracoesGerais = new BorboletaConfiguracoesGerais()
            {
                ModoFuncionamento = (BorboletaModoFuncionamento) modoFuncionamentoBe,
                TempoMaximaRotacao = tempoMaximaRotacaoBe,
                ForcaAtuacao = (ForcaAtuacao) proporcional,
                RPMLimitadorRotacao = rotacaoMaximaBe,
                LimiteAbertura = limiteAbertura
            };

            // The map's size follows relacaoPedalTps.Length; an empty array leaves an empty map,
            // which is still assigned.
            int length = relacaoPedalTps.Length;
            // Every entry uses RPM 0, so the map holds a single row keyed only by TPS.
            RPM rpmMap = new RPM(0);
            // TPS keys are spaced by 10 from zero. For example, a 3-element array gives keys 0, 10
            // and 20, in array order.
            TPS[] tpsMap = Enumerable.Range(0, length).Select(n => new TPS(n * 10)).ToArray();
            IMapa<ALMETO.Infrastructure.Models.OperableTPS, TPS, RPM> mapaTPS = new Mapa<ALMETO.Infrastructure.Models.OperableTPS, TPS, RPM>(); ;
            for (int i = 0; i < length; i++)
            {
                // Each raw ushort passes through CoerceBorboletaTps before being wrapped as an
                // OperableTPS and stored at its TPS key.
                mapaTPS[rpmMap, tpsMap[i]] = new ALMETO.Infrastructure.Models.OperableTPS(CoerceBorboletaTps(relacaoPedalTps[i]));
            }
            borboletaConfiguracoesGerais.MapaTPS = mapaTPS;

            // Position 2 of configuracoesBe, read through ConvertToBool, decides whether the RPM
            // limit taken from rotacaoMaximaBe is kept.
            bool bloqueioRpm = ConvertToBool(configuracoesBe, 2);
            if (bloqueioRpm == false)
            {
                // When the flag is off, the limit is forced to a fixed 900 whatever
                // rotacaoMaximaBe held. For example, rotacaoMaximaBe 7000 with the flag clear ends
                // up as 900.
                borboletaConfiguracoesGerais.RPMLimitadorRotacao = 900;
            }

            return borboletaConfiguracoesGerais;
        }
    }
}
