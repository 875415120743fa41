using ALMETO.Core;
using System.Collections.ObjectModel;

namespace InjecaoCompleta.Settings
{
    // The usual firing orders, by number of cylinders.
    public class SequenciaIgnicaoRepository : ObservableCollection<SequenciaIgnicaoRepositoryItem>
    {
    }

    public class SequenciaIgnicaoRepositoryItem
    {
        public int NumeroCilindros { get; set; }

        public ObservableCollection<Cilindro[]> Sequencias { get; set; }
    }
}
