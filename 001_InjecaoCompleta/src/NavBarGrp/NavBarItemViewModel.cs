using System.Collections.ObjectModel;
using System.Windows.Media;
using ALMETO.Core;
using Almeto.Mvvm;
using Semver;

namespace InjecaoCompleta.NavBarGrp
{
    /// <summary>
    /// An entry of the tuning screen's navigation: its label and header colour, the entries under it, and its
    /// content. It is available only for the modules whose version lies in [MinVersion, MaxVersion) and, when it
    /// names a Device, only for that module and the more complete ones (AlmetoDevice goes from the simplest module to
    /// the most complete, as the options' existence conditions read it); the screen may also set it inactive
    /// (IsActive) for the map's settings. It is visible when both hold.
    /// </summary>
    public abstract class NavBarItemViewModel : PropertyNotificationObject
    {
        private string _label;
        private Color _headerBackground;
        private SemVersion _minVersion;
        private SemVersion _maxVersion;
        private bool _isAvailable = true;
        private bool _isActive = true;
        private bool _isSelected;
        private bool _isExpanded;

        protected NavBarItemViewModel()
        {
            NavBarItems = new ObservableCollection<NavBarItemViewModel>();
        }

        protected NavBarItemViewModel(AlmetoDevice device)
            : this()
        {
            Device = device;
        }

        /// <summary>The simplest module for which the entry is available; null: every module.</summary>
        public AlmetoDevice? Device { get; private set; }

        public string Label
        {
            get { return _label; }
            set { SetAndRaiseIfNecessary(ref _label, value); }
        }

        public Color HeaderBackground
        {
            get { return _headerBackground; }
            set { SetAndRaiseIfNecessary(ref _headerBackground, value); }
        }

        /// <summary>Lowest module version that has the entry; null: no lower bound.</summary>
        public SemVersion MinVersion
        {
            get { return _minVersion; }
            set { SetAndRaiseIfNecessary(ref _minVersion, value); }
        }

        /// <summary>First module version that no longer has the entry; null: no upper bound.</summary>
        public SemVersion MaxVersion
        {
            get { return _maxVersion; }
            set { SetAndRaiseIfNecessary(ref _maxVersion, value); }
        }

        /// <summary>The entries shown under this one.</summary>
        public ObservableCollection<NavBarItemViewModel> NavBarItems { get; private set; }

        /// <summary>The module of the map has the entry (version and device).</summary>
        public bool IsAvailable
        {
            get { return _isAvailable; }
            private set
            {
                if (SetAndRaiseIfNecessary(ref _isAvailable, value))
                {
                    RaisePropertyChanged(nameof(IsVisible));
                }
            }
        }

        /// <summary>The map's settings use the entry (e.g. an output configured for its function).</summary>
        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                if (SetAndRaiseIfNecessary(ref _isActive, value))
                {
                    RaisePropertyChanged(nameof(IsVisible));
                }
            }
        }

        public bool IsVisible
        {
            get { return _isAvailable && _isActive; }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { SetAndRaiseIfNecessary(ref _isSelected, value); }
        }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set { SetAndRaiseIfNecessary(ref _isExpanded, value); }
        }

        /// <summary>What the screen shows for the entry; null while no map is loaded.</summary>
        public abstract object ContentObject { get; }

        /// <summary>Sets IsAvailable for a module of version versao (null: unknown, every version) and model device.</summary>
        public void UpdateAvailability(SemVersion versao, AlmetoDevice? device)
        {
            var available = (Device == null || (device.HasValue && device.Value >= Device.Value))
                && (versao == null || MinVersion == null || versao >= MinVersion)
                && (versao == null || MaxVersion == null || versao < MaxVersion);
            IsAvailable = available;
            foreach (var item in NavBarItems)
            {
                item.UpdateAvailability(versao, device);
            }
        }
    }

    /// <summary>A navigation entry whose content is a T (a screen's view model).</summary>
    public class NavBarItemViewModel<T> : NavBarItemViewModel
    {
        private T _content;

        public NavBarItemViewModel()
        {
        }

        public NavBarItemViewModel(AlmetoDevice device)
            : base(device)
        {
        }

        public T Content
        {
            get { return _content; }
            set
            {
                if (SetAndRaiseIfNecessary(ref _content, value))
                {
                    RaisePropertyChanged(nameof(ContentObject));
                }
            }
        }

        public override object ContentObject
        {
            get { return _content; }
        }
    }
}
