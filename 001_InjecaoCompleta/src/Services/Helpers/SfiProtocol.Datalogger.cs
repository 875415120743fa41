/*
 * Reads and writes the equipment's datalogger file: a fixed-size header that describes each
 * channel's kind and scaling, then fixed-size packets of raw 16-bit values. DeserializeDatalogger
 * checks the model and file version, rebuilds each channel through CriarCanal, and then replays
 * each packet through AddAmostra for the channels flagged in its mask. SerializeDatalogger maps
 * each channel back to a kind and its scaling through TipoDe, CasasDe, SomadorDe and DivisorDe. It
 * then merges the channels' instants so that all samples taken at the same instant share one
 * packet. Whether Analogico and PressaoExterno values are signed depends on the module version,
 * checked by CanalNovo on both paths.
 */
using System;
using System.IO;
using System.Linq;
using Almeto.Wpf.Graph;
using InjecaoCompleta.Graph;
using InjecaoCompleta.Graph.Canais;
using Semver;
using StreamExtensions;

namespace InjecaoCompleta.Services.Helpers
{
    /// <summary>
    /// O datalogger como o equipamento o grava: um cabeçalho de <see cref="TamanhoCabecalho"/> bytes e pacotes de
    /// <see cref="TamanhoPacote"/> bytes, os valores inteiros (brutos) de cada canal.
    /// Cabeçalho: modelo (u16, <see cref="ModeloEquipamento"/>), versão do arquivo (u16, <see cref="VersaoArquivoDatalogger"/>),
    /// versão do módulo (32 caracteres), passo fixo das amostras em s (double, 0 = sem passo fixo), número de canais (u16) e,
    /// por canal: alvo (u16, SensorTarget), tipo (byte, <see cref="TipoCanalDatalogger"/>), casas decimais (byte), somador (i16),
    /// divisor (u16); depois os nomes dos canais, um por linha, até onde cabem; o resto é zero.
    /// Pacote: instante em s (double), máscara (u64: o bit i marca uma amostra do canal i nesse instante) e um valor de 16 bits
    /// por canal, na ordem do cabeçalho; o resto é zero.
    /// </summary>
    internal static partial class SfiProtocol
    {
        private const int TamanhoVersaoDatalogger = 32;
        /// <summary>
        /// 46 bytes before the channel table: model (2), file version (2), version text (32), step
        /// (8) and channel count (2).
        /// </summary>
        private const int TamanhoCabecalhoFixo = 2 + 2 + TamanhoVersaoDatalogger + 8 + 2;
        /// <summary>
        /// Per channel: target (2), kind (1), decimal places (1), adder (2) and divisor (2).
        /// </summary>
        private const int TamanhoCanalDatalogger = 8;
        /// <summary>
        /// Only the channel table is counted here, so a file at this maximum leaves no room for
        /// names, and the reader then leaves them unset.
        /// </summary>
        public const int MaxCanaisDatalogger = (TamanhoCabecalho - TamanhoCabecalhoFixo) / TamanhoCanalDatalogger;

        /// <summary>
        /// The implicit numbers 0 to 5 are the bytes stored in the file, so reordering or inserting
        /// members changes how existing files are read.
        /// </summary>
        private enum TipoCanalDatalogger : byte
        {
            Div,
            SumDiv,
            DivPressao,
            SumDivPressao,
            Analogico,
            PressaoExterno
        }

        public static DataloggerInjecaoCompleta DeserializeDatalogger<T>(uint? tamanhoArquivo, String name, ExtendedBinaryReader reader, IProgress<T> progress, Func<int, T> progressFactory)
        {
            // The whole header is read into memory first, so the loop over packets starts at the
            // first packet however many bytes the channel table and names use.
            var cabecalho = new ExtendedBinaryReader(new MemoryStream(reader.ReadBytes(TamanhoCabecalho)));
            // The version is read only when the model matches, because || stops at the first
            // mismatch, which already throws.
            if (cabecalho.ReadUInt16() != ModeloEquipamento || cabecalho.ReadUInt16() != VersaoArquivoDatalogger)
            {
                throw new InvalidDataException(string.Format("{0} não é um datalogger deste módulo.", name));
            }
            // Trim removes the spaces that SerializeDatalogger pads the version with; an all-blank
            // field gives an empty string and a null version.
            var versao = cabecalho.ReadString(TamanhoVersaoDatalogger).Trim();
            var passo = cabecalho.ReadDouble();
            var numCanais = cabecalho.ReadUInt16();

            var datalogger = new DataloggerInjecaoCompleta(name);
            datalogger.VersaoModulo = versao.Length == 0 ? null : (SemVersion)versao;
            var tipos = new TipoCanalDatalogger[numCanais];
            for (int i = 0; i < numCanais; i++)
            {
                var target = (SensorTarget)cabecalho.ReadUInt16();
                tipos[i] = (TipoCanalDatalogger)cabecalho.ReadByte();
                var casas = cabecalho.ReadByte();
                var somador = cabecalho.ReadInt16();
                var divisor = cabecalho.ReadUInt16();
                var canal = CriarCanal(tipos[i], casas, somador, divisor, datalogger.VersaoModulo);
                canal.Target = target;
                // One step from the header applies to every channel; 0 means the samples have no
                // fixed step.
                canal.FixedStep = passo == 0 ? (double?)null : passo;
                datalogger.Canais.Add(canal);
            }
            // The names fill the rest of the header; the zero padding is trimmed before splitting
            // on '\n'.
            var nomes = cabecalho.ReadString(TamanhoCabecalho - (int)cabecalho.BaseStream.Position).TrimEnd('\0').Split('\n');
            // Both bounds are needed: the names may have been cut short when written, and then the
            // last name can be partial and later channels keep no name.
            for (int i = 0; i < numCanais && i < nomes.Length; i++)
            {
                datalogger.Canais[i].Nome = nomes[i];
            }

            // Integer division drops a trailing partial packet; with no known size the loop runs
            // until a short read.
            int? numPacotes = tamanhoArquivo.HasValue ? (int)((tamanhoArquivo.Value - TamanhoCabecalho) / TamanhoPacote) : (int?)null;
            for (int p = 0; numPacotes == null || p < numPacotes; p++)
            {
                var bytes = reader.ReadBytes(TamanhoPacote);
                if (bytes.Length < TamanhoPacote)
                {
                    break;
                }
                var pacote = new BinaryReader(new MemoryStream(bytes));
                var instante = pacote.ReadDouble();
                var mascara = pacote.ReadUInt64();
                // All values are read, even those with their mask bit clear, so the position stays
                // on the next channel's value.
                for (int i = 0; i < numCanais; i++)
                {
                    var valor = pacote.ReadUInt16();
                    if ((mascara & (1UL << i)) != 0)
                    {
                        AddAmostra(datalogger.Canais[i], tipos[i], instante, valor, datalogger.VersaoModulo);
                    }
                }
                // A lifted comparison with null is false, so no progress is reported when the size
                // is unknown, and an empty file never divides by zero. For example, with 200
                // packets, after p = 49 the report is 50 * 100 / 200 = 25.
                if (numPacotes > 0)
                {
                    NotifyProgress(progress, progressFactory, (p + 1) * 100 / numPacotes.Value);
                }
            }
            return datalogger;
        }

        public static void SerializeDatalogger(DataloggerInjecaoCompleta datalogger, ExtendedBinaryWriter writer)
        {
            var canais = datalogger.Canais.ToList();
            // Checked before anything goes to writer, like the kind lookup just below, so an
            // unsupported datalogger leaves the output untouched.
            if (canais.Count > MaxCanaisDatalogger)
            {
                throw new NotSupportedException(string.Format("O datalogger guarda até {0} canais.", MaxCanaisDatalogger));
            }
            var tipos = canais.Select(TipoDe).ToArray();

            // The stream wraps a fixed zeroed buffer, so ToArray gives exactly TamanhoCabecalho
            // bytes and any unwritten tail stays zero, as the reader expects.
            var cabecalho = new MemoryStream(new byte[TamanhoCabecalho]);
            var cabecalhoWriter = new ExtendedBinaryWriter(cabecalho);
            cabecalhoWriter.Write(ModeloEquipamento);
            cabecalhoWriter.Write(VersaoArquivoDatalogger);
            var versao = datalogger.VersaoModulo == null ? string.Empty : datalogger.VersaoModulo.ToString();
            // Padded to the fixed field width with spaces, which the reader trims away.
            cabecalhoWriter.WriteString(versao.PadRight(TamanhoVersaoDatalogger));
            // The file has one step for all channels: the first channel with a fixed step decides
            // it, and 0 stands for none.
            cabecalhoWriter.Write(canais.Select(n => n.FixedStep).FirstOrDefault(n => n != null) ?? 0d);
            cabecalhoWriter.Write((ushort)canais.Count);
            for (int i = 0; i < canais.Count; i++)
            {
                cabecalhoWriter.Write((ushort)canais[i].Target);
                cabecalhoWriter.Write((byte)tipos[i]);
                cabecalhoWriter.Write((byte)CasasDe(canais[i]));
                // Adder and divisor are doubles in the channel and are rounded to the file's
                // 16-bit integers.
                cabecalhoWriter.Write((short)Math.Round(SomadorDe(canais[i])));
                cabecalhoWriter.Write((ushort)Math.Round(DivisorDe(canais[i])));
            }
            var nomes = string.Join("\n", canais.Select(n => n.Nome));
            // Names that don't fit are cut to the characters left in the header; the reader then
            // recovers only the names that were whole.
            cabecalhoWriter.WriteString(nomes.Substring(0, Math.Min(nomes.Length, TamanhoCabecalho - (int)cabecalho.Position)));
            writer.Write(cabecalho.ToArray());

            // Os instantes de cada canal, em ordem; cada pacote leva o menor instante ainda não escrito.
            var instantes = canais.Select(c => c.Select(n => n.Instante).ToList()).ToArray();
            // Index of each channel's next unwritten instant.
            var proximo = new int[canais.Count];
            while (true)
            {
                var pendentes = Enumerable.Range(0, canais.Count).Where(i => proximo[i] < instantes[i].Count).ToList();
                if (pendentes.Count == 0)
                {
                    break;
                }
                var instante = pendentes.Min(i => instantes[i][proximo[i]]);
                var pacote = new MemoryStream(new byte[TamanhoPacote]);
                var pacoteWriter = new BinaryWriter(pacote);
                ulong mascara = 0;
                var valores = new ushort[canais.Count];
                // Exact equality groups channels that sampled at the same instant into one packet;
                // every other channel keeps the value 0 with its bit clear.
                foreach (var i in pendentes.Where(i => instantes[i][proximo[i]] == instante))
                {
                    mascara |= 1UL << i;
                    valores[i] = GetRawValue(canais[i], tipos[i], instante, datalogger.VersaoModulo);
                    proximo[i]++;
                }
                pacoteWriter.Write(instante);
                pacoteWriter.Write(mascara);
                foreach (var valor in valores)
                {
                    pacoteWriter.Write(valor);
                }
                writer.Write(pacote.ToArray());
            }
        }

        /// <summary>
        /// Div uses only the divisor and SumDiv the adder and divisor; only the pressure kinds use
        /// the decimal places. Analogico and PressaoExterno take none of these and instead depend
        /// on the module version. An unknown kind byte throws.
        /// </summary>
        private static ICanal CriarCanal(TipoCanalDatalogger tipo, byte casas, short somador, ushort divisor, SemVersion versao)
        {
            switch (tipo)
            {
                case TipoCanalDatalogger.Div:
                    return new DivCanal(divisor);
                case TipoCanalDatalogger.SumDiv:
                    return new SumDivCanal(somador, divisor);
                case TipoCanalDatalogger.DivPressao:
                    return new DivCanalPressao(divisor, casas);
                case TipoCanalDatalogger.SumDivPressao:
                    return new SumDivCanalPressao(somador, divisor, casas);
                case TipoCanalDatalogger.Analogico:
                    return new CanalAnalogico(versao);
                case TipoCanalDatalogger.PressaoExterno:
                    return new CanalPressaoExterno(versao);
                default:
                    throw new InvalidDataException(string.Format("Tipo de canal desconhecido: {0}.", tipo));
            }
        }

        /// <summary>Os canais com formato antigo e novo (CanalAnalogico, CanalPressaoExterno) guardam short acima de 4.0.0-alpha.</summary>
        private static bool CanalNovo(SemVersion versao)
        {
            // Ordered by semantic-version precedence, so 4.0.0-beta and 4.0.0 count as new while
            // 4.0.0-alpha itself does not.
            return versao > "4.0.0-alpha";
        }

        private static void AddAmostra(ICanal canal, TipoCanalDatalogger tipo, double instante, ushort valor, SemVersion versao)
        {
            // The pressure kinds are handled through DivCanal and SumDivCanal, so each pressure
            // channel must be one of those.
            switch (tipo)
            {
                case TipoCanalDatalogger.Div:
                case TipoCanalDatalogger.DivPressao:
                    ((DivCanal)canal).Add(instante, unchecked((short)valor));
                    break;
                case TipoCanalDatalogger.SumDiv:
                case TipoCanalDatalogger.SumDivPressao:
                    ((SumDivCanal)canal).Add(instante, valor);
                    break;
                default:
                    // For Analogico and PressaoExterno, modules after 4.0.0-alpha store signed
                    // values and older ones unsigned.
                    var oldNew = (OldNewCanal<ushort, short, double>)canal;
                    if (CanalNovo(versao))
                    {
                        oldNew.Add(instante, unchecked((short)valor));
                    }
                    else
                    {
                        oldNew.Add(instante, valor);
                    }
                    break;
            }
        }

        private static ushort GetRawValue(ICanal canal, TipoCanalDatalogger tipo, double instante, SemVersion versao)
        {
            // Inverse of AddAmostra: signed values are written back with the same bits, so -1
            // becomes 0xFFFF again.
            switch (tipo)
            {
                case TipoCanalDatalogger.Div:
                case TipoCanalDatalogger.DivPressao:
                    return unchecked((ushort)((DivCanal)canal).GetRawValue(instante));
                case TipoCanalDatalogger.SumDiv:
                case TipoCanalDatalogger.SumDivPressao:
                    return ((SumDivCanal)canal).GetRawValue(instante);
                default:
                    var oldNew = (OldNewCanal<ushort, short, double>)canal;
                    return CanalNovo(versao) ? unchecked((ushort)oldNew.GetRawValueNew(instante)) : oldNew.GetRawValueOld(instante);
            }
        }

        /// <summary>
        /// Subclasses are tested before DivCanal and SumDivCanal, whose casts in AddAmostra show
        /// the pressure channels derive from them. Testing the base class first would store
        /// pressure channels as the plain kinds and lose their decimal places.
        /// </summary>
        private static TipoCanalDatalogger TipoDe(ICanal canal)
        {
            if (canal is DivCanalPressao) return TipoCanalDatalogger.DivPressao;
            if (canal is DivCanal) return TipoCanalDatalogger.Div;
            if (canal is SumDivCanalPressao) return TipoCanalDatalogger.SumDivPressao;
            if (canal is SumDivCanal) return TipoCanalDatalogger.SumDiv;
            if (canal is CanalPressaoExterno) return TipoCanalDatalogger.PressaoExterno;
            if (canal is CanalAnalogico) return TipoCanalDatalogger.Analogico;
            throw new NotSupportedException(string.Format("O datalogger não guarda canais {0}.", canal.GetType().Name));
        }

        private static int CasasDe(ICanal canal)
        {
            var divPressao = canal as DivCanalPressao;
            var sumDivPressao = canal as SumDivCanalPressao;
            // 0 for every channel that is not a pressure kind; the reader ignores the field for
            // those kinds.
            return divPressao != null ? divPressao.DecimalPlaces : sumDivPressao != null ? sumDivPressao.DecimalPlaces : 0;
        }

        private static double SomadorDe(ICanal canal)
        {
            var sumDiv = canal as SumDivCanal;
            return sumDiv != null ? sumDiv.Sum : 0;
        }

        private static double DivisorDe(ICanal canal)
        {
            var div = canal as DivCanal;
            var sumDiv = canal as SumDivCanal;
            // DivCanalPressao and SumDivCanalPressao are caught here as DivCanal and SumDivCanal;
            // any other kind writes 0, which CriarCanal never reads for it.
            return div != null ? div.Div : sumDiv != null ? sumDiv.Div : 0;
        }
    }
}
