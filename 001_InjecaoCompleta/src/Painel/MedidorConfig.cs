/*
 * A list of gauge configuration items with an indexer that looks items up by MedidorConfigTarget.
 * Each item is a plain bag of settings without change notification.
 */
using Almeto.Wpf.Graph;
using System.Collections.ObjectModel;
using System.Linq;

namespace InjecaoCompleta.Painel
{
    public class MedidorConfig : ObservableCollection<MedidorConfigItem>
    {
        public MedidorConfigItem this[MedidorConfigTarget target]
        {
            // A linear scan that returns the first item with that target, or null when none
            // matches.
            get { return this.FirstOrDefault(n => n.Target == target); }
        }
    }

    public class MedidorConfigItem
    {
        public MedidorConfigTarget Target { get; set; }

        public MedidorType MedidorType { get; set; }

        public CanMedidorCalibracao PerifericoCan { get; set; }

        public CanMedidorCalibracao PerifericoSerial { get; set; }

        public ChannelSource ChannelSource { get; set; }

        public MedidorEntrada Entrada { get; set; }

        public string Format { get; set; }
    }
}
