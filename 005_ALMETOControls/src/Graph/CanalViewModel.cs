namespace Almeto.Wpf.Graph
{
    // A channel as the datalogger view shows it.
    public class CanalViewModel
    {
        public CanalViewModel(ICanal canalModel)
        {
            CanalModel = canalModel;
        }

        public ICanal CanalModel { get; private set; }
    }
}
