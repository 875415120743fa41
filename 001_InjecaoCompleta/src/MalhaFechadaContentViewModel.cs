/*
 * Wraps the two probe maps of the closed-loop panel so that only one shows at a time, chosen by
 * the probe's load type. The constructor stores the probe view model, wraps each map in a
 * VisibleItem, and then builds two property bridges. The first bridge drives the MAP map's
 * visibility. The second bridge follows the first one.
 */
using InjecaoCompleta.Mapa;
using InjecaoCompleta.Model;
using InjecaoCompleta.Sensores;
using Almeto.Mvvm;

namespace InjecaoCompleta
{
    public class MalhaFechadaContentViewModel : PropertyNotificationObject
    {
        #region Constructors and Destructors

        public MalhaFechadaContentViewModel(SensorSondaViewModel sensorSonda, MapaSondaMAPViewModel mapaSondaMap, MapaSondaTPSViewModel mapaSondaTps)
        {
            SensorSonda = sensorSonda;
            MapaSondaMap = new VisibleItem<MapaSondaMAPViewModel>() { Content = mapaSondaMap };
            MapaSondaTps = new VisibleItem<MapaSondaTPSViewModel>() { Content = mapaSondaTps };

            // IsVisible of the MAP map follows whether the probe model's CargaMapa equals
            // TipoCarga.MAP.
            _mapaSondaMapVisibleBridge =
                PropertyBridgeFactory.CreatePropertyBridge<MalhaFechadaContentViewModel, bool>(
                    this,
                    () => MapaSondaMap.IsVisible,
                    () => SensorSonda.ModelObject.CargaMapa == TipoCarga.MAP,
                    true);

            // The TPS map's visibility is the negation of the MAP map's, so the two always show
            // opposite states.
            _mapaSondaTpsVisibleBridge =
                PropertyBridgeFactory.CreatePropertyBridge<MalhaFechadaContentViewModel, bool>(
                    this,
                    () => MapaSondaTps.IsVisible,
                    () => !MapaSondaMap.IsVisible,
                    true);
        }
        #endregion
        #region Public Properties

        public SensorSondaViewModel SensorSonda { get; }

        public VisibleItem<MapaSondaMAPViewModel> MapaSondaMap { get; }

        public VisibleItem<MapaSondaTPSViewModel> MapaSondaTps { get; }

        #endregion

        #region Private Fields

        /// <summary>
        /// The bridges are kept in fields so they live as long as this view model.
        /// </summary>
        private readonly PropertyBridge _mapaSondaMapVisibleBridge;
        private readonly PropertyBridge _mapaSondaTpsVisibleBridge;

        #endregion
    }
}
