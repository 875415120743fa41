/*
 * Builds the text label for a gauge configuration in a WPF multi-binding. Convert reads one
 * MedidorConfigItem and takes the first of three paths that applies: an external input (Entrada),
 * a CAN or serial peripheral, or a fallback converter keyed by the target. The external-input path
 * reads sensor settings from the shared InjecaoCompletaSettings.Default, so the label reflects the
 * settings at the moment the binding is evaluated. GetPerifericoLabel supplies the channel part of
 * the peripheral labels, and every failure inside Convert becomes an empty string.
 */
using Almeto.Wpf.Graph;
using InjecaoCompleta.Settings;
using System;
using System.Globalization;
using System.Windows.Data;

namespace InjecaoCompleta.Painel
{
    /// <summary>
    /// Multi-value converter whose Convert reads only values[0]; any further bound values are
    /// ignored. It is one-way, because ConvertBack throws.
    /// </summary>
    public class MedidorLabelConverter : IMultiValueConverter
    {
        /// <summary>
        /// Fallback converter for targets that none of the other branches resolve. A single
        /// instance is created with this converter and reused on every call.
        /// </summary>
        private readonly Graph.MedidorConfigTargetToStringConverter _sensorTargetToStringConverter = new Graph.MedidorConfigTargetToStringConverter();
        /// <summary>
        /// Builds the input part of the label on the external-input path. It receives the input's
        /// choice, its name and the selected sensor, in that order.
        /// </summary>
        private readonly SensorExternoLabelConverter _sensorExternoLabelConverter = new SensorExternoLabelConverter();

        /// <summary>
        /// Checks run in a fixed order, and the first match returns: a null config gives "-------",
        /// a set Entrada gives an input label, a CAN or serial target with a known peripheral gives
        /// channel label plus suffix, and anything else goes to the fallback converter.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // The catch-all covers an empty values array, a values[0] of the wrong type, the
            // ArgumentOutOfRangeException thrown below and failures in the helper converters. All
            // of these return string.Empty instead of letting the exception reach the binding.
            try
            {
                // A direct cast: null passes through, but any other type, including WPF's
                // DependencyProperty.UnsetValue, throws InvalidCastException, and the caller then
                // gets the empty string.
                var medidorConfig = (MedidorConfigItem)values[0];

                // A missing config shows a dash placeholder, which is distinct from the empty
                // string returned when conversion fails.
                if (medidorConfig == null) return "-------";
                // A non-null Entrada takes precedence over the CAN, serial and fallback paths.
                // Once inside this block, the method either returns from it or throws.
                if (medidorConfig.Entrada != null)
                {
                    // Starts as sensor 1 so that a target equal to the enum's zero value, which
                    // leaves the switch unchanged, still passes a sensor to the label converter.
                    var sensor = InjecaoCompletaSettings.Default.SensorExterno1Config.Sensor;
                    // Stays empty when the target is the enum's zero value, so the label then ends
                    // in " - " with nothing after it.
                    var prefix = "";
                    // Checked before the target switch, so an input with choice None gets the
                    // generic label formatted with its Index, even for a target that would
                    // otherwise throw.
                    if (medidorConfig.Entrada.Choice == ExternalInput.None)
                        return string.Format(Resources.Strings.PainelStrings.EntradaLabel, medidorConfig.Entrada.Index);
                    // Picks, by the same index n, the SensorExternoNConfig sensor and the
                    // SensorExternoNPrefix string. The fourteen cases differ only in that index.
                    switch (medidorConfig.Target)
                    {
                        case MedidorConfigTarget.SensorExterno1:
                            sensor = InjecaoCompletaSettings.Default.SensorExterno1Config.Sensor;
                            prefix = Resources.Strings.PainelStrings.SensorExterno1Prefix;
                            break;
                        case MedidorConfigTarget.SensorExterno2:
                            sensor = InjecaoCompletaSettings.Default.SensorExterno2Config.Sensor;
                            prefix = Resources.Strings.PainelStrings.SensorExterno2Prefix;
                            break;
                        case MedidorConfigTarget.SensorExterno3:
                            sensor = InjecaoCompletaSettings.Default.SensorExterno3Config.Sensor;
                            prefix = Resources.Strings.PainelStrings.SensorExterno3Prefix;
                            break;
                        case MedidorConfigTarget.SensorExterno4:
                            sensor = InjecaoCompletaSettings.Default.SensorExterno4Config.Sensor;
                            prefix = Resources.Strings.PainelStrings.SensorExterno4Prefix;
                            break;
                        case MedidorConfigTarget.SensorExterno5:
                            sensor = InjecaoCompletaSettings.Default.SensorExterno5Config.Sensor;
                            prefix = Resources.Strings.PainelStrings.SensorExterno5Prefix;
                            break;
                        case MedidorConfigTarget.SensorExterno6:
                            sensor = InjecaoCompletaSettings.Default.SensorExterno6Config.Sensor;
                            prefix = Resources.Strings.PainelStrings.SensorExterno6Prefix;
                            break;
                        case MedidorConfigTarget.SensorExterno7:
                            sensor = InjecaoCompletaSettings.Default.SensorExterno7Config.Sensor;
                            prefix = Resources.Strings.PainelStrings.SensorExterno7Prefix;
                            break;
                        case MedidorConfigTarget.SensorExterno8:
                            sensor = InjecaoCompletaSettings.Default.SensorExterno8Config.Sensor;
                            prefix = Resources.Strings.PainelStrings.SensorExterno8Prefix;
                            break;
                        case MedidorConfigTarget.SensorExterno9:
                            sensor = InjecaoCompletaSettings.Default.SensorExterno9Config.Sensor;
                            prefix = Resources.Strings.PainelStrings.SensorExterno9Prefix;
                            break;
                        case MedidorConfigTarget.SensorExterno10:
                            sensor = InjecaoCompletaSettings.Default.SensorExterno10Config.Sensor;
                            prefix = Resources.Strings.PainelStrings.SensorExterno10Prefix;
                            break;
                        case MedidorConfigTarget.SensorExterno11:
                            sensor = InjecaoCompletaSettings.Default.SensorExterno11Config.Sensor;
                            prefix = Resources.Strings.PainelStrings.SensorExterno11Prefix;
                            break;
                        case MedidorConfigTarget.SensorExterno12:
                            sensor = InjecaoCompletaSettings.Default.SensorExterno12Config.Sensor;
                            prefix = Resources.Strings.PainelStrings.SensorExterno12Prefix;
                            break;
                        case MedidorConfigTarget.SensorExterno13:
                            sensor = InjecaoCompletaSettings.Default.SensorExterno13Config.Sensor;
                            prefix = Resources.Strings.PainelStrings.SensorExterno13Prefix;
                            break;
                        case MedidorConfigTarget.SensorExterno14:
                            sensor = InjecaoCompletaSettings.Default.SensorExterno14Config.Sensor;
                            prefix = Resources.Strings.PainelStrings.SensorExterno14Prefix;
                            break;
                        // The enum's zero value; the compiler requires it to differ from the
                        // fourteen labelled members. It keeps sensor 1 and an empty prefix.
                        case default(MedidorConfigTarget):
                            break;
                        default:
                            // Any other target combined with a set Entrada throws here. The catch
                            // below turns the label into the empty string.
                            throw new ArgumentOutOfRangeException();
                    }

                    // Concatenates the converter's result, " - " and the prefix. For example, a
                    // converter result of "A" with prefix "P" gives "A - P". If the converter
                    // returns null, string concatenation treats it as empty, giving " - P".
                    return _sensorExternoLabelConverter.Convert(new object[]
                        {medidorConfig.Entrada.Choice, medidorConfig.Entrada.Nome, sensor},
                        targetType, parameter, culture) + " - " + prefix;
                }

                // The switch is the body of this if, so it runs only for targets the visibility
                // converter classifies as CAN. A PerifericoCan value with no case falls through to
                // the serial check and then to the fallback.
                if (ConfigMedidorCanVisibilityConverter.IsCan(medidorConfig.Target))
                    switch (medidorConfig.PerifericoCan)
                {
                    // Wb1 to Wb4 add " WB4-n" to the channel label. For example, a target of
                    // CanAfrLambda2 with Wb3 gives Can2Label followed by " WB4-3".
                    case CanMedidorCalibracao.Wb1:
                        return GetPerifericoLabel(medidorConfig.Target) + " WB4-1";
                    case CanMedidorCalibracao.Wb2:
                        return GetPerifericoLabel(medidorConfig.Target) + " WB4-2";
                    case CanMedidorCalibracao.Wb3:
                        return GetPerifericoLabel(medidorConfig.Target) + " WB4-3";
                    case CanMedidorCalibracao.Wb4:
                            return GetPerifericoLabel(medidorConfig.Target) + " WB4-4";
                    // The unnumbered Wb value gets a bare " WB" suffix.
                    case CanMedidorCalibracao.Wb:
                            return GetPerifericoLabel(medidorConfig.Target) + " WB";
                    // Egt1 to Egt4 add " EGT-n" in the same way as the WB4 cases.
                    case CanMedidorCalibracao.Egt1:
                            return GetPerifericoLabel(medidorConfig.Target) + " EGT-1";
                    case CanMedidorCalibracao.Egt2:
                            return GetPerifericoLabel(medidorConfig.Target) + " EGT-2";
                    case CanMedidorCalibracao.Egt3:
                            return GetPerifericoLabel(medidorConfig.Target) + " EGT-3";
                    case CanMedidorCalibracao.Egt4:
                            return GetPerifericoLabel(medidorConfig.Target) + " EGT-4";
                }
                    
                // Same suffix table as the CAN branch, but it reads PerifericoSerial and runs only
                // for targets classified as serial. Unmatched values reach the fallback below.
                if (ConfigMedidorCanVisibilityConverter.IsSerial(medidorConfig.Target))
                        switch (medidorConfig.PerifericoSerial)
                    {
                        // A serial target with Wb1 gets its serial channel label followed by "
                        // WB4-1". For example, SerialRpmParaleloAfr gives SerialRx1Label followed
                        // by " WB4-1".
                        case CanMedidorCalibracao.Wb1:
                            return GetPerifericoLabel(medidorConfig.Target) + " WB4-1";
                        case CanMedidorCalibracao.Wb2:
                            return GetPerifericoLabel(medidorConfig.Target) + " WB4-2";
                        case CanMedidorCalibracao.Wb3:
                            return GetPerifericoLabel(medidorConfig.Target) + " WB4-3";
                        case CanMedidorCalibracao.Wb4:
                            return GetPerifericoLabel(medidorConfig.Target) + " WB4-4";
                        case CanMedidorCalibracao.Wb:
                            return GetPerifericoLabel(medidorConfig.Target) + " WB";
                        case CanMedidorCalibracao.Egt1:
                            return GetPerifericoLabel(medidorConfig.Target) + " EGT-1";
                        case CanMedidorCalibracao.Egt2:
                            return GetPerifericoLabel(medidorConfig.Target) + " EGT-2";
                        case CanMedidorCalibracao.Egt3:
                            return GetPerifericoLabel(medidorConfig.Target) + " EGT-3";
                        case CanMedidorCalibracao.Egt4:
                            return GetPerifericoLabel(medidorConfig.Target) + " EGT-4";
                    }

                // Reached for targets that are neither CAN nor serial, and for CAN or serial
                // targets whose peripheral value matched no case. medidorConfig is already known
                // to be non-null at this point.
                return _sensorTargetToStringConverter.Convert(medidorConfig?.Target, targetType, parameter, culture);

            }
            catch (Exception)
            {
                // Any exception in the steps above, for example the out-of-range target thrown in
                // the external-input switch, ends here, and the binding shows a blank label.
                return string.Empty;
            }
        }

        /// <summary>
        /// Maps a target to its channel label: twelve CAN groups of ten targets each, two serial
        /// groups of ten, and two serial RPM targets with labels of their own. Any other target
        /// returns "", so the caller's label becomes just the suffix with its leading space, such
        /// as " WB".
        /// </summary>
        private string GetPerifericoLabel(MedidorConfigTarget target)
        {
            switch (target)
            {
                // CAN channel 1 consists of the members with no numeric suffix. Channels 2 to 12
                // repeat the same ten kinds, with that channel's number appended.
                case MedidorConfigTarget.CanAfrLambda:
                case MedidorConfigTarget.CanAfrEntrada1:
                case MedidorConfigTarget.CanPressAbs:
                case MedidorConfigTarget.CanPressRelComb:
                case MedidorConfigTarget.CanPress2Entrada1:
                case MedidorConfigTarget.CanPress3Entrada1:
                case MedidorConfigTarget.CanPorcCheioCanister:
                case MedidorConfigTarget.CanPress4Entrada1:
                case MedidorConfigTarget.CanPress5Entrada1:
                case MedidorConfigTarget.CanPress6Entrada1:
                    return Resources.Strings.PainelStrings.Can1Label;
                // Channel 2: each member ends in 2 or _2. The remaining groups up to channel 12
                // follow the same pattern.
                case MedidorConfigTarget.CanAfrLambda2:
                case MedidorConfigTarget.CanAfrEntrada1_2:
                case MedidorConfigTarget.CanPressAbs2:
                case MedidorConfigTarget.CanPressRelComb2:
                case MedidorConfigTarget.CanPress2Entrada1_2:
                case MedidorConfigTarget.CanPress3Entrada1_2:
                case MedidorConfigTarget.CanPorcCheioCanister2:
                case MedidorConfigTarget.CanPress4Entrada1_2:
                case MedidorConfigTarget.CanPress5Entrada1_2:
                case MedidorConfigTarget.CanPress6Entrada1_2:
                    return Resources.Strings.PainelStrings.Can2Label;
                case MedidorConfigTarget.CanAfrLambda3:
                case MedidorConfigTarget.CanAfrEntrada1_3:
                case MedidorConfigTarget.CanPressAbs3:
                case MedidorConfigTarget.CanPressRelComb3:
                case MedidorConfigTarget.CanPress2Entrada1_3:
                case MedidorConfigTarget.CanPress3Entrada1_3:
                case MedidorConfigTarget.CanPorcCheioCanister3:
                case MedidorConfigTarget.CanPress4Entrada1_3:
                case MedidorConfigTarget.CanPress5Entrada1_3:
                case MedidorConfigTarget.CanPress6Entrada1_3:
                    return Resources.Strings.PainelStrings.Can3Label;
                case MedidorConfigTarget.CanAfrLambda4:
                case MedidorConfigTarget.CanAfrEntrada1_4:
                case MedidorConfigTarget.CanPressAbs4:
                case MedidorConfigTarget.CanPressRelComb4:
                case MedidorConfigTarget.CanPress2Entrada1_4:
                case MedidorConfigTarget.CanPress3Entrada1_4:
                case MedidorConfigTarget.CanPorcCheioCanister4:
                case MedidorConfigTarget.CanPress4Entrada1_4:
                case MedidorConfigTarget.CanPress5Entrada1_4:
                case MedidorConfigTarget.CanPress6Entrada1_4:
                    return Resources.Strings.PainelStrings.Can4Label;
                case MedidorConfigTarget.CanAfrLambda5:
                case MedidorConfigTarget.CanAfrEntrada1_5:
                case MedidorConfigTarget.CanPressAbs5:
                case MedidorConfigTarget.CanPressRelComb5:
                case MedidorConfigTarget.CanPress2Entrada1_5:
                case MedidorConfigTarget.CanPress3Entrada1_5:
                case MedidorConfigTarget.CanPorcCheioCanister5:
                case MedidorConfigTarget.CanPress4Entrada1_5:
                case MedidorConfigTarget.CanPress5Entrada1_5:
                case MedidorConfigTarget.CanPress6Entrada1_5:
                    return Resources.Strings.PainelStrings.Can5Label;
                case MedidorConfigTarget.CanAfrLambda6:
                case MedidorConfigTarget.CanAfrEntrada1_6:
                case MedidorConfigTarget.CanPressAbs6:
                case MedidorConfigTarget.CanPressRelComb6:
                case MedidorConfigTarget.CanPress2Entrada1_6:
                case MedidorConfigTarget.CanPress3Entrada1_6:
                case MedidorConfigTarget.CanPorcCheioCanister6:
                case MedidorConfigTarget.CanPress4Entrada1_6:
                case MedidorConfigTarget.CanPress5Entrada1_6:
                case MedidorConfigTarget.CanPress6Entrada1_6:
                    return Resources.Strings.PainelStrings.Can6Label;
                case MedidorConfigTarget.CanAfrLambda7:
                case MedidorConfigTarget.CanAfrEntrada1_7:
                case MedidorConfigTarget.CanPressAbs7:
                case MedidorConfigTarget.CanPressRelComb7:
                case MedidorConfigTarget.CanPress2Entrada1_7:
                case MedidorConfigTarget.CanPress3Entrada1_7:
                case MedidorConfigTarget.CanPorcCheioCanister7:
                case MedidorConfigTarget.CanPress4Entrada1_7:
                case MedidorConfigTarget.CanPress5Entrada1_7:
                case MedidorConfigTarget.CanPress6Entrada1_7:
                    return Resources.Strings.PainelStrings.Can7Label;
                case MedidorConfigTarget.CanAfrLambda8:
                case MedidorConfigTarget.CanAfrEntrada1_8:
                case MedidorConfigTarget.CanPressAbs8:
                case MedidorConfigTarget.CanPressRelComb8:
                case MedidorConfigTarget.CanPress2Entrada1_8:
                case MedidorConfigTarget.CanPress3Entrada1_8:
                case MedidorConfigTarget.CanPorcCheioCanister8:
                case MedidorConfigTarget.CanPress4Entrada1_8:
                case MedidorConfigTarget.CanPress5Entrada1_8:
                case MedidorConfigTarget.CanPress6Entrada1_8:
                    return Resources.Strings.PainelStrings.Can8Label;
                case MedidorConfigTarget.CanAfrLambda9:
                case MedidorConfigTarget.CanAfrEntrada1_9:
                case MedidorConfigTarget.CanPressAbs9:
                case MedidorConfigTarget.CanPressRelComb9:
                case MedidorConfigTarget.CanPress2Entrada1_9:
                case MedidorConfigTarget.CanPress3Entrada1_9:
                case MedidorConfigTarget.CanPorcCheioCanister9:
                case MedidorConfigTarget.CanPress4Entrada1_9:
                case MedidorConfigTarget.CanPress5Entrada1_9:
                case MedidorConfigTarget.CanPress6Entrada1_9:
                    return Resources.Strings.PainelStrings.Can9Label;
                case MedidorConfigTarget.CanAfrLambda10:
                case MedidorConfigTarget.CanAfrEntrada1_10:
                case MedidorConfigTarget.CanPressAbs10:
                case MedidorConfigTarget.CanPressRelComb10:
                case MedidorConfigTarget.CanPress2Entrada1_10:
                case MedidorConfigTarget.CanPress3Entrada1_10:
                case MedidorConfigTarget.CanPorcCheioCanister10:
                case MedidorConfigTarget.CanPress4Entrada1_10:
                case MedidorConfigTarget.CanPress5Entrada1_10:
                case MedidorConfigTarget.CanPress6Entrada1_10:
                    return Resources.Strings.PainelStrings.Can10Label;
                case MedidorConfigTarget.CanAfrLambda11:
                case MedidorConfigTarget.CanAfrEntrada1_11:
                case MedidorConfigTarget.CanPressAbs11:
                case MedidorConfigTarget.CanPressRelComb11:
                case MedidorConfigTarget.CanPress2Entrada1_11:
                case MedidorConfigTarget.CanPress3Entrada1_11:
                case MedidorConfigTarget.CanPorcCheioCanister11:
                case MedidorConfigTarget.CanPress4Entrada1_11:
                case MedidorConfigTarget.CanPress5Entrada1_11:
                case MedidorConfigTarget.CanPress6Entrada1_11:
                    return Resources.Strings.PainelStrings.Can11Label;
                case MedidorConfigTarget.CanAfrLambda12:
                case MedidorConfigTarget.CanAfrEntrada1_12:
                case MedidorConfigTarget.CanPressAbs12:
                case MedidorConfigTarget.CanPressRelComb12:
                case MedidorConfigTarget.CanPress2Entrada1_12:
                case MedidorConfigTarget.CanPress3Entrada1_12:
                case MedidorConfigTarget.CanPorcCheioCanister12:
                case MedidorConfigTarget.CanPress4Entrada1_12:
                case MedidorConfigTarget.CanPress5Entrada1_12:
                case MedidorConfigTarget.CanPress6Entrada1_12:
                    return Resources.Strings.PainelStrings.Can12Label;
                // Serial channel 1 consists of the ten serial targets with no numeric suffix.
                case MedidorConfigTarget.SerialRpmParaleloAfr:
                case MedidorConfigTarget.SerialRpmParaleloAfrEntrada1:
                case MedidorConfigTarget.SerialRpmParaleloPressAbsEntrada1:
                case MedidorConfigTarget.SerialRpmParaleloPressRelCombEntrada1:
                case MedidorConfigTarget.SerialRpmParaleloPress2Entrada1:
                case MedidorConfigTarget.SerialRpmParaleloPress3Entrada1:
                case MedidorConfigTarget.SerialRpmParaleloPorcCheioCanister:
                case MedidorConfigTarget.SerialRpmParaleloPress4Entrada1:
                case MedidorConfigTarget.SerialRpmParaleloPress5Entrada1:
                case MedidorConfigTarget.SerialRpmParaleloPress6Entrada1:
                    return Resources.Strings.PainelStrings.SerialRx1Label;
                // Serial channel 2 consists of the same ten kinds, ending in 2 or _2.
                case MedidorConfigTarget.SerialRpmParaleloAfr2:
                case MedidorConfigTarget.SerialRpmParaleloAfrEntrada1_2:
                case MedidorConfigTarget.SerialRpmParaleloPressAbsEntrada1_2:
                case MedidorConfigTarget.SerialRpmParaleloPressRelCombEntrada1_2:
                case MedidorConfigTarget.SerialRpmParaleloPress2Entrada1_2:
                case MedidorConfigTarget.SerialRpmParaleloPress3Entrada1_2:
                case MedidorConfigTarget.SerialRpmParaleloPorcCheioCanister2:
                case MedidorConfigTarget.SerialRpmParaleloPress4Entrada1_2:
                case MedidorConfigTarget.SerialRpmParaleloPress5Entrada1_2:
                case MedidorConfigTarget.SerialRpmParaleloPress6Entrada1_2:
                    return Resources.Strings.PainelStrings.SerialRx2Label;
                // The two RPM targets map one-to-one to their own labels instead of to the serial
                // group labels.
                case MedidorConfigTarget.SerialRpmParaleloRpm1:
                    return Resources.Strings.PainelStrings.SerialRx1EgtMeterLabel;
                case MedidorConfigTarget.SerialRpmParaleloRpm2:
                    return Resources.Strings.PainelStrings.SerialRx2EgtMeterLabel;
            }
            // Any target not listed above, such as a sensor or plain target, gets an empty channel
            // label.
            return "";
        }

        /// <summary>
        /// Only one-way bindings are supported. A binding that writes back through this converter
        /// throws NotSupportedException.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
