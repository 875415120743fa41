/*
 * Builds the view models of sonda maps by MAP or TPS load. MapaSondaMapModel mirrors the map's two
 * maximum corrections as plain ushort properties and re-raises their changes under its own names.
 * The generic base adds two option lists, one switching the map between simplified and complete
 * lines and one choosing which load the sonda sensor uses, and keeps each list refreshed by a
 * property observer when its source changes by any other path.
 */
using System.ComponentModel;
using ALMETO.Core;
using ALMETO.Infrastructure.Models;
using Almeto.Mvvm;
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.Mapa
{
    public static class MapaSondaViewModelBase
    {
        /// <summary>The maximum corrections (mbar) of a sonda map, as the view edits them.</summary>
        public class MapaSondaMapModel : PropertyNotificationObject
        {
            /// <summary>
            /// Limits repeated from CorrecaoMaximaSonda as constants of this model; they follow
            /// CorrecaoMaximaSonda since they are defined from it.
            /// </summary>
            public const int MaximoCorrecaoMaxima = CorrecaoMaximaSonda.MaximoValor;
            public const int MinimoCorrecaoMaxima = CorrecaoMaximaSonda.MinimoValor;

            private readonly CorrecaoMaximaSonda _correcaoMaxima;
            private readonly CorrecaoMaximaSonda _correcaoMaximaRetira;

            public MapaSondaMapModel(CorrecaoMaximaSonda correcaoMaxima, CorrecaoMaximaSonda correcaoMaximaRetira)
            {
                _correcaoMaxima = correcaoMaxima;
                _correcaoMaximaRetira = correcaoMaximaRetira;
                // Each subscription captures this model, so the correction objects keep it
                // reachable for as long as they live.
                Observe(_correcaoMaxima, "CorrecaoMaxima");
                Observe(_correcaoMaximaRetira, "CorrecaoMaximaRetira");
            }

            public ushort CorrecaoMaxima
            {
                get { return _correcaoMaxima.Valor; }
                // The setter writes straight to the model object; the change notification comes
                // back through Observe, not from here.
                set { _correcaoMaxima.Valor = value; }
            }

            public ushort CorrecaoMaximaRetira
            {
                get { return _correcaoMaximaRetira.Valor; }
                set { _correcaoMaximaRetira.Valor = value; }
            }

            private void Observe(INotifyPropertyChanged correcao, string propertyName)
            {
                // Any property change of the correction, whatever its name, is raised as a change
                // of the one name given, so a change to the first correction always appears as
                // CorrecaoMaxima.
                correcao.PropertyChanged += (s, e) => RaisePropertyChanged(propertyName);
            }
        }
    }

    /// <summary>
    /// Abstract base of a sonda map by load TCarga, used through the MAP and TPS subclasses below.
    /// </summary>
    public abstract class MapaSondaViewModelBase<TCarga> : MapaLinhasRPMViewModel<OperableSonda, TCarga>
        where TCarga : ModelBase, IOperable
    {
        /// <summary>
        /// Both observers are held in fields, so they stay referenced for as long as this view
        /// model.
        /// </summary>
        private readonly PropertyObserver<SensorSonda> _sensorSondaObserver;
        private readonly PropertyObserver<MapaSondaViewModelBase<TCarga>> _selfObserver;

        protected MapaSondaViewModelBase(MapaSonda<TCarga> mapa)
            : base(mapa)
        {
            MapaSondaModel = new MapaSondaViewModelBase.MapaSondaMapModel(mapa.CorrecaoMaxima, mapa.CorrecaoMaximaRetira);
            // Keeps no value of its own: the getter reads Simplificado when IsSimplificadoLinhas
            // is true, and choosing Completo sets IsSimplificadoLinhas to false.
            TipoMapaOptions = new EnumOptions<TipoMapa>(
                new[] { TipoMapa.Simplificado, TipoMapa.Completo },
                () => IsSimplificadoLinhas ? TipoMapa.Simplificado : TipoMapa.Completo,
                n => IsSimplificadoLinhas = n == TipoMapa.Simplificado);
            // The load choice reads and writes SensorSonda.CargaMapa directly, offering only TPS
            // and MAP.
            CargaMapaOptions = new EnumOptions<TipoCarga>(
                new[] { TipoCarga.TPS, TipoCarga.MAP }, () => mapa.SensorSonda.CargaMapa, n => mapa.SensorSonda.CargaMapa = n);

            // Refreshing on every IsSimplificadoLinhas change lets the shown choice follow changes
            // not made through TipoMapaOptions.
            _selfObserver = new PropertyObserver<MapaSondaViewModelBase<TCarga>>(this)
                .RegisterHandler(n => n.IsSimplificadoLinhas, n => TipoMapaOptions.Refresh());
            // Likewise, a CargaMapa change made elsewhere on the sensor refreshes the load choice.
            _sensorSondaObserver = new PropertyObserver<SensorSonda>(mapa.SensorSonda)
                .RegisterHandler(n => n.CargaMapa, n => CargaMapaOptions.Refresh());
        }

        public MapaSondaViewModelBase.MapaSondaMapModel MapaSondaModel { get; private set; }

        public EnumOptions<TipoMapa> TipoMapaOptions { get; private set; }

        public EnumOptions<TipoCarga> CargaMapaOptions { get; private set; }
    }

    /// <summary>
    /// Sonda map by MAP load, built from a MapaSonda&lt;MAP&gt;.
    /// </summary>
    public class MapaSondaMAPViewModel : MapaSondaViewModelBase<MAP>
    {
        public MapaSondaMAPViewModel(MapaSonda<MAP> mapa)
            : base(mapa)
        {
        }
    }

    /// <summary>
    /// Sonda map by TPS load, built from a MapaSonda&lt;TPS&gt;.
    /// </summary>
    public class MapaSondaTPSViewModel : MapaSondaViewModelBase<TPS>
    {
        public MapaSondaTPSViewModel(MapaSonda<TPS> mapa)
            : base(mapa)
        {
        }
    }
}
