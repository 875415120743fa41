/*
 * Groups ignition firing sequences by cylinder count: each item pairs a NumeroCilindros value with
 * an observable list of Cilindro arrays.
 */
using ALMETO.Core;
using System.Collections.ObjectModel;

namespace InjecaoCompleta.Settings
{
    public class SequenciaIgnicaoRepository : ObservableCollection<SequenciaIgnicaoRepositoryItem>
    {
    }

    public class SequenciaIgnicaoRepositoryItem
    {
        public int NumeroCilindros { get; set; }

        public ObservableCollection<Cilindro[]> Sequencias { get; set; }
    }
}
