using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using InjecaoCompleta.CfgsTacometro;
using InjecaoCompleta.Common;
using InjecaoCompleta.DefasagemIgnRotativo;
using InjecaoCompleta.FuncoesEntradasSaidas;
using InjecaoCompleta.NavBarGrp;

namespace InjecaoCompleta
{
    /// <summary>
    /// Picks the view of a content of the tuning screen: the screen's own view where there is one (the wiring diagram,
    /// the rotary ignition offset, the tachometer output), otherwise the plain PropertiesView.
    /// </summary>
    public class AjusteContentTemplateSelector : DataTemplateSelector
    {
        public static readonly AjusteContentTemplateSelector Instance = new AjusteContentTemplateSelector();

        private static readonly Dictionary<Type, DataTemplate> Templates = new Dictionary<Type, DataTemplate>();

        /// <summary>The content type has a view of its own.</summary>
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
                template = new DataTemplate { VisualTree = new FrameworkElementFactory(viewType) };
                template.Seal();
                Templates[viewType] = template;
            }
            return template;
        }

        private static Type GetViewType(Type type)
        {
            if (typeof(SchemaIONavBarItemViewModel).IsAssignableFrom(type))
            {
                return typeof(SchemaIOView);
            }
            if (typeof(DefasagemIgnicaoRotativoViewModel).IsAssignableFrom(type))
            {
                return typeof(DefasagemIgnicaoRotativoView);
            }
            if (typeof(ConfigsTacometroViewModel).IsAssignableFrom(type))
            {
                return typeof(ConfigsTacometroView);
            }
            return null;
        }
    }
}
