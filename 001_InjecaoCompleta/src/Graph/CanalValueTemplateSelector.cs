/*
 * Chooses the WPF DataTemplate for a graph channel by reading the numeric sensor target on the
 * channel's CanalModel. The template properties are settable slots that are filled before WPF asks
 * for a template, usually from XAML resources. WPF then calls SelectTemplate for each item it
 * presents. Many target values share one template. An item that is not a CanalViewModel, or a
 * target with no case, goes to the base selector.
 */
using System.Windows;
using System.Windows.Controls;
using Almeto.Wpf.Graph;

namespace InjecaoCompleta.Graph
{
    /// <summary>
    /// Keeps no state beyond the template slots, so one instance can serve every channel in a list;
    /// the choice depends only on the item's target value.
    /// </summary>
    class CanalValueTemplateSelector : DataTemplateSelector
    {

        /// <summary>
        /// Nothing in this class assigns these properties. A slot left unset stays null, and
        /// SelectTemplate hands back that null for its targets, which WPF treats like the base
        /// selector's null result.
        /// </summary>
        public DataTemplate RpmTemplate { get; set; }
        public DataTemplate TensaoTemplate { get; set; }
        public DataTemplate PressaoTemplate { get; set; }
        public DataTemplate VelocidadeTemplate { get; set; }
        public DataTemplate DigitalTemplate { get; set; }
        public DataTemplate PorcentagemTemplate { get; set; }
        public DataTemplate CorrenteTemplate { get; set; }
        public DataTemplate TemperaturaTemplate { get; set; }
        /// <summary>
        /// Narrow-band probe slot, used only for target 12.
        /// </summary>
        public DataTemplate SondaBandaEstreitaTemplate { get; set; }
        /// <summary>
        /// Wide-band probe slot shared by targets 78 through 87. Target 13 uses the separate
        /// internal slot below.
        /// </summary>
        public DataTemplate SondaBandaLargaTemplate { get; set; }
        public DataTemplate SondaBandaLargaInternaTemplate { get; set; }
        public DataTemplate PorcentagemInjecaoTemplate { get; set; }
        public DataTemplate TempoTemplate { get; set; }
        public DataTemplate AnguloTemplate { get; set; }
        public DataTemplate StrainGageTemplate { get; set; }
        public DataTemplate GrauFaseTemplate { get; set; }
        public DataTemplate SondaAlvoBandaLargaTemplate { get; set; }
        public DataTemplate SondaAlvoBandaEstreitaTemplate { get; set; }
        public DataTemplate EstagioEbcTemplate { get; set; }
        public DataTemplate EstagioEgsTemplate { get; set; }
        public DataTemplate AnalogicoTemplate { get; set; }
        public DataTemplate CtrlAlmetoMaisTemplate { get; set; }
        public DataTemplate MarchaTemplate { get; set; }

        /// <summary>
        /// Gets its result in two steps: a type check on the item, then one switch on the target
        /// value that returns a slot directly. Nothing is cached, so changing a template property
        /// takes effect the next time WPF asks.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The `as` cast gives null both for a null item and for any other type, so both cases
            // take the base path below instead of throwing.
            var canalViewModel = item as CanalViewModel;
            if (canalViewModel == null)
            {
                return base.SelectTemplate(item, container);
            }

            // The switch casts integer constants to SensorTarget. C# rejects duplicate case
            // labels, so each listed value maps to exactly one template, and moving groups around
            // does not change any result. Reading CanalModel.Target requires CanalModel to be set
            // on the view model.
            switch (canalViewModel.CanalModel.Target)
            {
                // Two target values share RpmTemplate. For example, a channel whose Target is 96
                // gets the same template as one whose Target is 1.
                case (Almeto.Wpf.Graph.SensorTarget)1:
                case (Almeto.Wpf.Graph.SensorTarget)96:
                    return RpmTemplate;
                case (Almeto.Wpf.Graph.SensorTarget)2:
                    return TensaoTemplate;
                // Target 61 is the only value that selects AnalogicoTemplate. It sits between
                // groups but matches independently of them.
                case (Almeto.Wpf.Graph.SensorTarget)61:
                    return AnalogicoTemplate;
                // Ten values (3, 4, 46–48, 69, 70, 118, 119, 135) select PressaoTemplate. 135 is
                // the highest value any case handles.
                case (Almeto.Wpf.Graph.SensorTarget)3:
                case (Almeto.Wpf.Graph.SensorTarget)4:
                case (Almeto.Wpf.Graph.SensorTarget)46:
                case (Almeto.Wpf.Graph.SensorTarget)47:
                case (Almeto.Wpf.Graph.SensorTarget)48:
                case (Almeto.Wpf.Graph.SensorTarget)69:
                case (Almeto.Wpf.Graph.SensorTarget)70:
                case (Almeto.Wpf.Graph.SensorTarget)118:
                case (Almeto.Wpf.Graph.SensorTarget)119:
                case (Almeto.Wpf.Graph.SensorTarget)135:
                    return PressaoTemplate;
                case (Almeto.Wpf.Graph.SensorTarget)42:
                case (Almeto.Wpf.Graph.SensorTarget)43:
                case (Almeto.Wpf.Graph.SensorTarget)44:
                    return VelocidadeTemplate;
                // The largest group, with 21 values. The run from 32 to 41 skips 38, so a channel
                // with Target 38 falls through to the default branch.
                case (Almeto.Wpf.Graph.SensorTarget)32:
                case (Almeto.Wpf.Graph.SensorTarget)33:
                case (Almeto.Wpf.Graph.SensorTarget)34:
                case (Almeto.Wpf.Graph.SensorTarget)35:
                case (Almeto.Wpf.Graph.SensorTarget)36:
                case (Almeto.Wpf.Graph.SensorTarget)37:
                case (Almeto.Wpf.Graph.SensorTarget)39:
                case (Almeto.Wpf.Graph.SensorTarget)40:
                case (Almeto.Wpf.Graph.SensorTarget)41:
                case (Almeto.Wpf.Graph.SensorTarget)105:
                case (Almeto.Wpf.Graph.SensorTarget)106:
                case (Almeto.Wpf.Graph.SensorTarget)113:
                case (Almeto.Wpf.Graph.SensorTarget)114:
                case (Almeto.Wpf.Graph.SensorTarget)115:
                case (Almeto.Wpf.Graph.SensorTarget)116:
                case (Almeto.Wpf.Graph.SensorTarget)117:
                case (Almeto.Wpf.Graph.SensorTarget)121:
                case (Almeto.Wpf.Graph.SensorTarget)122:
                case (Almeto.Wpf.Graph.SensorTarget)124:
                case (Almeto.Wpf.Graph.SensorTarget)125:
                case (Almeto.Wpf.Graph.SensorTarget)126:
                    return DigitalTemplate;
                // Nineteen values select PorcentagemTemplate, including the contiguous run 88–95
                // and the pair 128–129.
                case (Almeto.Wpf.Graph.SensorTarget)5:
                case (Almeto.Wpf.Graph.SensorTarget)6:
                case (Almeto.Wpf.Graph.SensorTarget)7:
                case (Almeto.Wpf.Graph.SensorTarget)8:
                case (Almeto.Wpf.Graph.SensorTarget)9:
                case (Almeto.Wpf.Graph.SensorTarget)14:
                case (Almeto.Wpf.Graph.SensorTarget)67:
                case (Almeto.Wpf.Graph.SensorTarget)74:
                case (Almeto.Wpf.Graph.SensorTarget)88:
                case (Almeto.Wpf.Graph.SensorTarget)89:
                case (Almeto.Wpf.Graph.SensorTarget)90:
                case (Almeto.Wpf.Graph.SensorTarget)91:
                case (Almeto.Wpf.Graph.SensorTarget)92:
                case (Almeto.Wpf.Graph.SensorTarget)93:
                case (Almeto.Wpf.Graph.SensorTarget)94:
                case (Almeto.Wpf.Graph.SensorTarget)95:
                case (Almeto.Wpf.Graph.SensorTarget)120:
                case (Almeto.Wpf.Graph.SensorTarget)128:
                case (Almeto.Wpf.Graph.SensorTarget)129:
                    return PorcentagemTemplate;

                // Target 45 is the only value that selects CorrenteTemplate.
                case (Almeto.Wpf.Graph.SensorTarget)45:
                    return CorrenteTemplate;
                // Eighteen values select TemperaturaTemplate: 10, 11, the run 49–60, 75–77 and
                // 112.
                case (Almeto.Wpf.Graph.SensorTarget)10:
                case (Almeto.Wpf.Graph.SensorTarget)11:
                case (Almeto.Wpf.Graph.SensorTarget)49:
                case (Almeto.Wpf.Graph.SensorTarget)50:
                case (Almeto.Wpf.Graph.SensorTarget)51:
                case (Almeto.Wpf.Graph.SensorTarget)52:
                case (Almeto.Wpf.Graph.SensorTarget)53:
                case (Almeto.Wpf.Graph.SensorTarget)54:
                case (Almeto.Wpf.Graph.SensorTarget)55:
                case (Almeto.Wpf.Graph.SensorTarget)56:
                case (Almeto.Wpf.Graph.SensorTarget)57:
                case (Almeto.Wpf.Graph.SensorTarget)58:
                case (Almeto.Wpf.Graph.SensorTarget)59:
                case (Almeto.Wpf.Graph.SensorTarget)60:
                case (Almeto.Wpf.Graph.SensorTarget)75:
                case (Almeto.Wpf.Graph.SensorTarget)76:
                case (Almeto.Wpf.Graph.SensorTarget)77:
                case (Almeto.Wpf.Graph.SensorTarget)112:
                    return TemperaturaTemplate;
                // Targets 12 and 13 each have a probe template of their own, separate from the
                // wide-band group 78–87 further down.
                case (Almeto.Wpf.Graph.SensorTarget)12:
                    return SondaBandaEstreitaTemplate;
                case (Almeto.Wpf.Graph.SensorTarget)13:
                    return SondaBandaLargaInternaTemplate;
                case (Almeto.Wpf.Graph.SensorTarget)78:
                case (Almeto.Wpf.Graph.SensorTarget)79:
                case (Almeto.Wpf.Graph.SensorTarget)80:
                case (Almeto.Wpf.Graph.SensorTarget)81:
                case (Almeto.Wpf.Graph.SensorTarget)82:
                case (Almeto.Wpf.Graph.SensorTarget)83:
                case (Almeto.Wpf.Graph.SensorTarget)84:
                case (Almeto.Wpf.Graph.SensorTarget)85:
                case (Almeto.Wpf.Graph.SensorTarget)86:
                case (Almeto.Wpf.Graph.SensorTarget)87:
                    return SondaBandaLargaTemplate;
                // Nine values, the run 16–23 plus 127, select PorcentagemInjecaoTemplate.
                case (Almeto.Wpf.Graph.SensorTarget)16:
                case (Almeto.Wpf.Graph.SensorTarget)17:
                case (Almeto.Wpf.Graph.SensorTarget)18:
                case (Almeto.Wpf.Graph.SensorTarget)19:
                case (Almeto.Wpf.Graph.SensorTarget)20:
                case (Almeto.Wpf.Graph.SensorTarget)21:
                case (Almeto.Wpf.Graph.SensorTarget)22:
                case (Almeto.Wpf.Graph.SensorTarget)23:
                case (Almeto.Wpf.Graph.SensorTarget)127:
                    return PorcentagemInjecaoTemplate;
                // Nine values, the run 24–31 plus 68, select TempoTemplate.
                case (Almeto.Wpf.Graph.SensorTarget)24:
                case (Almeto.Wpf.Graph.SensorTarget)25:
                case (Almeto.Wpf.Graph.SensorTarget)26:
                case (Almeto.Wpf.Graph.SensorTarget)27:
                case (Almeto.Wpf.Graph.SensorTarget)28:
                case (Almeto.Wpf.Graph.SensorTarget)29:
                case (Almeto.Wpf.Graph.SensorTarget)30:
                case (Almeto.Wpf.Graph.SensorTarget)31:
                case (Almeto.Wpf.Graph.SensorTarget)68:
                    return TempoTemplate;
                // Ten values, 15, 65 and the run 97–104, select AnguloTemplate.
                case (Almeto.Wpf.Graph.SensorTarget)15:
                case (Almeto.Wpf.Graph.SensorTarget)65:
                case (Almeto.Wpf.Graph.SensorTarget)97:
                case (Almeto.Wpf.Graph.SensorTarget)98:
                case (Almeto.Wpf.Graph.SensorTarget)99:
                case (Almeto.Wpf.Graph.SensorTarget)100:
                case (Almeto.Wpf.Graph.SensorTarget)101:
                case (Almeto.Wpf.Graph.SensorTarget)102:
                case (Almeto.Wpf.Graph.SensorTarget)103:
                case (Almeto.Wpf.Graph.SensorTarget)104:
                    return AnguloTemplate;

                case (Almeto.Wpf.Graph.SensorTarget)71:
                    return StrainGageTemplate;
                // Four values, 72, 73, 130 and 131, select GrauFaseTemplate.
                case (Almeto.Wpf.Graph.SensorTarget)72:
                case (Almeto.Wpf.Graph.SensorTarget)73:
                case (Almeto.Wpf.Graph.SensorTarget)130:
                case (Almeto.Wpf.Graph.SensorTarget)131:
                    return GrauFaseTemplate;
                // Targets 107 and 108 each select their own target-probe template, split by band
                // type.
                case (Almeto.Wpf.Graph.SensorTarget)107:
                    return SondaAlvoBandaLargaTemplate;
                case (Almeto.Wpf.Graph.SensorTarget)108:
                    return SondaAlvoBandaEstreitaTemplate;
                // Target 110 alone selects EstagioEbcTemplate. EstagioEgsTemplate is shared by
                // 111, 123 and 133.
                case (Almeto.Wpf.Graph.SensorTarget)110:
                    return EstagioEbcTemplate;
                case (Almeto.Wpf.Graph.SensorTarget)111:
                case (Almeto.Wpf.Graph.SensorTarget)123:
                case (Almeto.Wpf.Graph.SensorTarget)133:
                    return EstagioEgsTemplate;
                case (Almeto.Wpf.Graph.SensorTarget)134:
                    return MarchaTemplate;
                // Target 132 is the only value that selects CtrlAlmetoMaisTemplate.
                case (Almeto.Wpf.Graph.SensorTarget)132:
                    return CtrlAlmetoMaisTemplate;
                // Covers every value without a case, such as 0, 38, 62–64, 66, 109 and anything
                // above 135. The base WPF selector returns null here, which leaves the item to the
                // container's default presentation.
                default:
                    return base.SelectTemplate(item, container);
            }

        }

    }
}
