/*
 * The base view model for a navigation entry that can nest child entries. Its visibility combines
 * IsActive, which callers set, and IsAvailable, which only UpdateAvailability sets by checking a
 * device and a module version against this entry's Device, MinVersion and MaxVersion. Both raise
 * IsVisible when they change. The generic subclass adds typed Content and keeps ContentObject in
 * step with it.
 */
using System.Collections.ObjectModel;
using System.Windows.Media;
using ALMETO.Core;
using Almeto.Mvvm;
using Semver;

namespace InjecaoCompleta.NavBarGrp
{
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

        /// <summary>
        /// Null means the entry has no device requirement; only the device constructor sets it.
        /// </summary>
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

        public ObservableCollection<NavBarItemViewModel> NavBarItems { get; private set; }

        /// <summary>
        /// Starts true, so entries count as available before the first UpdateAvailability call.
        /// </summary>
        public bool IsAvailable
        {
            get { return _isAvailable; }
            private set
            {
                // IsVisible has no field of its own, so it is raised here whenever the
                // availability actually changes.
                if (SetAndRaiseIfNecessary(ref _isAvailable, value))
                {
                    RaisePropertyChanged(nameof(IsVisible));
                }
            }
        }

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

        public abstract object ContentObject { get; }

        public void UpdateAvailability(SemVersion versao, AlmetoDevice? device)
        {
            // All three conditions must hold. For the device, when a requirement exists, the given
            // device must be present and compare greater than or equal to it; a null device fails.
            // For the version, a null versao passes both checks. MinVersion is inclusive and
            // MaxVersion exclusive, so with 2.0.0 and 3.0.0, versao 2.5.0 is available and 3.0.0
            // is not.
            var available = (Device == null || (device.HasValue && device.Value >= Device.Value))
                && (versao == null || MinVersion == null || versao >= MinVersion)
                && (versao == null || MaxVersion == null || versao < MaxVersion);
            IsAvailable = available;
            // Children are evaluated with the same arguments, independently of this entry's
            // result, so a child can be available under an unavailable parent.
            foreach (var item in NavBarItems)
            {
                item.UpdateAvailability(versao, device);
            }
        }
    }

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
                // ContentObject reads the same field, so it is raised only when Content actually
                // changes.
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
