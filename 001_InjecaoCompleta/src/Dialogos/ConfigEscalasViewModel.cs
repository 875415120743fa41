/*
 * Holds four axis lists: rotation, TPS, MAP and temperature. The caller passes them in and the
 * same list references are kept, so edits through the view change the caller's lists.
 */
using System.Collections.Generic;
using ALMETO.Core;
using Almeto.Mvvm;

namespace InjecaoCompleta.ConfigEscalas
{
    public class ConfigEscalasViewModel : PropertyNotificationObject
    {
        public ConfigEscalasViewModel(IList<RPM> rotacoes, IList<TPS> tps, IList<MAP> map, IList<Temperatura> temperaturas)
        {
            Rotacoes = rotacoes;
            Tps = tps;
            Map = map;
            Temperaturas = temperaturas;
        }

        public IList<RPM> Rotacoes { get; private set; }

        public IList<TPS> Tps { get; private set; }

        public IList<MAP> Map { get; private set; }

        public IList<Temperatura> Temperaturas { get; private set; }
    }
}
