using InjecaoCompleta.Graph;
using InjecaoCompleta.Model;
using InjecaoCompleta.Services.DeviceEFI;
using System;
using System.Threading.Tasks;

namespace InjecaoCompleta.Services.File
{
    /// <summary>
    /// Map saves and loads and datalogger loads have a sync and an async form, the async one
    /// reporting int progress; saving a datalogger is sync only. Files hold integer values exactly
    /// as in device memory, so nothing is scaled on save or load. The password variants always take
    /// the password as the last parameter, after progress in the async ones.
    /// </summary>
    public interface IFileService
    {
        /// <summary>
        /// Salva o mapa no caminho informado.
        /// No arquivo, os valores do mapa serão salvos com valores inteiros, 
        /// ou seja, como estão na memória do equipamento.
        /// </summary>
        /// <param name="mapaSfi">Mapa a ser salvo</param>
        /// <param name="filePath">Caminho de destino na máquina</param>
        void Save(SFI mapaSfi, string filePath);

        /// <summary>
        /// Salva o mapa no caminho informado.
        /// No arquivo, os valores do mapa serão salvos com valores inteiros, 
        /// ou seja, como estão na memória do equipamento.
        /// </summary>
        /// <param name="mapaSfi">Mapa a ser salvo</param>
        /// <param name="filePath">Caminho de destino na máquina</param>
        /// <param name="progress">IProgress responsável por mapear o progresso do processo assíncrono</param>
        Task SaveAsync(SFI mapaSfi, string filePath, IProgress<int> progress);

        /// <summary>
        /// Obtém o mapa no caminho passado como parâmetro.
        /// No arquivo, os dados estão guardados com os valores inteiros, 
        /// entao nenhum processamento será realizado antes da leitura do mapa.
        /// </summary>
        /// <param name="filePath">Caminho onde o mapa se encontra</param>
        /// <returns>Mapa encontrado no caminho passado por parâmetro</returns>
        SFI Get(string filePath);

        /// <summary>
        /// Obtém o mapa no caminho passado como parâmetro.
        ///  No arquivo, os dados estão guardados com os valores inteiros, 
        ///  entao nenhum processamento será realizado antes da leitura do mapa.
        /// </summary>
        /// <param name="filePath">Caminho onde o mapa se encontra</param>
        /// <param name="progress">IProgress responsável por mapear o progresso do processo assíncrono</param>
        /// <returns>Mapa encontrado no caminho passado por parâmetro</returns>
        Task<SFI> GetAsync(string filePath, IProgress<int> progress);

        /// <summary>
        /// Salva o mapa no caminho informado.
        /// No arquivo, os valores do datalogger serão salvos com valores inteiros, 
        /// ou seja, como estão na memória do equipamento.
        /// </summary>
        /// <param name="datalogger">Datalogger a ser salvo</param>
        /// <param name="filePath">Caminho de destino na máquina</param>
        void SaveDatalogger(DataloggerInjecaoCompleta datalogger, string filePath);

        /// <summary>
        /// Obtém o datalogger no caminho passado como parâmetro.
        /// No arquivo, os dados estão guardados com os valores inteiros, 
        /// entao nenhum processamento será realizado antes da leitura do datalogger.
        /// </summary>
        /// <param name="filePath">Caminho onde o datalogger se encontra</param>
        /// <returns>Datalogger encontrado no caminho passado por parametro</returns>

        DataloggerInjecaoCompleta GetDatalogger(string filePath);
        /// <summary>
        /// Obtém o datalogger no caminho passado como parâmetro.
        /// No arquivo, os dados estão guardados com os valores inteiros, 
        /// entao nenhum processamento será realizado antes da leitura do datalogger.
        /// </summary>
        /// <param name="filePath">Caminho onde o datalogger se encontra</param>
        /// <param name="progress">IProgress responsável por mapear o progresso do processo assíncrono</param>
        /// <returns>Datalogger encontrado no caminho passado por parametro</returns>
        Task<DataloggerInjecaoCompleta> GetDataloggerAsync(string filePath, IProgress<int> progress);

        /// <summary>
        /// Salva o mapa no caminho informado com senha.
        /// No arquivo, os valores do mapa serão salvos com valores inteiros, 
        /// ou seja, como estão na memória do equipamento.
        /// </summary>
        /// <param name="mapaSfi">Mapa a ser salvo</param>
        /// <param name="filePath">Caminho de destino na máquina</param>
        /// <param name="password">Senha que será setada no mapa </param>
        void SaveWithPassword(SFI mapaSfi, string filePath, string password);

        /// <summary>
        /// Salva o mapa no caminho informado com senha.
        /// No arquivo, os valores do mapa serão salvos com valores inteiros, 
        /// ou seja, como estão na memória do equipamento.
        /// </summary>
        /// <param name="mapaSfi">Mapa a ser salvo</param>
        /// <param name="filePath">Caminho de destino na máquina</param>
        /// <param name="progress">IProgress responsável por mapear o progresso do processo assíncrono</param>
        /// <param name="password">Senha que será setada no mapa </param>
        Task SaveWithPasswordAsync(SFI mapaSfi, string filePath, IProgress<int> progress, string password);

        /// <summary>
        /// Obtém o mapa com senha no caminho passado como parâmetro.
        /// No arquivo, os dados estão guardados com os valores inteiros, 
        /// entao nenhum processamento será realizado antes da leitura do mapa.
        /// </summary>
        /// <param name="filePath">Caminho onde o mapa se encontra</param>
        /// <param name="password">Senha válida para leitura do mapa</param>
        /// <returns>Mapa encontrado no caminho passado por parâmetro</returns>
        SFI GetWithPassword(string filePath, string password);


        /// <summary>
        /// Obtém o mapa com senha no caminho passado como parâmetro.
        ///  No arquivo, os dados estão guardados com os valores inteiros, 
        ///  entao nenhum processamento será realizado antes da leitura do mapa.
        /// </summary>
        /// <param name="filePath">Caminho onde o mapa se encontra</param>
        /// <param name="progress">IProgress responsável por mapear o progresso do processo assíncrono</param>
        /// <param name="password">Senha válida para leitura do mapa</param>
        /// <returns>Mapa encontrado no caminho passado por parâmetro</returns>
        Task<SFI> GetWithPasswordAsync(string filePath, IProgress<int> progress, string password);

       /// <summary>
       /// The string here is a file path; IDeviceEFIService.GetPushButtonAsync takes a password in
       /// the same position.
       /// </summary>
       Task<PushButton> GetPushButtonAsync(string filePath);

        /// <summary>
        /// Push-button data is async only, with no sync form and no progress reporter.
        /// </summary>
        Task SavePushButtonAsync(PushButton obj, string filePath);
    }
}
