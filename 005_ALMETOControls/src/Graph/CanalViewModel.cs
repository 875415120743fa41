/*
 * Holds one channel model for a view; it is fixed at construction.
 */
namespace Almeto.Wpf.Graph
{
    public class CanalViewModel
    {
        public CanalViewModel(ICanal canalModel)
        {
            CanalModel = canalModel;
        }

        public ICanal CanalModel { get; private set; }
    }
}
