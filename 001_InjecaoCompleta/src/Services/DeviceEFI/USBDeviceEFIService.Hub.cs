using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading;
using ALMETO.Core;
using InjecaoCompleta.Model;
using StreamExtensions;

namespace InjecaoCompleta.Services.DeviceEFI
{
    /// <summary>
    /// O tempo real campo a campo: cada OnPropertyChanged das peças calcula o valor cru de um campo da imagem do mapa,
    /// acha o endereço e o tamanho do campo no TrackAddressBinaryReader que leu a imagem e, se o valor mudou, pergunta a
    /// tempoRealRequest: Granted escreve já no módulo, Delayed guarda até SendDelayedTempoRealRequests, Denied descarta.
    /// </summary>
    internal partial class USBDeviceEFIService
    {
        private static readonly Encoding Texto = Encoding.GetEncoding(28591);

        /// <summary>Pedidos Delayed, na ordem em que vieram: endereço e bytes do campo.</summary>
        private readonly List<KeyValuePair<long, byte[]>> pedidosAdiados = new List<KeyValuePair<long, byte[]>>();

        /// <summary>A imagem que roda na RAM do módulo durante o tempo real; null fora dele.</summary>
        private byte[] imagemTempoReal;

        /// <summary>O leitor que leu a imagem do tempo real: endereço e tamanho de cada campo.</summary>
        private TrackAddressBinaryReader leitorImagem;

        internal void OnPropertyChanged<T>(T model, string fieldPath, Func<string, object, TempoRealRequestResponse> tempoRealRequest, Func<T, byte> coerce, params int[] indices)
        {
            var valor = coerce(model);
            EnviarCampo(fieldPath, indices, valor, tamanho => Numero(valor, tamanho), tempoRealRequest);
        }

        internal void OnPropertyChanged<T>(T model, string fieldPath, Func<string, object, TempoRealRequestResponse> tempoRealRequest, Func<T, sbyte> coerce, params int[] indices)
        {
            var valor = coerce(model);
            EnviarCampo(fieldPath, indices, valor, tamanho => Numero(valor, tamanho), tempoRealRequest);
        }

        internal void OnPropertyChanged<T>(T model, string fieldPath, Func<string, object, TempoRealRequestResponse> tempoRealRequest, Func<T, short> coerce, params int[] indices)
        {
            var valor = coerce(model);
            EnviarCampo(fieldPath, indices, valor, tamanho => Numero(valor, tamanho), tempoRealRequest);
        }

        internal void OnPropertyChanged<T>(T model, string fieldPath, Func<string, object, TempoRealRequestResponse> tempoRealRequest, Func<T, ushort> coerce, params int[] indices)
        {
            var valor = coerce(model);
            EnviarCampo(fieldPath, indices, valor, tamanho => Numero(valor, tamanho), tempoRealRequest);
        }

        internal void OnPropertyChanged<T>(T model, string fieldPath, Func<string, object, TempoRealRequestResponse> tempoRealRequest, Func<T, uint> coerce, params int[] indices)
        {
            var valor = coerce(model);
            EnviarCampo(fieldPath, indices, valor, tamanho => Numero(valor, tamanho), tempoRealRequest);
        }

        /// <summary>Um campo de texto: os caracteres do valor, completados com espaços até o tamanho do campo.</summary>
        internal void OnPropertyChanged<T>(T model, string fieldPath, Func<string, object, TempoRealRequestResponse> tempoRealRequest, Func<T, string> coerce, params int[] indices)
        {
            var valor = coerce(model);
            EnviarCampo(fieldPath, indices, valor, tamanho => Texto.GetBytes(valor.PadRight(tamanho).Substring(0, tamanho)), tempoRealRequest);
        }

        private void OnBorboletaMarchaLentaRpmFrioPropertyChanged(BorboletaMarchaLenta n, Func<string, object, TempoRealRequestResponse> tempoRealRequest)
        {
            OnPropertyChanged(n, "LentaFrioRPMBE", tempoRealRequest, m => m.RPMFrio);
        }

        internal int GetIndexOf<T>(IEnumerable<T> itens, T item)
        {
            var indice = 0;
            foreach (var n in itens)
            {
                if (ReferenceEquals(n, item))
                {
                    return indice;
                }
                indice++;
            }
            return -1;
        }

        internal int GetIndexOf<TData, TCarga, TLinha>(IMapa<TData, TCarga, TLinha> mapa, TLinha linha)
        {
            return GetIndexOf(mapa.AsGenericEnumerable().Select(n => n.Linha), linha);
        }

        internal int GetIndexOf<TData, TCarga, TLinha>(IMapaLinhaItem<TData, TCarga, TLinha> linha, TData data)
        {
            return GetIndexOf(linha.AsGenericEnumerable().Select(n => n.Data), data);
        }

        internal int GetIndexOfCarga<TData, TCarga, TLinha>(IMapaLinhaItem<TData, TCarga, TLinha> linha, TCarga carga)
        {
            return GetIndexOf(linha.AsGenericEnumerable().Select(n => n.Carga), carga);
        }

        /// <summary>Cada elemento, quando propriedade muda, vai por enviar com a sua posição na sequência.</summary>
        private void ObservarElementos<T>(IEnumerable<T> elementos, string propriedade, Action<T, int> enviar) where T : INotifyPropertyChanged
        {
            var indice = 0;
            foreach (var elemento in elementos.ToList())
            {
                var i = indice++;
                ObservarTempoReal(elemento, n => enviar(n, i), propriedade);
            }
        }

        private void ObservarTudo(Action enviar, IEnumerable<INotifyPropertyChanged> models)
        {
            foreach (var model in models)
            {
                Observar(model, (sender, e) => enviar());
            }
        }

        /// <summary>Liga observador ao model até DesligarTempoReal.</summary>
        private void Observar(INotifyPropertyChanged model, PropertyChangedEventHandler observador)
        {
            model.PropertyChanged += observador;
            desligamentosTempoReal.Add(() => model.PropertyChanged -= observador);
        }

        private static IEnumerable<TLinha> Linhas<TData, TCarga, TLinha>(IMapa<TData, TCarga, TLinha> mapa)
        {
            return mapa.AsGenericEnumerable().Select(n => n.Linha);
        }

        private static IEnumerable<TCarga> Colunas<TData, TCarga, TLinha>(IMapa<TData, TCarga, TLinha> mapa)
        {
            return mapa.AsGenericEnumerable().First().AsGenericEnumerable().Select(n => n.Carga);
        }

        /// <summary>As células, linha a linha, na ordem em que a imagem as guarda.</summary>
        private static IEnumerable<TData> Celulas<TData, TCarga, TLinha>(IMapa<TData, TCarga, TLinha> mapa)
        {
            return mapa.AsGenericEnumerable().SelectMany(n => n.AsGenericEnumerable()).Select(n => n.Data);
        }

        /// <summary>
        /// Campos que SerializeSFI calcula de várias partes do mapa (tabelas por opção, máscaras de bits): cada elemento
        /// vai com os bytes que o serializador escreve nele.
        /// </summary>
        private void EnviarComoSerializado(params string[] fieldPaths)
        {
            var imagem = Serializar(mapaSfi);
            Func<string, Func<int, byte[]>> bytes = caminho => tamanho => imagem.Skip((int)leitorImagem.Enderecos[caminho]).Take(tamanho).ToArray();
            foreach (var fieldPath in fieldPaths)
            {
                var i = 0;
                for (; leitorImagem.Enderecos.ContainsKey(leitorImagem.CreatePath(fieldPath, i)); i++)
                {
                    EnviarCampo(fieldPath, new[] { i }, null, bytes(leitorImagem.CreatePath(fieldPath, i)), tempoRealRequest);
                }
                if (i == 0 && leitorImagem.Enderecos.ContainsKey(fieldPath))
                {
                    EnviarCampo(fieldPath, new int[0], null, bytes(fieldPath), tempoRealRequest);
                }
            }
        }

        private SFI GetMapaSfi()
        {
            return mapaSfi;
        }

        public void SendDelayedTempoRealRequests()
        {
            foreach (var pedido in pedidosAdiados.ToList())
            {
                Escrever(pedido.Key, pedido.Value);
            }
        }

        public void ClearDelayedTempoRealRequests()
        {
            pedidosAdiados.Clear();
        }

        public bool HasDelayedTempoRealRequests()
        {
            return pedidosAdiados.Count > 0;
        }

        /// <summary>
        /// Põe a imagem na RAM do módulo e passa a enviar os campos que mudarem, pelos endereços que leitor registrou
        /// ao ler a imagem.
        /// </summary>
        internal void IniciarTempoReal(byte[] imagem, TrackAddressBinaryReader leitor, Func<string, object, TempoRealRequestResponse> tempoRealRequest)
        {
            Conexao().IniciarTempoReal(imagem);
            imagemTempoReal = (byte[])imagem.Clone();
            leitorImagem = leitor;
            this.tempoRealRequest = tempoRealRequest;
            timerMedidores = new Timer(n => AtualizarMedidores(), null, IntervaloMedidores, IntervaloMedidores);
        }

        private void EnviarCampo(string fieldPath, int[] indices, object valor, Func<int, byte[]> bytes, Func<string, object, TempoRealRequestResponse> tempoRealRequest)
        {
            if (imagemTempoReal == null || (indices.Length != 1 && !leitorImagem.Enderecos.ContainsKey(fieldPath)))
            {
                // Fora do tempo real, ou campo que a versão do módulo não tem (um campo lido elemento a elemento só tem
                // o caminho de cada elemento).
                return;
            }
            var caminho = indices.Length == 0 ? fieldPath : leitorImagem.CreatePath(fieldPath, indices);
            long endereco;
            if (!leitorImagem.Enderecos.TryGetValue(caminho, out endereco))
            {
                return;
            }
            var dados = bytes(leitorImagem.Tamanhos[caminho]);
            pedidosAdiados.RemoveAll(n => n.Key == endereco);
            if (NoModulo(endereco, dados))
            {
                return;
            }
            switch (tempoRealRequest(fieldPath, valor))
            {
                case TempoRealRequestResponse.Granted:
                    Escrever(endereco, dados);
                    break;
                case TempoRealRequestResponse.Delayed:
                    pedidosAdiados.Add(new KeyValuePair<long, byte[]>(endereco, dados));
                    break;
            }
        }

        private void Escrever(long endereco, byte[] dados)
        {
            Conexao().Escrever((int)endereco, dados);
            Array.Copy(dados, 0, imagemTempoReal, endereco, dados.Length);
            pedidosAdiados.RemoveAll(n => n.Key == endereco);
        }

        private bool NoModulo(long endereco, byte[] dados)
        {
            for (var i = 0; i < dados.Length; i++)
            {
                if (imagemTempoReal[endereco + i] != dados[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>O valor nos tamanho bytes do campo, o menos significativo primeiro (como a imagem guarda).</summary>
        private static byte[] Numero(long valor, int tamanho)
        {
            var dados = new byte[tamanho];
            for (var i = 0; i < tamanho; i++)
            {
                dados[i] = (byte)(valor >> (8 * i));
            }
            return dados;
        }
    }
}
