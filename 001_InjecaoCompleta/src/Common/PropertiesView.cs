/*
 * Builds an editing form at run time by reflecting over the public readable properties of whatever
 * object is in DataContext. Build lays out a two-column grid with a label and an editor per
 * property, and CreateEditor picks the editor from the property type. Complex properties and
 * collection items get a nested PropertiesView one Nivel deeper, stopping at MaximoNivel. Any
 * DataContext or Nivel change rebuilds the content. ModelObject properties are flattened into the
 * same grid. A simple property paired by name with a list property becomes a combo box fed from
 * that list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using ALMETO.Core;
using ALMETO.Infrastructure.InteractionRequests;

namespace InjecaoCompleta.Common
{
    public class PropertiesView : ContentControl
    {
        /// <summary>
        /// Depth at which nesting stops; at this level and deeper, object and collection properties
        /// get no editor.
        /// </summary>
        private const int MaximoNivel = 4;

        /// <summary>
        /// Changing Nivel calls Build, as does any DataContext change, so a nested view configured
        /// with both may build twice.
        /// </summary>
        public static readonly DependencyProperty NivelProperty = DependencyProperty.Register(
            "Nivel", typeof(int), typeof(PropertiesView), new PropertyMetadata(0, (d, e) => ((PropertiesView)d).Build()));

        public PropertiesView()
        {
            DataContextChanged += (s, e) => Build();
        }

        public int Nivel
        {
            get { return (int)GetValue(NivelProperty); }
            set { SetValue(NivelProperty, value); }
        }

        private void Build()
        {
            var source = DataContext;
            // A null DataContext clears the view, and a simple value such as a number or string is
            // shown as plain text instead of a grid.
            if (source == null || IsSimple(source.GetType()))
            {
                Content = source == null ? null : new TextBlock { Text = source.ToString() };
                return;
            }

            // The top level uses a margin of 8; deeper levels indent by 16 so nesting is visible.
            var grid = new Grid { Margin = new Thickness(Nivel == 0 ? 8 : 16, 2, 2, 2) };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            AddRows(grid, source);
            // Only the top level is wrapped in a ScrollViewer; nested grids grow inside it.
            Content = Nivel == 0 ? (object)new ScrollViewer { Content = grid, VerticalScrollBarVisibility = ScrollBarVisibility.Auto } : grid;
        }

        private void AddRows(Grid grid, object source)
        {
            // Indexers, unreadable properties and members rejected by IsShown never get a row.
            var properties = source.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(n => n.GetIndexParameters().Length == 0 && n.CanRead && IsShown(n))
                .ToList();
            // Maps each property to its options list, or null; for example, a simple property Modo
            // pairs with an enumerable Modos, and Choice pairs with Options.
            var opcoes = properties.ToDictionary(n => n, n => OpcoesDe(n, properties));
            // Properties that serve as another property's options list are skipped below so they
            // get no row of their own.
            var fontes = new HashSet<PropertyInfo>(opcoes.Values.Where(n => n != null));
            foreach (var property in properties)
            {
                // The wrapped model's properties go into this same grid, so a view model and its
                // model read as one list; a null model adds nothing.
                if (property.Name == "ModelObject" && !IsSimple(property.PropertyType))
                {
                    var model = property.GetValue(source);
                    if (model != null)
                    {
                        AddRows(grid, model);
                    }
                    continue;
                }
                if (fontes.Contains(property))
                {
                    continue;
                }
                var editor = CreateEditor(source, property, opcoes[property]);
                if (editor == null)
                {
                    continue;
                }
                // Each accepted property takes the next free row, so skipped properties leave no
                // gaps.
                var row = grid.RowDefinitions.Count;
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                var label = new TextBlock { Text = property.Name, Margin = new Thickness(2, 4, 8, 2), VerticalAlignment = VerticalAlignment.Top };
                Grid.SetRow(label, row);
                Grid.SetRow(editor, row);
                Grid.SetColumn(editor, 1);
                grid.Children.Add(label);
                grid.Children.Add(editor);
            }
        }

        /// <summary>
        /// Returns null when the property should get no row. The checks run in order, so a command
        /// wins over bool and bool wins over enum.
        /// </summary>
        private FrameworkElement CreateEditor(object source, PropertyInfo property, PropertyInfo options)
        {
            var type = property.PropertyType;
            // GetSetMethod without arguments finds only a public setter, so a private setter makes
            // the binding OneWay and the editor disabled or read-only.
            var writable = property.CanWrite && property.GetSetMethod() != null;
            var binding = new Binding(property.Name)
            {
                Source = source,
                Mode = writable ? BindingMode.TwoWay : BindingMode.OneWay,
                ValidatesOnNotifyDataErrors = true
            };
            var margin = new Thickness(2);

            if (typeof(ICommand).IsAssignableFrom(type))
            {
                var button = new Button { Content = property.Name, Margin = margin, HorizontalAlignment = HorizontalAlignment.Left, Padding = new Thickness(8, 2, 8, 2) };
                button.SetBinding(ButtonBase.CommandProperty, binding);
                return button;
            }
            // Nullable types are unwrapped, so bool? and nullable enums get the same editors as
            // their base types.
            var underlying = Nullable.GetUnderlyingType(type) ?? type;
            if (underlying == typeof(bool))
            {
                var check = new CheckBox { Margin = margin, IsEnabled = writable, VerticalAlignment = VerticalAlignment.Center };
                check.SetBinding(ToggleButton.IsCheckedProperty, binding);
                return check;
            }
            // A found options list replaces the enum's full value list, and a non-enum simple
            // property with options also gets a combo box.
            if (underlying.IsEnum || options != null)
            {
                var combo = new ComboBox { Margin = margin, IsEnabled = writable, MinWidth = 160, HorizontalAlignment = HorizontalAlignment.Left };
                if (options != null)
                {
                    combo.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(options.Name) { Source = source });
                }
                else
                {
                    combo.ItemsSource = Enum.GetValues(underlying);
                }
                combo.SetBinding(Selector.SelectedItemProperty, binding);
                return combo;
            }
            if (IsSimple(underlying))
            {
                var text = new TextBox { Margin = margin, IsReadOnly = !writable, MinWidth = 120, HorizontalAlignment = HorizontalAlignment.Left };
                text.SetBinding(TextBox.TextProperty, binding);
                return text;
            }
            // From here on only complex types remain; past the depth limit, and for byte arrays,
            // types named Color and delegates, no editor is made.
            if (Nivel >= MaximoNivel || type == typeof(byte[]) || type.Name == "Color" || typeof(Delegate).IsAssignableFrom(type))
            {
                return null;
            }
            if (typeof(IEnumerable).IsAssignableFrom(type))
            {
                var elementType = GetElementType(type);
                // Collections of simple values and map types are skipped; each item of any other
                // collection is shown by a nested PropertiesView one level deeper, inside an
                // expander.
                if (elementType == null || IsSimple(elementType) || IsMapa(type))
                {
                    return null;
                }
                var items = new ItemsControl { Margin = margin };
                var template = new DataTemplate();
                var factory = new FrameworkElementFactory(typeof(PropertiesView));
                factory.SetValue(NivelProperty, Nivel + 1);
                template.VisualTree = factory;
                items.ItemTemplate = template;
                items.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(property.Name) { Source = source });
                return new Expander { Header = property.Name, Content = items, Margin = margin };
            }
            // A map type that is not enumerable also gets no editor.
            if (IsMapa(type))
            {
                return null;
            }
            // Types with their own view, plain object properties and interface-typed properties go
            // through the template selector instead of reflection.
            if (IsScreen(type) || type == typeof(object) || type.IsInterface)
            {
                var content = new ContentControl { Margin = margin, ContentTemplateSelector = AjusteContentTemplateSelector.Instance };
                content.SetBinding(ContentControl.ContentProperty, new Binding(property.Name) { Source = source });
                return content;
            }
            // Any other object gets a nested PropertiesView in an expander, with the property's
            // value as its DataContext.
            var nested = new PropertiesView { Nivel = Nivel + 1 };
            nested.SetBinding(DataContextProperty, new Binding(property.Name) { Source = source });
            return new Expander { Header = property.Name, Content = nested, Margin = margin };
        }

        /// <summary>
        /// Only simple-typed properties can have options; the list must be named after them plus
        /// "s", or Options for Choice, and be an enumerable other than string.
        /// </summary>
        private static PropertyInfo OpcoesDe(PropertyInfo property, IList<PropertyInfo> properties)
        {
            if (!IsSimple(Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType))
            {
                return null;
            }
            var nome = property.Name == "Choice" ? "Options" : property.Name + "s";
            return properties.FirstOrDefault(n => n.Name == nome && n.PropertyType != typeof(string)
                && typeof(IEnumerable).IsAssignableFrom(n.PropertyType));
        }

        /// <summary>
        /// Hides members declared on the model, view-model and popup base types, Type-valued
        /// properties, and properties without a public getter.
        /// </summary>
        private static bool IsShown(PropertyInfo property)
        {
            var declaring = property.DeclaringType;
            return declaring != typeof(ModelBase) && declaring != typeof(ModelViewModel)
                && declaring != typeof(ConfirmationPopupWindowNotication)
                && property.PropertyType != typeof(Type) && property.GetGetMethod() != null;
        }

        /// <summary>
        /// SemVersion is matched by type name, so any type named SemVersion counts as a simple
        /// value.
        /// </summary>
        private static bool IsSimple(Type type)
        {
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                || type == typeof(DateTime) || type == typeof(TimeSpan) || type.Name == "SemVersion";
        }

        /// <summary>
        /// True when the type is, or implements, a generic form of IMapa with three type arguments.
        /// </summary>
        private static bool IsMapa(Type type)
        {
            return type.GetInterfaces().Concat(new[] { type })
                .Any(n => n.IsGenericType && n.GetGenericTypeDefinition() == typeof(IMapa<,,>));
        }

        private static bool IsScreen(Type type)
        {
            return AjusteContentTemplateSelector.HasOwnView(type);
        }

        /// <summary>
        /// Arrays give their element type; otherwise the first IEnumerable&lt;T&gt; found among the
        /// interfaces, or the type itself, supplies T, and a non-generic enumerable gives null.
        /// </summary>
        private static Type GetElementType(Type type)
        {
            if (type.IsArray)
            {
                return type.GetElementType();
            }
            var enumerable = type.GetInterfaces().Concat(new[] { type })
                .FirstOrDefault(n => n.IsGenericType && n.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            return enumerable == null ? null : enumerable.GetGenericArguments()[0];
        }
    }
}
