/*
 * A navigation group whose icon, label and background are fixed at construction and which holds a
 * list of item view models. The group watches its items. Adding or removing items, or any item
 * raising IsVisible, makes it re-raise its own IsVisible, which is true while at least one direct
 * item is visible.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Media;
using Almeto.Mvvm;

namespace InjecaoCompleta.NavBarGrp
{
    public class NavBarGrpViewModel : PropertyNotificationObject
    {
        private bool _isExpanded = true;

        public NavBarGrpViewModel(string icon, string label, Color background)
        {
            Icon = icon;
            Label = label;
            Background = background;
            NavBarItems = new ObservableCollection<NavBarItemViewModel>();
            NavBarItems.CollectionChanged += OnNavBarItemsChanged;
        }

        public string Icon { get; private set; }

        public string Label { get; private set; }

        public Color Background { get; private set; }

        public ObservableCollection<NavBarItemViewModel> NavBarItems { get; private set; }

        public bool IsVisible
        {
            // An empty group, or one whose items are all hidden, reports false. Only direct items
            // count, not their nested NavBarItems.
            get { return NavBarItems.Any(n => n.IsVisible); }
        }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set { SetAndRaiseIfNecessary(ref _isExpanded, value); }
        }

        private void OnNavBarItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Detaches from removed items first, so a removed item no longer triggers this group's
            // IsVisible.
            if (e.OldItems != null)
            {
                foreach (NavBarItemViewModel item in e.OldItems)
                {
                    item.PropertyChanged -= OnItemPropertyChanged;
                }
            }
            if (e.NewItems != null)
            {
                foreach (NavBarItemViewModel item in e.NewItems)
                {
                    item.PropertyChanged += OnItemPropertyChanged;
                }
            }
            // Raised on every collection change, since adding a visible item or removing the last
            // one can change the result.
            RaisePropertyChanged(nameof(IsVisible));
        }

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(NavBarItemViewModel.IsVisible))
            {
                RaisePropertyChanged(nameof(IsVisible));
            }
        }
    }
}
