using System;
using System.IO;
using System.Linq;
using ALMETO.Core;
using InjecaoCompleta.Model;
using InjecaoCompleta.Services.Helpers;
using Semver;
using StreamExtensions;

namespace InjecaoCompleta
{
    public partial class AjusteContentViewModel
    {
        public const string MapasBaseFolder = "MapasBase";

        /// <summary>
        /// A versão de um mapa novo: a última cujos campos o protocolo conhece.
        /// </summary>
        public const string VersaoMapaPadrao = "7.6.0";

        /// <summary>
        /// O equipamento de um mapa novo: o que o serviço do módulo dá ao SFI (SfiProtocol.ModeloEquipamento), com todos os
        /// recursos.
        /// </summary>
        public const AlmetoDevice ModuloMapaPadrao = AlmetoDevice.ALMETO_3410EGS;

        public static string GetBaseFile(string fileName)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, MapasBaseFolder, fileName);
        }

        /// <summary>
        /// O mapa novo quando não há def.ms8: os valores padrão do protocolo (os que a leitura dá a uma imagem vazia), com
        /// escalas crescentes (uma imagem vazia as deixa zeradas) e o mapa de ponto do 2-step que a conversão para
        /// 6.2.0-beta.1.alpha.1 cria. As escalas são escritas na imagem, nos endereços que a leitura registra.
        /// </summary>
        public static SFI CreateDefaultMap()
        {
            SemVersion versao = VersaoMapaPadrao;
            var padrao = SfiProtocol.DeserializeSFI(new TrackAddressBinaryReader(new MemoryStream()), versao, ModuloMapaPadrao);
            var stream = new MemoryStream();
            SfiProtocol.SerializeSFI(padrao, new ExtendedBinaryWriter(stream), versao);
            var imagem = stream.ToArray();

            var leitor = new TrackAddressBinaryReader(new MemoryStream(imagem));
            SfiProtocol.DeserializeSFI(leitor, versao, ModuloMapaPadrao);
            var writer = new ExtendedBinaryWriter(new MemoryStream(imagem));
            Func<string, ExtendedBinaryWriter> em = fieldPath =>
            {
                writer.Seek((int)leitor.GetAddress(fieldPath), SeekOrigin.Begin);
                return writer;
            };

            em(SfiProtocol.EscalaRotacaoFieldPath).Write(ValoresEscala(SfiProtocol.NumLinhasMapas, i => (ushort)(400 + i * 200)));
            em(SfiProtocol.EscalaTpsFieldPath).Write(ValoresEscala(SfiProtocol.NumColunasTps, i => SfiProtocol.CoerceTpsBack(i * 10m)));
            em(SfiProtocol.EscalaMapFieldPath).Write(ValoresEscala(SfiProtocol.NumColunasMap, i => SfiProtocol.CoerceEscalaPressaoBackToShort(-1m + i * 0.2m)));
            em(SfiProtocol.EscalaTemperaturaFieldPath).Write(ValoresEscala(SfiProtocol.NumColunasTemperatura,
                i => (short)((-20 + i * 15) * SfiProtocol.DivisorEscalaTemperatura + SfiProtocol.SomadorEscalaTemperatura)));

            em(SfiProtocol.EscalaRpmDefasagemFieldPath).Write(ValoresEscala(SfiProtocol.NumLinhasDefasagemIgnicao, i => (ushort)(1000 + i * 1000)));
            em(SfiProtocol.EscalaTpsDefasagemFieldPath).Write(ValoresEscala(SfiProtocol.NumColunasDefasagemIgnicao, i => SfiProtocol.CoerceTpsBack(10m + i * 10m)));
            em(SfiProtocol.EscalaMapDefasagemFieldPath).Write(ValoresEscala(SfiProtocol.NumColunasDefasagemIgnicao, i => SfiProtocol.CoerceEscalaPressaoBackToShort(-0.5m + i * 0.5m)));

            em(SfiProtocol.EscalaCorrecaoNitroRpmFieldPath).Write(ValoresEscala(SfiProtocol.NumLinhasCorrecaoNitroInjecao, i => (ushort)(1000 + i * 1000)));
            em(SfiProtocol.EscalaCorrecaoNitroCargaFieldPath).Write(ValoresEscala(SfiProtocol.NumColunasCorrecaoNitroInjecao, i => (ushort)(10 + i * 10)));

            var rotacoes2Step = new ushort[] { 1000, 1500, 2000, 2500, 3000 };
            var pressoes2Step = new[] { -0.7m, -0.5m, -0.3m, -0.1m, 0m };
            var ponto2Step = new short[SfiProtocol.NumLinhasMapaPonto2Step, SfiProtocol.NumColunasMapaPonto2Step];
            for (int x = 0; x < SfiProtocol.NumLinhasMapaPonto2Step; x++)
            {
                for (int y = 0; y < SfiProtocol.NumColunasMapaPonto2Step; y++)
                {
                    ponto2Step[x, y] = SfiProtocol.CoercePontoIgnicaoBack(-21 + x + y);
                }
            }
            em(SfiProtocol.MapaPonto2StepEscalaRpmFieldPath).Write(rotacoes2Step);
            em(SfiProtocol.MapaPonto2StepEscalaMapFieldPath).Write(pressoes2Step.Select(SfiProtocol.CoerceEscalaPressaoBackToShort).ToArray());
            em(SfiProtocol.MapaPonto2StepFieldPath).Write(ponto2Step);
            writer.Flush();

            return SfiProtocol.DeserializeSFI(new TrackAddressBinaryReader(new MemoryStream(imagem)), versao, ModuloMapaPadrao);
        }

        private static T[] ValoresEscala<T>(int tamanho, Func<int, T> valor)
        {
            return Enumerable.Range(0, tamanho).Select(valor).ToArray();
        }
    }
}
