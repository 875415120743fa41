/*
 * The root of the navigation. Groups are added with AddMany, and then Freeze flattens every item
 * of every group, nested ones included, into a list and subscribes to each one. After that,
 * selecting an item makes it CurrentItem. An item that becomes hidden is dropped as CurrentItem,
 * either through its IsVisible notification or through UpdateAvailability.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using ALMETO.Core;
using Almeto.Mvvm;
using Semver;

namespace InjecaoCompleta.NavBarGrp
{
    public class NavBarViewModel : PropertyNotificationObject
    {
        private readonly List<NavBarItemViewModel> _items = new List<NavBarItemViewModel>();
        private NavBarItemViewModel _currentItem;
        private bool _isFrozen;

        public NavBarViewModel()
        {
            Groups = new ObservableCollection<NavBarGrpViewModel>();
        }

        public ObservableCollection<NavBarGrpViewModel> Groups { get; private set; }

        /// <summary>
        /// Empty until Freeze runs; afterwards it lists items in depth-first order, each parent
        /// before its children.
        /// </summary>
        public IEnumerable<NavBarItemViewModel> AllItems
        {
            get { return _items; }
        }

        public NavBarItemViewModel CurrentItem
        {
            get { return _currentItem; }
            set
            {
                var old = _currentItem;
                if (SetAndRaiseIfNecessary(ref _currentItem, value))
                {
                    // Keeps IsSelected in step, so only the current item stays selected. Setting
                    // the new item's IsSelected notifies OnItemPropertyChanged, which assigns the
                    // same item back.
                    if (old != null)
                    {
                        old.IsSelected = false;
                    }
                    if (value != null)
                    {
                        value.IsSelected = true;
                    }
                }
            }
        }

        public void AddMany(IEnumerable<NavBarGrpViewModel> groups)
        {
            // Groups cannot be added once frozen, because Freeze collects items only once.
            if (_isFrozen)
            {
                throw new InvalidOperationException("The navigation is frozen.");
            }
            foreach (var group in groups)
            {
                Groups.Add(group);
            }
        }

        public void Freeze()
        {
            // A second call returns at once, so items are not collected or subscribed twice.
            if (_isFrozen)
            {
                return;
            }
            _isFrozen = true;
            foreach (var group in Groups)
            {
                Collect(group.NavBarItems);
            }
            foreach (var item in _items)
            {
                item.PropertyChanged += OnItemPropertyChanged;
            }
        }

        public void UpdateAvailability(SemVersion versao, AlmetoDevice? device)
        {
            foreach (var group in Groups)
            {
                foreach (var item in group.NavBarItems)
                {
                    item.UpdateAvailability(versao, device);
                }
            }
            // Calling UpdateAvailability on top-level items reaches nested ones by recursion.
            // After that, a current item that is no longer visible is cleared.
            if (CurrentItem != null && !CurrentItem.IsVisible)
            {
                CurrentItem = null;
            }
        }

        private void Collect(IEnumerable<NavBarItemViewModel> items)
        {
            foreach (var item in items)
            {
                _items.Add(item);
                Collect(item.NavBarItems);
            }
        }

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var item = (NavBarItemViewModel)sender;
            // Only a change to selected counts; deselection leaves CurrentItem as it is.
            if (e.PropertyName == nameof(NavBarItemViewModel.IsSelected) && item.IsSelected)
            {
                CurrentItem = item;
            }
            else if (e.PropertyName == nameof(NavBarItemViewModel.IsVisible) && !item.IsVisible && item == CurrentItem)
            {
                CurrentItem = null;
            }
        }
    }
}
