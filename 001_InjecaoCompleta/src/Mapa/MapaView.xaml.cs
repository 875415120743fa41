/*
 * Code-behind of the map control, exposing dependency properties that hosts can set or bind:
 * painting mode, the tooltip visibility of selected charts, a breakpoint point marker and the
 * extra columns shown beside the map.
 */
using System.Windows;
using System.Windows.Controls;

namespace InjecaoCompleta.Mapa
{
    public partial class MapaView : UserControl
    {
        /// <summary>
        /// No metadata, so this defaults to false and BreakpointPointMarker to null.
        /// </summary>
        public static readonly DependencyProperty PaintingModeSelectedProperty = DependencyProperty.Register(
            "PaintingModeSelected", typeof(bool), typeof(MapaView));

        /// <summary>
        /// Visible unless a host sets otherwise.
        /// </summary>
        public static readonly DependencyProperty SelectedChartsTooltipVisibilityProperty = DependencyProperty.Register(
            "SelectedChartsTooltipVisibility", typeof(Visibility), typeof(MapaView), new PropertyMetadata(Visibility.Visible));

        public static readonly DependencyProperty BreakpointPointMarkerProperty = DependencyProperty.Register(
            "BreakpointPointMarker", typeof(object), typeof(MapaView));

        /// <summary>
        /// No default value is registered; the constructor gives each instance its own collection.
        /// </summary>
        public static readonly DependencyProperty ColumnControlsProperty = DependencyProperty.Register(
            "ColumnControls", typeof(FreezableCollection<MapaColumnContentViewModel>), typeof(MapaView));

        public MapaView()
        {
            // Set before InitializeComponent so that XAML adding columns finds the collection
            // already there; a default given in the metadata would be a single instance shared by
            // every MapaView.
            SetValue(ColumnControlsProperty, new FreezableCollection<MapaColumnContentViewModel>());
            InitializeComponent();
        }

        public bool PaintingModeSelected
        {
            get { return (bool)GetValue(PaintingModeSelectedProperty); }
            set { SetValue(PaintingModeSelectedProperty, value); }
        }

        public Visibility SelectedChartsTooltipVisibility
        {
            get { return (Visibility)GetValue(SelectedChartsTooltipVisibilityProperty); }
            set { SetValue(SelectedChartsTooltipVisibilityProperty, value); }
        }

        public object BreakpointPointMarker
        {
            get { return GetValue(BreakpointPointMarkerProperty); }
            set { SetValue(BreakpointPointMarkerProperty, value); }
        }

        /// <summary>
        /// Read-only to callers: columns are added to this collection rather than by replacing it.
        /// </summary>
        public FreezableCollection<MapaColumnContentViewModel> ColumnControls
        {
            get { return (FreezableCollection<MapaColumnContentViewModel>)GetValue(ColumnControlsProperty); }
        }
    }
}
