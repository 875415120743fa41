using InjecaoCompleta.Graph;
using InjecaoCompleta.Model;
using InjecaoCompleta.Services.Helpers;
using ALMETO.Core;
using ALMETO.Infrastructure.Models;
using Semver;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;

namespace InjecaoCompleta.Services.DeviceEFI
{
    /// <summary>
    /// Extends INotifyPropertyChanged, so property changes can be observed, and IDisposable, so
    /// whoever creates the service disposes it; the Disposed event is the separate notice for that.
    /// </summary>
    public interface IDeviceEFIService : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Conexão de comunicação com equipamento.
        /// </summary>
        Stream DeviceConnectionStream { get; }

        /// <summary>
        /// Lê mapa do EFI
        /// </summary>
        /// <param name="mapa">o número do mapa a ser lido</param>
        /// <returns>O mapa guardado na memória do equipamento</returns>
        SFI GetMapaEFI(byte mapa);

        /// <summary>
        /// Implementação assincrona da GetMapi
        /// </summary>
        /// <param name="mapa">o número do mapa a ser lido</param>
        /// <param name="progress">objeto que calcula em porcentagem a evolução da leitura do mapi</param>
        /// <returns>O mapa guardado na memória do equipamento</returns>
        Task<SFI> GetMapaEFIAsync(byte mapa, IProgress<int> progress);

        /// <summary>
        /// Grava mapa no EFI
        /// </summary>
        /// <param name="mapaSfi">O mapa contendo os dados a serem gravados</param>
        /// <param name="mapa">o número do mapa a ser gravado</param>
        void SetMapaEFI(SFI mapaSfi, byte mapa);

        /// <summary>
        /// Implementação assincrona da SetMapi
        /// </summary>
        /// <param name="mapaSfi">O mapa contendo os dados a serem gravados</param>
        /// <param name="mapa">o número do mapa a ser gravado</param>
        /// <param name="progress">objeto que calcula em porcentagem a evolução da gravação do mapi</param>
        Task SetMapaEFIAsync(SFI mapaSfi, byte mapa, IProgress<int> progress);

        /// <summary>
        /// Check this before relying on the key-based calls GetDataloggersKeys and
        /// GetDataloggerAsync.
        /// </summary>
        bool SupportsDataloggerKeys { get; }

        /// <summary>
        /// Reads every datalogger at once and returns them with the memory size in one struct.
        /// </summary>
        GetDataloggersResp GetDataloggers();

        /// <summary>
        /// Async twin of GetDataloggers; its progress carries GetDataloggersProgressInfo instead of
        /// the plain int percentage the other calls use.
        /// </summary>
        Task<GetDataloggersResp> GetDataloggersAsync(IProgress<GetDataloggersProgressInfo> progress);

        /// <summary>
        /// Returns only keys plus memory size; fetch each datalogger afterwards through
        /// GetDataloggerAsync with one of these keys.
        /// </summary>
        GetDataloggersKeysResp GetDataloggersKeys();

        Task<DataloggerInjecaoCompleta> GetDataloggerAsync(DataloggerKey key, IProgress<int> progress);

        /// <summary>
        /// The bool result is the only success signal, so callers must check it.
        /// </summary>
        bool EraseDataloggers();

        Task<bool> EraseDataloggersAsync(IProgress<int> progress);

        /// <summary>
        /// Solicita que o Hardware comece a guardar os dados do log.
        /// </summary>
        bool NovaGravacaoDatalogger();

        /// <summary>
        /// Solicita que o Hardware pare de guardar os dados do log.
        /// </summary>
        bool PararGravacaoDatalogger();

        /// <summary>
        /// Informações dos Medidores do módulo de injeção
        /// </summary>
        Medidores Medidores { get; }

        /// <summary>
        /// Flag indicando se as chamadas devem ser gravadas em trace. Apenas utilizado para debugging.
        /// </summary>
        bool Trace { get; set; }

        /// <summary>
        /// Carrega os parâmetros do mapa atual no EFI e inicia a troca de informações em tempo real.
        /// </summary>
        /// <param name="mapaSfi">O mapa atual a ser enviando pro EFI.</param>
        /// <param name="tempoRealRequest">Método durante o andar do tempo-real que verifica se deve ser feita alguma alteração no DeviceEFI ou algum ajuste nos medidores.</param>
        void AtivarTempoReal(SFI mapaSfi, Func<string, object, TempoRealRequestResponse> tempoRealRequest);

        /// <summary>
        /// Desativa o Tempo-real.
        /// </summary>
        void DesativarTempoReal();

        /// <summary>
        /// Mapa atual que está rodando no Efi, ou será rodado no próximo ignition on.
        /// mínimo igual a 1.
        /// </summary>
        int MapaAtivo { get; }

        /// <summary>
        /// Envia ao EFI as configuracões do TempoReal que esperam para ser transmitidas.
        /// </summary>
        void SendDelayedTempoRealRequests();

        /// <summary>
        /// Descarta configuracões do TempoReal que esperavam para ser transmitidas para o EFI.
        /// </summary>
        void ClearDelayedTempoRealRequests();

        /// <summary>
        /// Se alterações do tempo real súbitas podem interferir no mapa atual no EFI.
        /// </summary>
        bool HasDelayedTempoRealRequests();

        /// <summary>
        /// Salva as alterações feitas em tempo real na memória do equipamento.
        /// Datalogger também é salvo.
        /// </summary>
        /// <param name="mapa">o número do mapa a ser salvo</param>
        void SalvarAlteracoesTempoReal(byte mapa);

        /// <summary>
        /// Calibra o Pedal do Motorista para o modo mais baixo.
        /// </summary>
        void CalibrarPedalBaixo();

        /// <summary>
        /// Calibra o Pedal do Motorista para o modo mais alto.
        /// </summary>
        void CalibrarPedalAlto();

        /// <summary>
        /// Calibra a Borboleta para o modo mais alto.
        /// </summary>
        void CalibrarBorboleta();

        /// <summary>
        /// Troca o mapa ativo no EFI 
        /// </summary>
        /// <param name="mapa">mapa escolhido para ativar</param>
        void TrocarMapaAtivo(byte mapa);

        /// <summary>
        /// Advance, step back and reset each have a sync and an async form; change both when one
        /// changes.
        /// </summary>
        void MotorPassoAvancar();

        void MotorPassoRetrocede();

        void MotorPassoReset();

        Task MotorPassoAvancarAsync();

        Task MotorPassoRetrocedeAsync();

        Task MotorPassoResetAsync();

        /// <summary>
        /// TravaPonto no EFI para os motores que não tem TPP.
        /// </summary>
        /// <param name="travar">nova trava no ponto</param>
        void TravarPonto(bool travar);

        /// <summary>
        /// Lê os parâmetros do EFI.
        /// </summary>
        /// <returns>Os parâmetros guardados na memória do equipamento</returns>
        Parameters GetParameters();

        /// <summary>
        /// Implementação assíncrona da GetParameters
        /// </summary>
        /// <param name="progress">objeto que calcula em porcentagem a evolução da leitura dos parâmetros</param>
        /// <returns>Os parâmetros guardados na memória do equipamento</returns>
        Task<Parameters> GetParametersAsync(IProgress<int> progress);

        /// <summary>
        /// Preenche os parâmetros e mapa com os dados padrões.
        /// SEM GRAVAR NO EFI.
        /// </summary>
        /// <param name="forceDefault">Se é desejado que a leitura da parametros do automotor identificado ignore e carregue o padrão de injecaocompleta</param>
        /// <returns>Se desejado resetar também o mapa de ignição do mapa para os valores padrões do dispositivo</returns>
        bool ToDefault(bool forceDefault = false);

        /// <summary>
        /// Preenche os parâmetros e mapa com os dados padrões.
        /// SEM GRAVAR NO EFI.
        /// </summary>
        /// <param name="forceDefault">Se é desejado que a leitura da parametros do automotor identificado ignore e carregue o padrão de injecaocompleta</param>
        /// <returns>Se desejado resetar também o mapa de ignição do mapa para os valores padrões do dispositivo</returns>
        Task<bool> ToDefaultAsync(bool forceDefault = false);

        /// <summary>
        /// Manda o EFI reestartar. Tal comando desativar o tempo real.
        /// </summary>
        void Restart();

        /// <summary>
        /// Like ToDefault, takes an optional flag that defaults to false and returns bool;
        /// ParametersToDefaultAsync mirrors it.
        /// </summary>
        bool ParametersToDefault(bool force = false);

        Task<bool> ParametersToDefaultAsync(bool force = false);

        /// <summary>
        /// Comuta o aparelho para a comunicação com a atualização de firmware.
        /// </summary>
        void BootMode();

        /// <summary>
        /// Lê os dados de correção em relação a lambda do equipamento.
        /// </summary>
        /// <returns>Os dados de correção em relação a lambda</returns>
        /// <param name="rpms">RPMs usadas pelo mapa SFI. Tamanho da tabela tem que corresponder ao non SFI.</param>
        /// <param name="cargasTps">Cargas TPS usadas pelo mapa SFI. Tamanho da tabela tem que corresponder ao non SFI.</param>
        /// <param name="cargasMap">Cargas MAP usadas pelo mapa SFI. Tamanho da tabela tem que corresponder ao non SFI.</param>
        Tuple<IMapa<OperableCorrecaoDecimal, TPS, RPM>, IMapa<OperableCorrecaoDecimal, MAP, RPM>> GetTabelaCorrecaoSonda(IList<RPM> rpms, IList<TPS> cargasTps, IList<MAP> cargasMap);

        /// <summary>
        /// Zera a **tabela** de correção da sonda
        /// </summary>
        void ZerarTabelaCorrecaoSonda();

        /// <summary>
        /// Triggea o procedimento de captura de janela no distribuidor.
        /// </summary>
        /// <returns>Número de dentes da janela</returns>
        Task<decimal> CapturarJanelaDistribuidor();

        /// <summary>
        /// Obtém o datalogger a partir do último trace de log recebido.
        /// Irá procurar no device pelo datalogger correspondente.
        /// </summary>
        /// <param name="name">Nome o datalogger do tempo real</param>
        Task<DataloggerInjecaoCompleta> GetDataloggerOfTrace(string name);

        /// <summary>
        /// Interrompe a leitura dos traces
        /// </summary>
        bool StopTraceInDatalogger(DataloggerInjecaoCompleta datalogger);

        /// <summary>
        /// Compare with SemVersion precedence, not string order: 7.10.0 ranks above 7.9.0, while as
        /// text it sorts below.
        /// </summary>
        SemVersion VersaoModulo { get; }

        /// <summary>
        /// Nullable, so callers must handle the no-value case before reading the model.
        /// </summary>
        AlmetoDevice? ModeloEquipamento { get; }

        /// <summary>
        /// Held as raw bytes, like the TrocarSenha arguments, while the push-button calls take
        /// string passwords.
        /// </summary>
        byte[] Senha { get; set; }

        void DesativarAlarme();

        /// <summary>
        /// Manda o equipamento fazer uma sinalização nos pinos de saída durante o teste do desligar.
        /// </summary>
        /// <param name="output">Número do pino.</param>
        /// <param name="on">Tempo em que o pino ficará ligado.</param>
        /// <param name="count">Quantidade de pulsos que devem acontecer.</param>
        /// <param name="interval">Intervalo entre um pulso e outro</param>
        /// <param name="offOnStart">Pino deve ficar desligado no começo do teste</param>
        /// <param name="offOnFinish">Pino deve ficar desligado no final do teste</param>
        void OutputTest(byte output, short on, byte count, short interval, bool offOnStart, bool offOnFinish);
        /// <summary>
        /// Ends a test started by OutputTest on the same output number.
        /// </summary>
        void StopOutputTest(byte output);

        /// <summary>
        /// Faz um teste de pullup dos sensores.
        /// </summary>
        Task PullUpTestAsync(IProgress<int> progress);

        Faults Faults { get; }

        void UpdateAvarias();

        void ApagarAvarias();

        void ZerarCalibracaoMAP();

        /// <summary>
        /// Int16 bounds the calibration to -32768 through 32767.
        /// </summary>
        void CalibrarMAP(Int16 calibracao);

        void GravarCalibracaoMAP();

        void ZerarCalibracaoSonda();

        /// <summary>
        /// Also Int16, so -32768 through 32767.
        /// </summary>
        void CalibrarSonda(Int16 calibracao);

        void GravarCalibracaoSonda();

        /// <summary>
        /// Handlers use the AlarmEventHandler signature (sender, AlarmEventArgs).
        /// </summary>
        event AlarmEventHandler AlarmOn;

        /// <summary>
        /// Requires the current password as well as the new one.
        /// </summary>
        Task TrocarSenha(byte[] senhaAtual, byte[] novaSenha);

        Task<ProductInfo> GetProductInfo(IProgress<int> progress);

        /// <summary>
        /// Counterpart of GetProductInfo; both report an int progress.
        /// </summary>
        Task SetProductInfo(ProductInfo info, IProgress<int> progress);

        void SetParameters(Parameters parameters);

        Task SetParametersAsync(Parameters parameters, IProgress<int> progress);

        /// <summary>
        /// Only modeloSonda may be null; id is a plain byte.
        /// </summary>
        Task SetIdToPerifericoCanAsync(byte id, byte? modeloSonda);

        void Ack();

        /// <summary>
        /// Separate from Dispose itself; lets subscribers learn the service is gone.
        /// </summary>
        event EventHandler Disposed;

        Task<PushButton> GetPushButtonAsync(string password);

        Task SetPushButtonAsync(PushButton obj, string senha);

        /// <summary>
        /// Needs the current push-button password, as TrocarSenha needs the current device one.
        /// </summary>
        Task ChangePushButtonPassword(string currentPassword, string newPassword);
    }
}
