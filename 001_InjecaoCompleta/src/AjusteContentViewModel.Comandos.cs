/*
 * Handles the map and module commands of the tuning view: opening and saving map files (optionally
 * with a password), receiving, sending and switching maps on the connected module, live tuning
 * with its timers and its recovery after a dropped connection, the calibration dialogs and the
 * reset-to-default actions. Commands pair a Can… guard with an action, and RefreshCommands
 * re-evaluates the guards. Most module calls go through Executar or ExecutarAsync, which turn an
 * exception into an error message. _mapaChanged tracks unsaved edits: property-change tracking,
 * live-tuning requests and conversion set it, and loading, saving and sending clear it.
 * _mapaModulo carries the chosen module slot from ReceberMapa and EnviarMapa to their completion
 * handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using ALMETO.Core;
using ALMETO.Infrastructure.InteractionRequests;
using InjecaoCompleta.CalibracaoTps;
using InjecaoCompleta.ConfigEscalas;
using InjecaoCompleta.Model;
using InjecaoCompleta.Resources.Strings;
using InjecaoCompleta.Services.DeviceEFI;
using InjecaoCompleta.Services.File;
using InjecaoCompleta.Settings;
using UIInteractionService.Interfaces;

namespace InjecaoCompleta
{
    public partial class AjusteContentViewModel
    {
        /// <summary>
        /// How long each history entry stays listed; it is passed to every ActionHistory.Add call
        /// in this file.
        /// </summary>
        private static readonly TimeSpan DuracaoHistorico = TimeSpan.FromSeconds(10);

        /// <summary>
        /// Objects already subscribed to PropertyChanged. They are compared by reference, so two
        /// equal-valued objects in the map are tracked separately, and an object reached twice or
        /// through a cycle is subscribed only once.
        /// </summary>
        private readonly HashSet<object> _acompanhados = new HashSet<object>(new ReferenceComparer());
        /// <summary>
        /// Slot chosen by ReceberMapa or EnviarMapa, kept so OnReceberMapa and OnEnviarMapa, which
        /// run after the asynchronous call, know which slot was used. It is null when the user
        /// cancelled the slot choice.
        /// </summary>
        private byte? _mapaModulo;
        /// <summary>
        /// Guards the Tick subscription, so that turning live tuning on again does not add another
        /// RefreshCommands handler each time.
        /// </summary>
        private bool _isDispatcherTimerSubscribed;

        /// <summary>
        /// Read from the factory on every use, so it follows the current connection and can become
        /// null between two reads.
        /// </summary>
        private static IDeviceEFIService DeviceEFIService
        {
            get { return DeviceEFIServiceFactory.Instance.DeviceEFIService; }
        }

        /// <summary>
        /// The connection is judged only by whether the factory holds a service.
        /// </summary>
        private static bool IsConectado
        {
            get { return DeviceEFIService != null; }
        }

        #region Mapa (arquivos)

        private bool CanNovoMapa()
        {
            return true;
        }

        /// <summary>
        /// Returns false if the user declines to discard unsaved changes or declines to go on while
        /// live tuning is active. When neither condition holds, it returns true without asking
        /// anything.
        /// </summary>
        private bool VerifyUpdateMapaAndTempoReal()
        {
            if (_mapaChanged
                && !_uiService.ShowQuestion(AjusteContentStrings.MapaAlteradoDlgTitle, AjusteContentStrings.MapaAlteradoDlgMsg))
            {
                return false;
            }
            return !IsTempoRealAtivo
                || _uiService.ShowQuestion(AjusteContentStrings.TempoRealDlgTitle, AjusteContentStrings.TempoRealNovoMapaDlgMsg);
        }

        /// <summary>
        /// Runs the confirmation, then the file dialog if no path was given. Any cancel returns
        /// null, which OnAbrirMapa treats as nothing to load.
        /// </summary>
        private async Task<SFI> AbrirMapa(string filePath, IProgress<int> progress)
        {
            if (!VerifyUpdateMapaAndTempoReal())
            {
                return null;
            }
            filePath = filePath ?? _uiService.ShowOpenFileDialog(AjusteContentStrings.FiltroMapas);
            if (filePath == null)
            {
                return null;
            }
            // Kept aside rather than assigned to FilePath, so FilePath changes only when
            // OnAbrirMapa accepts the loaded map.
            _openingFilePath = filePath;
            var fileService = FileServiceFactory.Instance.FileService;
            // A file without a password extension loads directly. The password remembered from an
            // earlier file is dropped so that a later save does not reuse it.
            if (!IsArquivoComSenha(filePath))
            {
                _senhaArquivo = null;
                return await fileService.GetAsync(filePath, progress);
            }

            _incorrectPassword = false;
            // Keeps prompting until the password opens the file or the user cancels. After a wrong
            // password the prompt reopens with _incorrectPassword set, so the dialog knows the
            // previous try failed.
            while (true)
            {
                var request = new PasswordRequestViewModel(filePath, _incorrectPassword);
                PasswordRequestInteractionRequest.Raise(request);
                if (request.Result != ConfirmationPopupWindowNotication.ResultOptions.OnConfirm)
                {
                    return null;
                }
                try
                {
                    var sfi = await fileService.GetWithPasswordAsync(filePath, progress, request.Senha);
                    // Remembered so that Salvar can write back to a password file without asking
                    // again.
                    _senhaArquivo = request.Senha;
                    _incorrectPassword = false;
                    return sfi;
                }
                catch (SenhaIncorretaException)
                {
                    _incorrectPassword = true;
                }
            }
        }

        private void OnAbrirMapa(SFI sfi)
        {
            if (sfi == null)
            {
                return;
            }
            var device = DeviceEFIService;
            var convertido = false;
            // Offers conversion only when the module reports both version and model, live tuning
            // is off, and the file differs in version or model. For example, a file at one version
            // opened while a module at another is connected asks first, and on yes the map is
            // converted before it is loaded.
            if (device != null && device.VersaoModulo != null && device.ModeloEquipamento.HasValue && !IsTempoRealAtivo
                && (sfi.VersaoModulo != device.VersaoModulo || sfi.Modulo != device.ModeloEquipamento.Value)
                && _uiService.ShowQuestion(AjusteContentStrings.ConverterMapaDlgTitle,
                    string.Format(AjusteContentStrings.ConverterMapaDlgMsg, sfi.VersaoModulo, sfi.Modulo, device.VersaoModulo, device.ModeloEquipamento.Value)))
            {
                CoerceMap(sfi, device.VersaoModulo, device.ModeloEquipamento.Value);
                convertido = true;
            }
            FilePath = _openingFilePath;
            // The map now comes from a file, so no module slot is recorded as its source.
            MapaLido = null;
            CarregarMapa(sfi);
            // Assigned after CarregarMapa, which clears the flag, so that a converted map still
            // counts as unsaved.
            _mapaChanged = convertido;
        }

        private void OnAbrirMapaError(Exception error)
        {
            _uiService.ShowMessage(AjusteContentStrings.AbrirMapaErroDlgTitle, error.Message, MessageIcon.Error);
        }

        private bool CanSave()
        {
            return MapaSFI != null;
        }

        private async Task Save(IProgress<int> progress)
        {
            // With no path, or when the current file is an SFI file (which is only read), the user
            // must pick a new target.
            if (FilePath == null || IsArquivoSfi(FilePath))
            {
                await SaveAs(progress);
                return;
            }
            await Salvar(FilePath, progress);
        }

        private bool CanSaveAs()
        {
            return MapaSFI != null;
        }

        private async Task SaveAs(IProgress<int> progress)
        {
            var nome = string.IsNullOrWhiteSpace(MapaSFI.Nome) ? AjusteContentStrings.NomeMapaPadrao : MapaSFI.Nome.Trim();
            // The suggested name is the current file's name with the extension matching its
            // password kind. With no file, it is the trimmed map name (or the default name when
            // blank) plus the no-password extension; for example, " Turbo " becomes "Turbo" plus
            // that extension.
            var filePath = _uiService.ShowSaveFileDialog(AjusteContentStrings.FiltroSalvarMapas,
                FilePath != null ? Path.GetFileNameWithoutExtension(FilePath) + (IsArquivoComSenha(FilePath) ? MapaCompletoSenhaFileExtension : MapaCompletoSemSenhaFileExtension)
                    : nome + MapaCompletoSemSenhaFileExtension);
            if (filePath == null)
            {
                return;
            }
            if (IsArquivoComSenha(filePath))
            {
                var request = new PasswordRequestViewModel(filePath, false);
                PasswordRequestInteractionRequest.Raise(request);
                // Saving to a password file needs a non-empty password; a cancel or an empty entry
                // stops before anything is written.
                if (request.Result != ConfirmationPopupWindowNotication.ResultOptions.OnConfirm || string.IsNullOrEmpty(request.Senha))
                {
                    return;
                }
                _senhaArquivo = request.Senha;
            }
            await Salvar(filePath, progress);
            // Updated only after Salvar completes. If the save throws, FilePath keeps the old
            // path.
            FilePath = filePath;
        }

        /// <summary>
        /// Picks the password save from the target's extension, using the password from the last
        /// open or SaveAs. The unsaved flag is cleared only after the write returns.
        /// </summary>
        private async Task Salvar(string filePath, IProgress<int> progress)
        {
            var fileService = FileServiceFactory.Instance.FileService;
            if (IsArquivoComSenha(filePath))
            {
                await fileService.SaveWithPasswordAsync(MapaSFI, filePath, progress, _senhaArquivo);
            }
            else
            {
                await fileService.SaveAsync(MapaSFI, filePath, progress);
            }
            _mapaChanged = false;
            ActionHistory.Add(new ActionHistoryItem(string.Format(AjusteContentStrings.MapaSalvo, filePath)), DuracaoHistorico);
        }

        private void OnSaveFinish()
        {
        }

        private void OnSaveError(Exception error)
        {
            _uiService.ShowMessage(AjusteContentStrings.SalvarMapaErroDlgTitle, error.Message, MessageIcon.Error);
        }

        private static bool IsArquivoComSenha(string filePath)
        {
            // The extension check ignores case, and both password extensions (full map and SFI)
            // count.
            var extensao = Path.GetExtension(filePath);
            return string.Equals(extensao, MapaCompletoSenhaFileExtension, StringComparison.OrdinalIgnoreCase)
                || string.Equals(extensao, MapaSfiCompletoSenhaFileExtension, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>SFI map files (.mac, .pmac) are only read: the map is saved as .ms8 or .pms8.</summary>
        private static bool IsArquivoSfi(string filePath)
        {
            var extensao = Path.GetExtension(filePath);
            return string.Equals(extensao, MapaSfiCompletoSemSenhaFileExtension, StringComparison.OrdinalIgnoreCase)
                || string.Equals(extensao, MapaSfiCompletoSenhaFileExtension, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Enabled only when a map is loaded, live tuning is off, the module reports version and
        /// model, and the map differs in either one. This is the same test OnAbrirMapa makes before
        /// offering conversion.
        /// </summary>
        private bool CanUpdateMap()
        {
            var device = DeviceEFIService;
            return MapaSFI != null && device != null && !IsTempoRealAtivo && device.VersaoModulo != null && device.ModeloEquipamento.HasValue
                && (MapaSFI.VersaoModulo != device.VersaoModulo || MapaSFI.Modulo != device.ModeloEquipamento.Value);
        }

        /// <summary>
        /// Precondition, checked by CanUpdateMap: a connected device that reports both its version
        /// and its model.
        /// </summary>
        private void CoverterMap()
        {
            var device = DeviceEFIService;
            var versao = device.VersaoModulo;
            var modulo = device.ModeloEquipamento.Value;
            CoerceMap(MapaSFI, versao, modulo);
            UpdateMapaEfi(MapaSFI);
            _mapaChanged = true;
            // This history entry is kept in _timedConvertMapItem, unlike the other history
            // messages here.
            _timedConvertMapItem = ActionHistory.Add(
                new ActionHistoryItem(string.Format(AjusteContentStrings.MapaConvertido, versao, modulo)), DuracaoHistorico);
        }

        /// <summary>
        /// Error verification is switched off while the map is applied, and the finally block
        /// restores it even if UpdateMapaEfi throws. The unsaved flag is cleared last, so any
        /// change notice raised while loading is discarded.
        /// </summary>
        private void CarregarMapa(SFI sfi)
        {
            VerifyForErrors = false;
            try
            {
                UpdateMapaEfi(sfi);
            }
            finally
            {
                VerifyForErrors = true;
            }
            _mapaChanged = false;
        }

        /// <summary>
        /// Walks an object graph and subscribes OnMapaPropertyChanged on each reachable reference
        /// object: the items of enumerables and, for ModelBase objects, their public non-indexed
        /// reference-typed properties. Null, strings and value types end the walk.
        /// </summary>
        private void AcompanharAlteracoes(object objeto)
        {
            // Add returns false for an object already seen, which ends the recursion on repeats
            // and cycles.
            if (objeto == null || objeto is string || objeto.GetType().IsValueType || !_acompanhados.Add(objeto))
            {
                return;
            }
            var notifier = objeto as INotifyPropertyChanged;
            if (notifier != null)
            {
                notifier.PropertyChanged += OnMapaPropertyChanged;
            }
            var lista = objeto as IEnumerable;
            if (lista != null)
            {
                foreach (var item in lista)
                {
                    AcompanharAlteracoes(item);
                }
            }
            // Properties are walked only for ModelBase types; other objects contribute only their
            // items, if they are enumerable.
            if (!(objeto is ModelBase))
            {
                return;
            }
            foreach (var property in objeto.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.GetIndexParameters().Length == 0 && !property.PropertyType.IsValueType && property.PropertyType != typeof(string))
                {
                    AcompanharAlteracoes(property.GetValue(objeto));
                }
            }
        }

        /// <summary>
        /// A notice from the loaded map itself or from any tracked object marks the map as unsaved.
        /// </summary>
        private void OnMapaPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (ReferenceEquals(sender, MapaSFI) || _acompanhados.Contains(sender))
            {
                _mapaChanged = true;
            }
        }

        /// <summary>Compares objects by reference (the map's values compare by value and change).</summary>
        private class ReferenceComparer : IEqualityComparer<object>
        {
            public new bool Equals(object x, object y)
            {
                return ReferenceEquals(x, y);
            }

            public int GetHashCode(object obj)
            {
                return RuntimeHelpers.GetHashCode(obj);
            }
        }

        #endregion

        #region Módulo

        /// <summary>
        /// A given slot is used as it is. Otherwise the dialog starts at the last slot read or, if
        /// there is none, at the module's active map, raised to at least 1; for example, with
        /// MapaLido null and MapaAtivo 0 the dialog starts at 1. A cancel returns null.
        /// </summary>
        private byte? EscolherMapaModulo(byte? mapa)
        {
            if (mapa.HasValue)
            {
                return mapa;
            }
            var selecao = new SelecaoMapaViewModel((byte)Math.Max(1, MapaLido ?? DeviceEFIService.MapaAtivo));
            SelecaoMapaInteractionRequest.Raise(selecao);
            return selecao.Result == ConfirmationPopupWindowNotication.ResultOptions.OnConfirm ? selecao.Mapa : (byte?)null;
        }

        private bool CanReceberMapa(byte? mapa)
        {
            // The requested slot plays no part in this test.
            return IsConectado && !IsTempoRealAtivo;
        }

        private async Task<SFI> ReceberMapa(byte? mapa, IProgress<int> progress)
        {
            if (!VerifyUpdateMapaAndTempoReal())
            {
                return null;
            }
            // Stored in the field because OnReceberMapa needs the slot after the await.
            _mapaModulo = EscolherMapaModulo(mapa);
            if (_mapaModulo == null)
            {
                return null;
            }
            return await DeviceEFIService.GetMapaEFIAsync(_mapaModulo.Value, progress);
        }

        private void OnReceberMapa(SFI sfi)
        {
            if (sfi == null)
            {
                return;
            }
            // The map now comes from the module, so FilePath is cleared and MapaLido records the
            // slot; a later Save therefore goes through SaveAs.
            FilePath = null;
            MapaLido = _mapaModulo;
            CarregarMapa(sfi);
            ActionHistory.Add(new ActionHistoryItem(string.Format(AjusteContentStrings.MapaRecebido, _mapaModulo)), DuracaoHistorico);
        }

        private void OnReceberMapaError(Exception error)
        {
            _uiService.ShowMessage(AjusteContentStrings.ReceberMapaErroDlgTitle, error.Message, MessageIcon.Error);
        }

        private bool CanEnviarMapa(byte? mapa)
        {
            return IsConectado && MapaSFI != null && !IsTempoRealAtivo;
        }

        /// <summary>
        /// No unsaved-changes question is asked here; only the slot choice can stop the send.
        /// </summary>
        private async Task EnviarMapa(byte? mapa, IProgress<int> progress)
        {
            _mapaModulo = EscolherMapaModulo(mapa);
            if (_mapaModulo == null)
            {
                return;
            }
            await DeviceEFIService.SetMapaEFIAsync(MapaSFI, _mapaModulo.Value, progress);
        }

        /// <summary>
        /// Runs after the send. If the slot choice was cancelled, _mapaModulo is null and nothing
        /// is recorded. Otherwise the slot becomes MapaLido and the map counts as saved.
        /// </summary>
        private void OnEnviarMapa()
        {
            if (_mapaModulo == null)
            {
                return;
            }
            MapaLido = _mapaModulo;
            _mapaChanged = false;
            ActionHistory.Add(new ActionHistoryItem(string.Format(AjusteContentStrings.MapaEnviado, _mapaModulo)), DuracaoHistorico);
        }

        private void OnEnviarMapaError(Exception error)
        {
            _uiService.ShowMessage(AjusteContentStrings.EnviarMapaErroDlgTitle, error.Message, MessageIcon.Error);
        }

        private bool CanTrocarMapaAtivo(byte? mapa)
        {
            return IsConectado && !IsTempoRealAtivo;
        }

        private void TrocarMapaAtivo(byte? mapa)
        {
            var escolhido = EscolherMapaModulo(mapa);
            if (escolhido == null)
            {
                return;
            }
            // Executar shows any module error and returns false, so the history entry is added
            // only when the switch succeeds.
            if (Executar(() => DeviceEFIService.TrocarMapaAtivo(escolhido.Value)))
            {
                ActionHistory.Add(new ActionHistoryItem(string.Format(AjusteContentStrings.MapaAtivoTrocado, escolhido)), DuracaoHistorico);
            }
        }

        private bool CanAtivarTempoReal(bool? ativar)
        {
            // Stays enabled while live tuning is on, so it can be turned off even after the
            // connection or the map is gone.
            return IsTempoRealAtivo || (IsConectado && MapaSFI != null);
        }

        private void AtivarTempoReal(bool? ativar)
        {
            // Null toggles the current state, while true or false force it, as OnServiceAvailable
            // does with true.
            if (ativar ?? !IsTempoRealAtivo)
            {
                if (!Executar(() => DeviceEFIService.AtivarTempoReal(MapaSFI, TempoRealRequest)))
                {
                    // On failure the property is raised again so that a toggle bound to it returns
                    // to its off state.
                    RaisePropertyChanged(() => IsTempoRealAtivo);
                    RefreshCommands();
                    return;
                }
                IsTempoRealAtivo = true;
                // A 1-second timer checks for a lost service in OnTempoRealTimerElapsed, and the
                // dispatcher timer refreshes the command states every 500 ms while live tuning
                // runs.
                _tempoRealTimer = new System.Timers.Timer(1000) { AutoReset = true };
                _tempoRealTimer.Elapsed += OnTempoRealTimerElapsed;
                _tempoRealTimer.Start();
                if (!_isDispatcherTimerSubscribed)
                {
                    _dispatcherTimer.Tick += (s, e) => RefreshCommands();
                    _isDispatcherTimerSubscribed = true;
                }
                _dispatcherTimer.Interval = TimeSpan.FromMilliseconds(500);
                _dispatcherTimer.Start();
            }
            else
            {
                // After a dropped connection the device can already be gone; in that case only the
                // local state is ended.
                var device = DeviceEFIService;
                if (device != null)
                {
                    Executar(device.DesativarTempoReal);
                }
                EncerrarTempoReal();
            }
            RaisePropertyChanged(() => IsTempoRealAtivo);
            RefreshCommands();
        }

        /// <summary>
        /// Ends live tuning locally: clears the flag, stops and disposes the polling timer, and
        /// stops the refresh timer. Both the user's stop and QuedaConexao use it.
        /// </summary>
        private void EncerrarTempoReal()
        {
            IsTempoRealAtivo = false;
            if (_tempoRealTimer != null)
            {
                _tempoRealTimer.Stop();
                _tempoRealTimer.Dispose();
                _tempoRealTimer = null;
            }
            _dispatcherTimer.Stop();
            if (_calibrandoPonto)
            {
                _calibrandoPonto = false;
            }
        }

        /// <summary>
        /// Callback handed to the module for each live change. It marks the map as unsaved and,
        /// while _isCopyingMapaEfi is set, answers Delayed instead of Granted.
        /// </summary>
        private TempoRealRequestResponse TempoRealRequest(string campo, object valor)
        {
            _mapaChanged = true;
            return _isCopyingMapaEfi ? TempoRealRequestResponse.Delayed : TempoRealRequestResponse.Granted;
        }

        /// <summary>
        /// Runs on a timer thread, so the drop is handled on the dispatcher thread.
        /// IsTempoRealAtivo is checked again there, because live tuning may have ended in the
        /// meantime.
        /// </summary>
        private void OnTempoRealTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (DeviceEFIService == null)
            {
                _dispatcherTimer.Dispatcher.BeginInvoke(new Action(() =>
                {
                    if (IsTempoRealAtivo)
                    {
                        QuedaConexao();
                    }
                }));
            }
        }

        private bool CanSalvarAlteracoesTempoReal()
        {
            return IsTempoRealAtivo;
        }

        private void SalvarAlteracoesTempoReal()
        {
            // Saves to the slot currently active on the module, and that slot then becomes
            // MapaLido.
            var mapa = (byte)DeviceEFIService.MapaAtivo;
            if (Executar(() => DeviceEFIService.SalvarAlteracoesTempoReal(mapa)))
            {
                MapaLido = mapa;
                ActionHistory.Add(new ActionHistoryItem(string.Format(AjusteContentStrings.AlteracoesTempoRealSalvas, mapa)), DuracaoHistorico);
            }
        }

        private bool CanSendDelayedTempoRealRequests()
        {
            return IsTempoRealAtivo && IsConectado && DeviceEFIService.HasDelayedTempoRealRequests();
        }

        private void SendDelayedTempoRealRequests()
        {
            Executar(DeviceEFIService.SendDelayedTempoRealRequests);
        }

        private bool CanCalibrarPedal()
        {
            return IsTempoRealAtivo;
        }

        private void CalibrarPedal()
        {
            CalibrarTpsInteractionRequest.Raise(new CalibracaoTpsViewModel(MapaSFI.CalibracoesBorboleta, DeviceEFIService));
        }

        private bool CanCalibrarPonto()
        {
            return IsTempoRealAtivo && !_calibrandoPonto;
        }

        private void CalibrarPonto()
        {
            // Locks the ignition timing before the dialog opens. The finally block unlocks it only
            // if the same service instance is still current, so a service that reconnected in
            // between does not receive the unlock.
            var device = DeviceEFIService;
            if (!Executar(() => device.TravarPonto(true)))
            {
                return;
            }
            _calibrandoPonto = true;
            try
            {
                CalibrarPontoInteractionRequest.Raise(new CalibracaoPonto.CalibracaoPontoViewModel(MapaSFI.ConfiguracoesIgnicao));
            }
            finally
            {
                _calibrandoPonto = false;
                if (DeviceEFIService == device)
                {
                    Executar(() => device.TravarPonto(false));
                }
            }
        }

        private bool CanCalibrarBorboleta()
        {
            return IsTempoRealAtivo;
        }

        private void CalibrarBorboleta()
        {
            CalibrarBorboletaInteraciontRequest.Raise(new CalibracaoBorboleta.CalibracaoBorboletaViewModel(MapaSFI.CalibracoesBorboleta, DeviceEFIService));
        }

        private bool CanCalibrarMap()
        {
            return IsTempoRealAtivo;
        }

        private void CalibrarMap()
        {
            CalibrarMapInteractionRequest.Raise(new CalibracaoMap.CalibracaoMapViewModel(DeviceEFIService));
        }

        private bool CanCalibrarSonda()
        {
            return IsTempoRealAtivo;
        }

        private void CalibrarSonda()
        {
            CalibrarSondaInteractionRequest.Raise(new CalibracaoSonda.CalibracaoSondaViewModel(DeviceEFIService));
        }

        private bool CanCalibrarEntrada(FuncaoEntradaSetupViewModel entrada)
        {
            return entrada != null && IsTempoRealAtivo;
        }

        private void CalibrarEntrada(FuncaoEntradaSetupViewModel entrada)
        {
            CalibrarEntradaInteractionRequest.Raise(new CalibracaoEntrada.CalibracaoEntradaViewModel(entrada.ModelObject));
            entrada.RefreshTable();
        }

        private bool CanMotorPassoAvancar()
        {
            return IsTempoRealAtivo && MapaSFI.ControleMarchaLenta.MotorPassoModoFuncionamento != ModoFuncionamentoMotorPasso.SolenoideLenta;
        }

        private async void MotorPassoAvancar()
        {
            await ExecutarAsync(DeviceEFIService.MotorPassoAvancarAsync);
        }

        private bool CanMotorPassoRetroceder()
        {
            return CanMotorPassoAvancar();
        }

        private async void MotorPassoRetroceder()
        {
            await ExecutarAsync(DeviceEFIService.MotorPassoRetrocedeAsync);
        }

        private bool CanToDefault()
        {
            return IsConectado && !IsTempoRealAtivo;
        }

        /// <summary>
        /// Returns false when the user declines, so OnToDefaultFinish logs only a reset that was
        /// actually done.
        /// </summary>
        private async Task<bool> ToDefault(IProgress<int> progress)
        {
            if (!_uiService.ShowQuestion(AjusteContentStrings.ToDefaultDlgTitle, AjusteContentStrings.ToDefaultDlgMsg))
            {
                return false;
            }
            await DeviceEFIService.ToDefaultAsync();
            return true;
        }

        private void OnToDefaultFinish(bool feito)
        {
            if (feito)
            {
                ActionHistory.Add(new ActionHistoryItem(AjusteContentStrings.ToDefaultConcluido), DuracaoHistorico);
            }
        }

        private void OnToDefaultError(Exception error)
        {
            _uiService.ShowMessage(AjusteContentStrings.ToDefaultDlgTitle, error.Message, MessageIcon.Error);
        }

        private bool CanParametersToDefault()
        {
            return IsConectado && !IsTempoRealAtivo;
        }

        private async Task<bool> ParametersToDefault(IProgress<int> progress)
        {
            if (!_uiService.ShowQuestion(AjusteContentStrings.ParametersToDefaultDlgTitle, AjusteContentStrings.ParametersToDefaultDlgMsg))
            {
                return false;
            }
            await DeviceEFIService.ParametersToDefaultAsync();
            return true;
        }

        private void OnParametersToDefaultProgress(int progress)
        {
        }

        private void OnParametersToDefaultFinish(bool feito)
        {
            if (feito)
            {
                ActionHistory.Add(new ActionHistoryItem(AjusteContentStrings.ParametersToDefaultConcluido), DuracaoHistorico);
            }
        }

        private void OnParametersToDefaultError(Exception error)
        {
            _uiService.ShowMessage(AjusteContentStrings.ParametersToDefaultDlgTitle, error.Message, MessageIcon.Error);
        }

        private bool CanPegarTabelasCorrecaoSonda()
        {
            return IsConectado && MapaSFI != null;
        }

        /// <summary>
        /// The row scale from the TPS probe map and the load scales of both probe maps go to the
        /// module. The tables are assigned inside the lambda so that Executar can report an error
        /// and return false before they are used.
        /// </summary>
        private void PegarTabelasCorrecaoSonda()
        {
            var rotacoes = Linhas(MapaSFI.MapaSondaTPS);
            var tps = Cargas(MapaSFI.MapaSondaTPS);
            var map = Cargas(MapaSFI.MapaSondaMAP);
            Tuple<IMapa<ALMETO.Infrastructure.Models.OperableCorrecaoDecimal, TPS, RPM>, IMapa<ALMETO.Infrastructure.Models.OperableCorrecaoDecimal, MAP, RPM>> tabelas = null;
            if (!Executar(() => tabelas = DeviceEFIService.GetTabelaCorrecaoSonda(rotacoes, tps, map)))
            {
                return;
            }
            _tabelaCorrecaoSondaViewModel = new TabelaCorrecaoSonda.TabelaCorrecaoSondaViewModel(tabelas.Item1, tabelas.Item2, DeviceEFIService);
            PegarTabelasCorrecaoSondaInteractionRequest.Raise(_tabelaCorrecaoSondaViewModel);
        }

        private bool CanCanConfig()
        {
            return IsConectado;
        }

        private void CanConfig()
        {
            CanConfigInteracionRequest.Raise(new CanConfig.CanConfigViewModel(DeviceEFIService));
        }

        /// <summary>
        /// Marshalled to the dispatcher because service events may arrive on another thread. Any
        /// pending 10-second drop check is cancelled. If the drop was flagged as possible noise,
        /// live tuning is turned back on when a map is loaded and live tuning is off.
        /// </summary>
        private void OnServiceAvailable(object sender, EventArgs e)
        {
            _dispatcherTimer.Dispatcher.BeginInvoke(new Action(() =>
            {
                _connectionVerificationCancellationTokenSource?.Cancel();
                bool reativar;
                // Read and cleared under the lock, so this handler and the delayed continuation in
                // QuedaConexao cannot both act on the same drop.
                lock (_quedaPorRuidoLock)
                {
                    reativar = _quedaPorRuido;
                    _quedaPorRuido = false;
                }
                if (reativar && MapaSFI != null && !IsTempoRealAtivo)
                {
                    AtivarTempoReal(true);
                }
                RefreshCommands();
            }));
        }

        private void OnServiceUnavailable(object sender, EventArgs e)
        {
            // Any live session is ended through QuedaConexao, and the commands are re-evaluated
            // for the lost connection either way.
            _dispatcherTimer.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (IsTempoRealAtivo)
                {
                    QuedaConexao();
                }
                RefreshCommands();
            }));
        }

        /// <summary>
        /// The connection dropped during live tuning (often noise on the cable): the live tuning stops and starts again
        /// by itself if the module comes back within a few seconds; otherwise the user is told.
        /// </summary>
        private void QuedaConexao()
        {
            // Ends live tuning, flags the drop as possibly noise and starts a fresh 10-second
            // check, cancelling any earlier one.
            EncerrarTempoReal();
            lock (_quedaPorRuidoLock)
            {
                _quedaPorRuido = true;
            }
            _connectionVerificationCancellationTokenSource?.Cancel();
            var cancellation = _connectionVerificationCancellationTokenSource = new CancellationTokenSource();
            // The continuation runs only if the delay ran to completion, that is, if the service
            // did not return and cancel it. It runs on the synchronization context captured here,
            // which is the dispatcher's, since both callers invoke this method through the
            // dispatcher.
            Task.Delay(TimeSpan.FromSeconds(10), cancellation.Token).ContinueWith(n =>
            {
                lock (_quedaPorRuidoLock)
                {
                    _quedaPorRuido = false;
                }
                _uiService.ShowMessage(AjusteContentStrings.TempoRealDlgTitle, AjusteContentStrings.ConexaoPerdidaDlgMsg, MessageIcon.Error);
                RefreshCommands();
            }, CancellationToken.None, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.FromCurrentSynchronizationContext());
            RefreshCommands();
        }

        /// <summary>
        /// Wraps a synchronous module call: any exception becomes an error message and the method
        /// returns false, so callers can branch on success.
        /// </summary>
        private bool Executar(Action acao)
        {
            try
            {
                acao();
                return true;
            }
            catch (Exception e)
            {
                _uiService.ShowMessage(AjusteContentStrings.ModuloErroDlgTitle, e.Message, MessageIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Asynchronous counterpart of Executar, without a success result; errors are shown the
        /// same way.
        /// </summary>
        private async Task ExecutarAsync(Func<Task> acao)
        {
            try
            {
                await acao();
            }
            catch (Exception e)
            {
                _uiService.ShowMessage(AjusteContentStrings.ModuloErroDlgTitle, e.Message, MessageIcon.Error);
            }
        }

        #endregion

        #region Ferramentas

        private bool CanConfigurarEscalas(object conteudo)
        {
            return MapaSFI != null;
        }

        private void ConfigurarEscalas(object conteudo)
        {
            // The dialog receives the load scales of the RPM, TPS and MAP injection corrections
            // and of the engine-temperature injection map.
            ConfigurarEscalasInteractionRequest.Raise(new ConfigEscalasViewModel(
                Cargas(MapaSFI.CorrecaoInjecaoRPM), Cargas(MapaSFI.CorrecaoInjecaoTPS), Cargas(MapaSFI.CorrecaoInjecaoMAP),
                Cargas(MapaSFI.MapaInjecaoTemperaturaMotor)));
        }

        private bool CanInvertMapLines(bool? inverter)
        {
            return true;
        }

        private Task InvertMapLines(bool? inverter, IProgress<int> progress)
        {
            var settings = InjecaoCompletaSettings.Default;
            // Null toggles the setting and a value forces it. The setting is saved at once, and
            // the method completes synchronously.
            settings.InvertedMapLines = inverter ?? !settings.InvertedMapLines;
            settings.Save();
            return Task.FromResult(0);
        }

        private void OnInvertMapLinesProgress(int progress)
        {
        }

        private void OnInvertMapLinesFinish()
        {
        }

        private void OnInvertMapLinesError(Exception error)
        {
            _uiService.ShowMessage(AjusteContentStrings.ErroDlgTitle, error.Message, MessageIcon.Error);
        }

        private void CommandManagerRequerySuggested(object sender, EventArgs e)
        {
            RefreshCommands();
        }

        /// <summary>
        /// Re-evaluates every command's guard. It is called from the command manager, from the 500
        /// ms dispatcher timer during live tuning, and after state changes in this file.
        /// </summary>
        private void RefreshCommands()
        {
            ReceberMapaCommand.CallRaiseCanExecuteChanged();
            EnviarMapaCommand.CallRaiseCanExecuteChanged();
            AtivarTempoRealCommand.RaiseCanExecuteChanged();
            SalvarAlteracoesTempoRealCommand.RaiseCanExecuteChanged();
            SendDelayedTempoRealRequestsCommand.RaiseCanExecuteChanged();
            CalibrarPedalCommand.RaiseCanExecuteChanged();
            CalibrarPontoCommand.RaiseCanExecuteChanged();
            CalibrarBorboletaCommand.RaiseCanExecuteChanged();
            ToDefaultCommand.CallRaiseCanExecuteChanged();
            PegarTabelasCorrecaoSondaCommand.RaiseCanExecuteChanged();
            ConfigurarEscalasCommand.RaiseCanExecuteChanged();
            AutomapeamentoCommand.CallRaiseCanExecuteChanged();
            CanConfigCommand.RaiseCanExecuteChanged();
            MotorPassoAvancarCommand.RaiseCanExecuteChanged();
            MotorPassoRetrocederCommand.RaiseCanExecuteChanged();
            TrocarMapaAtivoCommand.RaiseCanExecuteChanged();
            CalibrarEntradaCommand.CallRaiseCanExecuteChanged();
            InvertMapLinesCommand.CallRaiseCanExecuteChanged();
            ParametersToDefaultCommand.CallRaiseCanExecuteChanged();
            CalibrarMapCommand.RaiseCanExecuteChanged();
            CalibrarSondaCommand.RaiseCanExecuteChanged();
            NovoMapaCommand.CallRaiseCanExecuteChanged();
            AbrirMapaCommand.CallRaiseCanExecuteChanged();
            SaveCommand.CallRaiseCanExecuteChanged();
            SaveAsCommand.CallRaiseCanExecuteChanged();
            UpdateMapCommand.RaiseCanExecuteChanged();
            if (FuncoesEntradas.Content != null)
            {
                // The calibrate command of each input function is refreshed too, but only when it
                // is this DelegateCommand type.
                foreach (var entrada in FuncoesEntradas.Content.FuncoesEntrada)
                {
                    (entrada.CalibrarCommand as Almeto.Mvvm.DelegateCommand)?.CallRaiseCanExecuteChanged();
                }
            }
        }

        #endregion
    }
}
