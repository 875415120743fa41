/*
 * Analog channel whose raw decoding depends on the module version: old ushort samples use
 * SumDivCanal(0, 100), new short samples use DivCanal(100).
 */
using Almeto.Wpf.Graph;
using Semver;

namespace InjecaoCompleta.Graph.Canais
{
    public class CanalAnalogico : OldNewCanal<ushort, short, double>
    {
        public CanalAnalogico(SemVersion versaoModulo) : base(versaoModulo, () => new SumDivCanal(0, 100), () => new DivCanal(100))
        {
        }
    }
}
