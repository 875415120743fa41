/*
 * Picks the WPF view for an editing item from its view model type. GetViewType tests a fixed,
 * ordered list of base types and interfaces, and an item that matches none falls back to
 * PropertiesView. Each view type gets one sealed DataTemplate, built on first use and reused from
 * a static cache. For the two probe-map views, CreateView builds a stack panel that puts a
 * PropertiesView bound to the item's MapaSondaModel above the map view. HasOwnView lets callers
 * ask whether a type has a dedicated view before relying on the fallback.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using ALMETO.Infrastructure.ViewModels;
using InjecaoCompleta.CfgsTacometro;
using InjecaoCompleta.Common;
using InjecaoCompleta.DefasagemIgnRotativo;
using InjecaoCompleta.FuncoesEntradasSaidas;
using InjecaoCompleta.Mapa;
using InjecaoCompleta.NavBarGrp;

namespace InjecaoCompleta
{
    public class AjusteContentTemplateSelector : DataTemplateSelector
    {
        public static readonly AjusteContentTemplateSelector Instance = new AjusteContentTemplateSelector();

        /// <summary>
        /// Keyed by view type rather than item type, so all item types that resolve to the same
        /// view share one template. Being static, the cache is shared by every selector instance.
        /// </summary>
        private static readonly Dictionary<Type, DataTemplate> Templates = new Dictionary<Type, DataTemplate>();

        public static bool HasOwnView(Type type)
        {
            return GetViewType(type) != null;
        }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item == null)
            {
                return null;
            }
            var viewType = GetViewType(item.GetType()) ?? typeof(PropertiesView);
            DataTemplate template;
            if (!Templates.TryGetValue(viewType, out template))
            {
                template = new DataTemplate { VisualTree = CreateView(viewType) };
                // Sealing makes the template read-only before it is cached and handed to every
                // container that asks for it.
                template.Seal();
                Templates[viewType] = template;
            }
            return template;
        }

        private static FrameworkElementFactory CreateView(Type viewType)
        {
            // Only the two probe views are composed; any other view type becomes a single element
            // of that type.
            if (viewType != typeof(MapaSondaMAPView) && viewType != typeof(MapaSondaTPSView))
            {
                return new FrameworkElementFactory(viewType);
            }
            var painel = new FrameworkElementFactory(typeof(StackPanel));
            var correcoes = new FrameworkElementFactory(typeof(PropertiesView));
            correcoes.SetValue(PropertiesView.NivelProperty, 1);
            // The inner PropertiesView gets the item's MapaSondaModel as its DataContext, while
            // the map view below it inherits the item itself.
            correcoes.SetBinding(FrameworkElement.DataContextProperty, new Binding("MapaSondaModel"));
            painel.AppendChild(correcoes);
            painel.AppendChild(new FrameworkElementFactory(viewType));
            return painel;
        }

        private static Type GetViewType(Type type)
        {
            if (typeof(SchemaIONavBarItemViewModel).IsAssignableFrom(type))
            {
                return typeof(SchemaIOView);
            }
            if (typeof(MalhaFechadaContentViewModel).IsAssignableFrom(type))
            {
                return typeof(MapaFechadaContentView);
            }
            if (typeof(DefasagemIgnicaoRotativoViewModel).IsAssignableFrom(type))
            {
                return typeof(DefasagemIgnicaoRotativoView);
            }
            if (typeof(ConfigsTacometroViewModel).IsAssignableFrom(type))
            {
                return typeof(ConfigsTacometroView);
            }
            if (typeof(MapaSondaMAPViewModel).IsAssignableFrom(type))
            {
                return typeof(MapaSondaMAPView);
            }
            if (typeof(MapaSondaTPSViewModel).IsAssignableFrom(type))
            {
                return typeof(MapaSondaTPSView);
            }
            // Tests are taken in order and the first match wins. The probe-map view models are
            // also IMapaViewModel, since they pass through Mapa<T>, so this general test must stay
            // after theirs or they would get the plain MapaView.
            if (typeof(IMapaViewModel).IsAssignableFrom(type))
            {
                return typeof(MapaView);
            }
            return null;
        }
    }
}
