/*
 * Picks the DataTemplate that draws one calibration gauge, keyed by a TipoMedidorCalibracao value
 * passed in as the item. The selector holds one settable template property per gauge kind, and
 * whoever creates it assigns them. SelectTemplate casts the item to the enum and returns the
 * matching property. Kinds without a case fall back to the base selector. No state changes after
 * the properties are assigned, so the same instance can serve many items.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Resources;

namespace InjecaoCompleta.DashCalibracao
{
    /// <summary>
    /// Works only when the items it is asked about are TipoMedidorCalibracao values, not view
    /// models that wrap them.
    /// </summary>
    public class TipoMedidorTelaCalibracaoTemplateSelector : DataTemplateSelector
    {
        #region X
        /// <summary>
        /// Each property starts out null. A kind whose template is never assigned makes
        /// SelectTemplate return null, and WPF then falls back to its default presentation for that
        /// item.
        /// </summary>
        public DataTemplate RpmTemplate { get; set; }

        public DataTemplate BateriaTemplate { get; set; }
        public DataTemplate MapInternoTemplate { get; set; }
        public DataTemplate MapExternoTemplate { get; set; }
        public DataTemplate PressaoAlvoTemplate { get; set; }
        public DataTemplate VelocidadeAtualTemplate { get; set; }
        public DataTemplate VelocidadeTracaoTemplate { get; set; }
        public DataTemplate VelocidadeLivreTemplate { get; set; }
        public DataTemplate DestracionamentoTemplate { get; set; }
        public DataTemplate PressaoOleoTemplate { get; set; }
        public DataTemplate PressaoCombustivelTemplate { get; set; }
        public DataTemplate Pirometro1Template { get; set; }
        public DataTemplate Pirometro2Template { get; set; }
        public DataTemplate Pirometro3Template { get; set; }
        public DataTemplate Tps1Template { get; set; }
        public DataTemplate Tps2Template { get; set; }
        public DataTemplate TpsAlvoTemplate { get; set; }
        public DataTemplate Pedal1Template { get; set; }
        public DataTemplate Pedal2Template { get; set; }
        public DataTemplate CorrenteBorboletaEletronicaTemplate { get; set; }
        public DataTemplate TemperaturaArTemplate { get; set; }
        public DataTemplate TemperaturaMotorTemplate { get; set; }
        public DataTemplate SondaTemplate { get; set; }
        public DataTemplate SondaWbTemplate { get; set; }
        public DataTemplate SondaNbTemplate { get; set; }
        public DataTemplate SondaBandaLarga2Template { get; set; }
        public DataTemplate PorcentagemCorrecaoSondaTemplate { get; set; }
        public DataTemplate PontoIgnicaoTemplate { get; set; }
        public DataTemplate PorcentagemInjecaoBanca1Template { get; set; }
        public DataTemplate TempoInjecaoBanca1Template { get; set; }
        public DataTemplate PorcentagemInjecaoBanca2Template { get; set; }
        public DataTemplate TempoInjecaoBanca2Template { get; set; }
        public DataTemplate PorcentagemInjecaoBanca3Template { get; set; }
        public DataTemplate TempoInjecaoBanca3Template { get; set; }
        public DataTemplate PorcentagemInjecaoBanca4Template { get; set; }
        public DataTemplate TempoInjecaoBanca4Template { get; set; }
        public DataTemplate PorcentagemInjecaoBanca5Template { get; set; }
        public DataTemplate TempoInjecaoBanca5Template { get; set; }
        public DataTemplate PorcentagemInjecaoBanca6Template { get; set; }
        public DataTemplate TempoInjecaoBanca6Template { get; set; }
        public DataTemplate AnalogicoTemplate { get; set; }
        public DataTemplate AnguloInjecaoTemplate { get; set; }
        public DataTemplate AtuacaoCorteIgnicaoTemplate { get; set; }
        public DataTemplate TempoInjecaoBancaSuplementarTemplate { get; set; }
        public DataTemplate PressaoTemplate { get; set; }
        public DataTemplate GrauFaseTemplate { get; set; }
        public DataTemplate NitroPwmTemplate { get; set; }
        public DataTemplate ComandoVariavelPwm1Template { get; set; }
        public DataTemplate ComandoVariavelPwm2Template { get; set; }
        public DataTemplate NoneTemplate { get; set; }
        public DataTemplate Ext1Template { get; set; }
        public DataTemplate Ext2Template { get; set; }
        public DataTemplate Ext3Template { get; set; }
        public DataTemplate Ext4Template { get; set; }
        public DataTemplate Ext5Template { get; set; }
        public DataTemplate Ext6Template { get; set; }
        public DataTemplate Ext7Template { get; set; }
        #endregion

        /// <summary>
        /// Called by WPF for each item shown through this selector. The result depends only on the
        /// enum value, not on the container.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The item must be a boxed TipoMedidorCalibracao. Null or any other type makes the
            // unboxing throw instead of reaching the default branch.
            var tipo = (TipoMedidorCalibracao)item;

            // Each case maps one enum member to one property, for example Tps2 returns
            // Tps2Template. To support a new gauge kind, add both a property and a case here.
            // Otherwise the new value drops to the default branch.
            switch (tipo)
            {
                // The engine and electrical readings come first. Each returns its property
                // unchanged, even when that property is null.
                case TipoMedidorCalibracao.Rpm:
                    return RpmTemplate;
                case TipoMedidorCalibracao.Bateria:
                    return BateriaTemplate;
                case TipoMedidorCalibracao.MapInterno:
                    return MapInternoTemplate;
                // The two wheel-speed members and the traction-loss member each map to a separate
                // template property.
                case TipoMedidorCalibracao.VelocidadeRodaTracao:
                    return VelocidadeTracaoTemplate;
                case TipoMedidorCalibracao.VelocidadeRodaLivre:
                    return VelocidadeAtualTemplate;
                case TipoMedidorCalibracao.VelocidadeDestracionamento:
                    return DestracionamentoTemplate;
                // The throttle and pedal positions have one template per sensor, so Tps1 and Tps2
                // can look different.
                case TipoMedidorCalibracao.Tps1:
                    return Tps1Template;
                case TipoMedidorCalibracao.Tps2:
                    return Tps2Template;
                case TipoMedidorCalibracao.TpsAlvo:
                    return TpsAlvoTemplate;
                case TipoMedidorCalibracao.Pedal1:
                    return Pedal1Template;
                case TipoMedidorCalibracao.Pedal2:
                    return Pedal2Template;
                case TipoMedidorCalibracao.CorrenteBorboletaEletronica:
                    return CorrenteBorboletaEletronicaTemplate;
                // Temperature and oxygen-sensor readings. Each sensor variant has its own case, so
                // a wideband and a narrowband probe can use different layouts.
                case TipoMedidorCalibracao.TemperaturaAr:
                    return TemperaturaArTemplate;
                case TipoMedidorCalibracao.TemperaturaMotor:
                    return TemperaturaMotorTemplate;
                case TipoMedidorCalibracao.Sonda:
                    return SondaTemplate;
                case TipoMedidorCalibracao.SondaWb:
                    return SondaWbTemplate;
                case TipoMedidorCalibracao.SondaNb:
                    return SondaNbTemplate;
                case TipoMedidorCalibracao.SondaBandaLarga2:
                    return SondaBandaLarga2Template;
                case TipoMedidorCalibracao.PorcentagemCorrecaoSonda:
                    return PorcentagemCorrecaoSondaTemplate;
                case TipoMedidorCalibracao.PontoIgnicao:
                    return PontoIgnicaoTemplate;
                // The injection banks come in pairs of percentage and time. Only banks 1 to 4 have
                // cases here, so the bank 5 and 6 properties are never returned by this method.
                case TipoMedidorCalibracao.PorcentagemInjecaoBanca1:
                    return PorcentagemInjecaoBanca1Template;
                case TipoMedidorCalibracao.TempoInjecaoBanca1:
                    return TempoInjecaoBanca1Template;
                case TipoMedidorCalibracao.PorcentagemInjecaoBanca2:
                    return PorcentagemInjecaoBanca2Template;
                case TipoMedidorCalibracao.TempoInjecaoBanca2:
                    return TempoInjecaoBanca2Template;
                case TipoMedidorCalibracao.PorcentagemInjecaoBanca3:
                    return PorcentagemInjecaoBanca3Template;
                case TipoMedidorCalibracao.TempoInjecaoBanca3:
                    return TempoInjecaoBanca3Template;
                case TipoMedidorCalibracao.PorcentagemInjecaoBanca4:
                    return PorcentagemInjecaoBanca4Template;
                case TipoMedidorCalibracao.TempoInjecaoBanca4:
                    return TempoInjecaoBanca4Template;
                // Injection angle, supplementary bank time and phase degree follow, each with its
                // own template.
                case TipoMedidorCalibracao.AnguloInjecao:
                    return AnguloInjecaoTemplate;
                case TipoMedidorCalibracao.TempoInjecaoBancaSuplementar:
                    return TempoInjecaoBancaSuplementarTemplate;
                case TipoMedidorCalibracao.GrauFase:
                    return GrauFaseTemplate;
                // The PWM outputs for nitro and the two variable-command channels map one to one.
                case TipoMedidorCalibracao.NitroPwm:
                    return NitroPwmTemplate;
                case TipoMedidorCalibracao.ComandoVariavelPwm1:
                    return ComandoVariavelPwm1Template;
                case TipoMedidorCalibracao.ComandoVariavelPwm2:
                    return ComandoVariavelPwm2Template;
                // None has an explicit template, so an unassigned gauge slot can still show
                // something, such as an empty placeholder, when NoneTemplate is set.
                case TipoMedidorCalibracao.None:
                    return NoneTemplate;
                // Ext1 to Ext6 are handled here. Any enum member not listed in this switch falls
                // to the default branch.
                case TipoMedidorCalibracao.Ext1:
                    return Ext1Template;
                case TipoMedidorCalibracao.Ext2:
                    return Ext2Template;
                case TipoMedidorCalibracao.Ext3:
                    return Ext3Template;
                case TipoMedidorCalibracao.Ext4:
                    return Ext4Template;
                case TipoMedidorCalibracao.Ext5:
                    return Ext5Template;
                case TipoMedidorCalibracao.Ext6:
                    return Ext6Template;
                // The base DataTemplateSelector returns null, so unlisted kinds show with WPF's
                // default presentation.
                default:
                    return base.SelectTemplate(item, container);
            }
        }
    }
}
