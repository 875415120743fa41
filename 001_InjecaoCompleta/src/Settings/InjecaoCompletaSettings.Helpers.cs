/*
 * Converts values for display in the units chosen in the settings, and keeps the gauge and
 * datalogger channel lists filled with defaults. The conversions read TemperatureUnit and
 * PressureUnit each time they run. The add helpers act only when no entry for the target exists,
 * so they can run on every load without replacing entries or making duplicates. AddIfDoesNotExist
 * places a new channel right after a given one.
 */
namespace InjecaoCompleta.Settings
{
    using InjecaoCompleta.Painel;
    using Almeto.Wpf.Graph;
    using System;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Windows.Media;

    public sealed partial class InjecaoCompletaSettings
    {
        // Stoichiometric air/fuel ratios: lambda 1 of each fuel.
        private const decimal AfrEstequiometricoGasolina = 14.7M;
        private const decimal AfrEstequiometricoEtanol = 9.0M;
        private const decimal AfrEstequiometricoMetanol = 6.4M;

        /// <summary>
        /// These factors multiply a value in bar: 2 bar is 29.0076 psi or 200 kPa.
        /// </summary>
        private const decimal PsiPorBar = 14.5038M;
        private const decimal KpaPorBar = 100M;

        // The group numbers a datalogger channel can be put in (1..MaxGroupCount); rebuilt at each load.
        public ObservableCollection<int> GroupOptions { get; private set; }

        public VendorFunctionCollection VendorFunctions { get; private set; }

        public static decimal Afr_GasolinaToLambda(decimal afr)
        {
            // Divides by the fuel's stoichiometric ratio: 13.23 for gasoline gives 0.9, and 14.7
            // gives 1.
            return afr / AfrEstequiometricoGasolina;
        }

        public static decimal Afr_EtanolToLambda(decimal afr)
        {
            return afr / AfrEstequiometricoEtanol;
        }

        public static decimal Afr_MetanolToLambda(decimal afr)
        {
            return afr / AfrEstequiometricoMetanol;
        }

        public decimal GetTemperature(decimal celsius)
        {
            // Any unit other than Farenheit returns the Celsius value unchanged; 100 °C gives 212
            // °F.
            switch (TemperatureUnit)
            {
                case TemperatureUnits.Farenheit:
                    return celsius * 9M / 5M + 32M;
                default:
                    return celsius;
            }
        }

        public T GetTemperature<T>(decimal celsius)
        {
            // Converts with the invariant culture. For an integer T the decimal is rounded to the
            // nearest value with ties to even, so 36.5 becomes 36; a T that decimal cannot convert
            // to throws InvalidCastException.
            return (T)Convert.ChangeType(GetTemperature(celsius), typeof(T), CultureInfo.InvariantCulture);
        }

        public decimal GetPressure(decimal bar, int decimals)
        {
            decimal pressure;
            switch (PressureUnit)
            {
                case PressureUnits.Psi:
                    pressure = bar * PsiPorBar;
                    break;
                case PressureUnits.Kpa:
                    pressure = bar * KpaPorBar;
                    break;
                default:
                    pressure = bar;
                    break;
            }
            // Math.Round on decimal rounds half to even: 2 bar in psi with 1 decimal gives 29.0,
            // and 0.125 with 2 decimals gives 0.12.
            return Math.Round(pressure, decimals);
        }

        private void AddMedidorIfDoesNotExist(MedidorConfigTarget target, MedidorType medidorType, CanMedidorCalibracao perifericoCan, CanMedidorCalibracao perifericoSerial)
        {
            // Relies on the indexer giving null for a target with no entry. An existing entry is
            // left as it is, with its settings.
            if (MedidorConfig[target] == null)
            {
                MedidorConfig.Add(new MedidorConfigItem() { Target = target, MedidorType = medidorType, PerifericoCan = perifericoCan, PerifericoSerial = perifericoSerial });
            }
        }

        private void AddMedidorTempoRealIfDoesNotExist(MedidorConfigTarget target, ChannelSource channelSource, MedidorType medidorType)
        {
            // Same rule for the real-time list. Here ChannelSource is set instead of the
            // peripheral calibrations.
            if (MedidoresTempoRealConfig[target] == null)
            {
                MedidoresTempoRealConfig.Add(new MedidorConfigItem() { Target = target, ChannelSource = channelSource, MedidorType = medidorType });
            }
        }

        private void UpdateMedidoresConfigsFormats()
        {
            foreach (MedidorConfigItem item in MedidorConfig)
            {
                // Digital gauges show no decimals and all others show two, so 3.14159 shows as "3"
                // or "3.14". Only MedidorConfig is updated, not MedidoresTempoRealConfig.
                item.Format = item.MedidorType == MedidorType.Digital ? "F0" : "F2";
            }
        }

        private void AddIfDoesNotExist(SensorTarget target, Color seriesColor, SensorTarget? after, int filterLevel, bool isVisibleInGraph, bool isVisibleInLegend, double seriesThickness)
        {
            if (DataloggerCanalConfig.Any(n => n.Target == target))
            {
                return;
            }

            var item = new DataloggerCanalConfigItem()
            {
                Target = target,
                SeriesColor = seriesColor,
                FilterLevel = filterLevel,
                IsVisibleInGraph = isVisibleInGraph,
                IsVisibleInLegend = isVisibleInLegend,
                SeriesThickness = seriesThickness
            };

            // A missing anchor appends the item at the end, whether after is null or no channel
            // has that target. An anchor added later does not move the item.
            var anterior = after == null ? null : DataloggerCanalConfig.FirstOrDefault(n => n.Target == after.Value);
            if (anterior == null)
            {
                DataloggerCanalConfig.Add(item);
            }
            else
            {
                // Inserted right after the anchor, which pushes the following channels down one
                // place.
                DataloggerCanalConfig.Insert(DataloggerCanalConfig.IndexOf(anterior) + 1, item);
            }
        }

        private void RemoveIfExists(SensorTarget target)
        {
            // ToList takes a copy first, because removing from the collection while enumerating it
            // would throw. Every entry with the target is removed, duplicates included.
            foreach (var item in DataloggerCanalConfig.Where(n => n.Target == target).ToList())
            {
                DataloggerCanalConfig.Remove(item);
            }
        }

        private static string DefaultFolder(string name)
        {
            // Builds the path under the user's Documents folder but does not create it. If name is
            // a rooted path, Path.Combine returns name alone.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "ALMETO", "InjecaoCompleta", name);
        }
    }
}
