/*
 * Auto-mapping runs while real-time mode is on: at each interval it moves the injection-time cell
 * at the current operating point toward the probe target. One command both starts and stops it.
 * Automapeamento cancels a running session, or raises a configuration request and, on
 * confirmation, starts ExecutarAutomapeamento with a new token source. The field
 * _automapeamentoCancellationTokenSource marks a running session.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ALMETO.Core;
using ALMETO.Infrastructure.InteractionRequests;
using ALMETO.Infrastructure.Models;
using InjecaoCompleta.Resources.Strings;
using UIInteractionService.Interfaces;

namespace InjecaoCompleta
{
    public partial class AjusteContentViewModel
    {
        private bool CanAutomapeamento()
        {
            // The command stays executable while a session runs, even after real-time mode ends,
            // so the user can still stop it.
            return IsTempoRealAtivo || _automapeamentoCancellationTokenSource != null;
        }

        private Task Automapeamento(IProgress<int> progress)
        {
            if (_automapeamentoCancellationTokenSource != null)
            {
                _automapeamentoCancellationTokenSource.Cancel();
                _automapeamentoCancellationTokenSource = null;
                // Every path returns an already completed task; the loop itself runs detached as
                // an async void.
                return Task.FromResult(0);
            }
            _automapeamentoViewModel = _automapeamentoViewModel ?? new AutomapeamentoViewModel();
            // Result is preset to OnCancel, so unless the dialog sets OnConfirm, no session
            // starts.
            _automapeamentoViewModel.Result = ConfirmationPopupWindowNotication.ResultOptions.OnCancel;
            AutomapeamentoInteractionRequest.Raise(_automapeamentoViewModel);
            if (_automapeamentoViewModel.Result != ConfirmationPopupWindowNotication.ResultOptions.OnConfirm)
            {
                return Task.FromResult(0);
            }
            _automapeamentoCancellationTokenSource = new CancellationTokenSource();
            ExecutarAutomapeamento(_automapeamentoViewModel, _automapeamentoCancellationTokenSource);
            return Task.FromResult(0);
        }

        private async void ExecutarAutomapeamento(AutomapeamentoViewModel configuracao, CancellationTokenSource cancellation)
        {
            var correcoes = 0;
            try
            {
                while (!cancellation.IsCancellationRequested && IsTempoRealAtivo)
                {
                    // Cancelling makes Delay throw OperationCanceledException, which is swallowed
                    // below. The loop also ends quietly once real-time mode turns off.
                    await Task.Delay(configuracao.Intervalo, cancellation.Token);
                    if (CorrigirCelulaAutomapeamento(configuracao.CorrecaoMaxima))
                    {
                        correcoes++;
                    }
                }
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception e)
            {
                OnAutomapeamentoError(e);
            }
            finally
            {
                // The field is cleared only if it still belongs to this run, so a newer session
                // started after a cancel keeps its own source.
                if (_automapeamentoCancellationTokenSource == cancellation)
                {
                    _automapeamentoCancellationTokenSource = null;
                }
                RefreshCommands();
            }
            // Runs after cancellation and after errors alike, logging how many cells were
            // corrected.
            ActionHistory.Add(new ActionHistoryItem(string.Format(AjusteContentStrings.AutomapeamentoConcluido, correcoes)), DuracaoHistorico);
        }

        private bool CorrigirCelulaAutomapeamento(decimal correcaoMaxima)
        {
            var medidores = DeviceEFIService?.Medidores;
            if (medidores == null || medidores.Sonda <= 0 || medidores.Rotacao <= 0)
            {
                return false;
            }
            OperableTempoInjecao celula;
            decimal alvo;
            if (_isTps)
            {
                // Only the first injection map of the active load type is corrected; its target
                // comes from the matching probe map.
                celula = Celula(MapaSFI.MapaInjecaoTPSCollection[0], medidores.Rotacao, medidores.Tps);
                alvo = Celula(MapaSFI.MapaSondaTPS, medidores.Rotacao, medidores.Tps).Value;
            }
            else
            {
                celula = Celula(MapaSFI.MapaInjecaoMAPCollection[0], medidores.Rotacao, medidores.Map);
                alvo = Celula(MapaSFI.MapaSondaMAP, medidores.Rotacao, medidores.Map).Value;
            }
            if (alvo <= 0 || medidores.Sonda == alvo)
            {
                return false;
            }
            var limite = correcaoMaxima / 100M;
            // The probe/target ratio is clamped to 1 ± correcaoMaxima%. For example, with 10 the
            // band is 0.9 to 1.1. Sonda 14 and alvo 13 give 1.0769, so 5.00 becomes 5.38; Sonda 15
            // gives 1.1538, clamped to 1.1, so 5.00 becomes 5.50.
            var fator = Math.Max(1 - limite, Math.Min(1 + limite, medidores.Sonda / alvo));
            celula.Tempo = Math.Round(celula.Tempo * fator, 2);
            return true;
        }

        private static TData Celula<TData, TCarga>(IMapa<TData, TCarga, RPM> mapa, decimal rotacao, decimal carga)
            where TCarga : IOperable
        {
            // Finds the row with the nearest RPM, then the column with the nearest load in that
            // row. Ties go to the earlier entry because OrderBy is stable.
            var linha = mapa.AsGenericEnumerable().OrderBy(n => Math.Abs(n.Linha.Rotacoes - rotacao)).First();
            return linha.AsGenericEnumerable().OrderBy(n => Math.Abs(n.Carga.Value - carga)).First().Data;
        }

        private void OnAutomapeamentoFinished()
        {
            RefreshCommands();
        }

        private void OnAutomapeamentoError(Exception error)
        {
            _uiService.ShowMessage(AjusteContentStrings.AutomapeamentoDlgTitle, error.Message, MessageIcon.Error);
        }
    }
}
