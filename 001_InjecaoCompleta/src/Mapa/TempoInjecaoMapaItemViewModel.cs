/*
 * Keeps a map cell's duty-cycle reference rotation in step with the map mode: in simplified-lines
 * mode the cell uses the configured maximum rotation and skips percentage validation, otherwise it
 * uses its own row's rotation and validates. Handlers for the row's Rotacoes, the map's
 * IsSimplificadoLinhas and the current configuration's RotacaoMaxima all call one update method,
 * which also runs at construction and on every configuration swap.
 */
namespace InjecaoCompleta.Mapa
{
  internal class TempoInjecaoMapaItemViewModel<TData, TCarga> : ALMETO.Infrastructure.ViewModels.MapaItemViewModel<TData, TCarga, ALMETO.Core.RPM>
    where TData : ALMETO.Infrastructure.Models.OperableTempoInjecao, new()
    where TCarga : ALMETO.Core.ModelBase, new()
  {
    private readonly ALMETO.Infrastructure.ViewModels.MapaViewModel<TData, TCarga, ALMETO.Core.RPM> _mapa;

    private readonly Almeto.Mvvm.PropertyObserver<ALMETO.Core.RPM> _linhaObserver;
    private readonly Almeto.Mvvm.PropertyObserver<ALMETO.Infrastructure.ViewModels.MapaViewModel<TData, TCarga, ALMETO.Core.RPM>> _mapaObserver;

    public TempoInjecaoMapaItemViewModel(ALMETO.Infrastructure.ViewModels.MapaViewModel<TData, TCarga, ALMETO.Core.RPM> mapa, ALMETO.Core.IMapaItem<TData, TCarga, ALMETO.Core.RPM> mapaItem)
      : base(mapaItem)
    {
      _mapa = mapa;
      // Linha is provided by the base class from mapaItem, so this observer can only be built
      // after the base constructor runs.
      _linhaObserver = new Almeto.Mvvm.PropertyObserver<ALMETO.Core.RPM>(Linha).RegisterHandler(n => n.Rotacoes, OnLinhaChanged);
      _mapaObserver = new Almeto.Mvvm.PropertyObserver<ALMETO.Infrastructure.ViewModels.MapaViewModel<TData, TCarga, ALMETO.Core.RPM>>(mapa)
        .RegisterHandler(n => n.IsSimplificadoLinhas, OnMapaChanged);
      // Runs once up front; before ConfigInjecao is assigned, simplified mode sets a null
      // rotation.
      UpdateRotationForDutyCicle();
    }

    private Model.ConfiguracoesInjecao _configuracoesInjecao;
    public Model.ConfiguracoesInjecao ConfigInjecao
    {
      get => _configuracoesInjecao;
      set => SetAndRaiseIfNecessary(ref _configuracoesInjecao, value, OnConfigInjecaoChanged);
    }
    private Almeto.Mvvm.PropertyObserver<Model.ConfiguracoesInjecao> _configuracoesInjecaoObserver;

    private void OnConfigInjecaoChanged(Model.ConfiguracoesInjecao oldValue, Model.ConfiguracoesInjecao newValue)
    {
      // Drops the handlers on the previous configuration so its RotacaoMaxima changes stop
      // updating this cell.
      _configuracoesInjecaoObserver?.ClearHandlers();
      if (newValue != null)
      {
        _configuracoesInjecaoObserver = new Almeto.Mvvm.PropertyObserver<Model.ConfiguracoesInjecao>(newValue);
        _configuracoesInjecaoObserver.RegisterHandler(n => n.RotacaoMaxima, n => UpdateRotationForDutyCicle());
      }
      UpdateRotationForDutyCicle();
    }

    public void UpdateRotationForDutyCicle()
    {
      if (_mapa.IsSimplificadoLinhas)
      {
        ModelObject.RotationForDutyCicle
          = _configuracoesInjecao?.RotacaoMaxima;
        ModelObject.ValidatePorcentagem = false;
      }
      else
      {
        // Null when the cell has no row.
        ModelObject.RotationForDutyCicle
          = Linha?.Rotacoes;
        ModelObject.ValidatePorcentagem = true;
      }
    }

    private void OnMapaChanged(ALMETO.Infrastructure.ViewModels.MapaViewModel<TData, TCarga, ALMETO.Core.RPM> mapa)
    {
      UpdateRotationForDutyCicle();
    }

    private void OnLinhaChanged(ALMETO.Core.RPM linha)
    {
      UpdateRotationForDutyCicle();
    }
  }
}
