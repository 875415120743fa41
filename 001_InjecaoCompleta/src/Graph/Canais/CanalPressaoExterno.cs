/*
 * External pressure channel that picks old or new raw decoding by module version. It then passes
 * every converted value through the pressure setting's GetPressure.
 */
using Almeto.Wpf.Graph;
using Semver;

namespace InjecaoCompleta.Graph.Canais
{
    public class CanalPressaoExterno : OldNewCanal<ushort, short, double>
    {
        public CanalPressaoExterno(SemVersion versaoModulo):base(versaoModulo, () => new SumDivCanal(0, 10), () => new DivCanal(100))
        {
        }

        protected override double CoerceValor(double valor)
        {
            return (double)Settings.InjecaoCompletaSettings.Default.GetPressure((decimal)valor, 1);
        }
    }
}
