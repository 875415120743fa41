/*
 * Sorts a CollectionViewSource's view by each item's string form, optionally passed through
 * Converter first. On attach it watches the source's View property and sorts right away; each new
 * ListCollectionView gets a fresh Comparer holding the current Converter.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Interactivity;
using System.Windows.Data;
using System.Windows;

namespace Almeto.Mvvm.Behaviors
{
	public class EnumSortDescriptionByNameBehavior : Behavior<CollectionViewSource>
	{
		/// <summary>
		/// Read only when a view changes, so setting it later leaves the current view's order as
		/// is.
		/// </summary>
		public IValueConverter Converter { get; set; }

		class Comparer : IComparer
		{
			public IValueConverter Converter { get; set; }

			public int Compare(
				object x,
				object y)
			{
				if (Converter != null)
				{
					x = Converter.Convert(x, typeof(string), null, CultureInfo.CurrentUICulture);
					y = Converter.Convert(y, typeof(string), null, CultureInfo.CurrentUICulture);
				}

				string leftName = x.ToString();
				string rightName = y.ToString();
				// Compares using the current culture; a null item or null converter result makes
				// ToString throw.
				return leftName.CompareTo(rightName);
			}
		}

		DependencyPropertyDescriptor _viewPropertyDescriptor;

		protected override void OnAttached()
		{
			base.OnAttached();

			_viewPropertyDescriptor = DependencyPropertyDescriptor.FromProperty(CollectionViewSource.ViewProperty, typeof(CollectionViewSource));
			_viewPropertyDescriptor.AddValueChanged(this.AssociatedObject, OnViewChanged);
			// Sorts a view that already exists, since no change event fires for it.
			OnViewChanged(this.AssociatedObject, EventArgs.Empty);
			
		}

		private void OnViewChanged(object sender, EventArgs e)
		{
			ListCollectionView view = this.AssociatedObject.View as ListCollectionView;

			// Cannot cast deferred collection as list collection view.
			if (view == null)
			{
				return;
			}

			view.CustomSort = new Comparer { Converter = Converter };
		}

		protected override void OnDetaching()
		{
			base.OnDetaching();

			// Removing the same handler from the same object undoes the subscription.
			_viewPropertyDescriptor.RemoveValueChanged(this.AssociatedObject, OnViewChanged);
		}
	}
}
