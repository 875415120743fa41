/*
 * Builds and holds the logger channels, one FrequenciaCanalItem per distinct MedidorTarget named
 * by datalogger attributes on the input and output function enums. Each item carries its recording
 * frequency, an enabled flag and a minimum version parsed once, plus a bindable current version
 * set from outside. The indexer looks a channel up by its measurer.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using ALMETO.Core;
using Almeto.Wpf.Graph;
using Semver;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class FrequenciaCanaisCollection : ObservableCollection<FrequenciaCanalItem>
    {
        public FrequenciaCanalItem this[MedidorTarget medidor]
        {
            // First throws InvalidOperationException when no channel has that measurer.
            get { return this.First(n => n.Medidor == medidor); }
        }

        /// <summary>
        /// Cria um canal por medidor com a frequência e a versão mínima do primeiro atributo que o cita; o canal
        /// começa gravando quando o atributo dá a frequência. Os canais não dependem das funções escolhidas
        /// nas entradas, para que mapas de módulos diferentes tenham os mesmos canais.
        /// </summary>
        public static FrequenciaCanaisCollection CriarComMedidores(FuncaoEntradaCollection funcoesEntrada)
        {
            var canais = new FrequenciaCanaisCollection();
            // Input fields come before output fields, so when both cite the same measurer the
            // input attribute's frequency and version are the ones kept.
            var fields = typeof(FuncaoEntradaOption).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Concat(typeof(FuncaoSaidaOption).GetFields(BindingFlags.Public | BindingFlags.Static));
            foreach (var field in fields)
            {
                // On one field, plain datalogger attributes are taken before closed-loop ones; a
                // closed-loop channel gets the default frequency and no minimum version, so it
                // starts disabled.
                var medidores = field.GetCustomAttributes<DataloggerConfigDataAttribute>()
                    .Select(n => new FrequenciaCanalItem(n.Medidor, n.Freq, n.MinVersion))
                    .Concat(field.GetCustomAttributes<ClosedLoopDataloggerConfigDataAttribute>()
                        .Select(n => new FrequenciaCanalItem(n.Medidor, default(GravacaoLogger), null)));
                foreach (var canal in medidores)
                {
                    // First occurrence wins: a later item whose measurer is already present is
                    // dropped.
                    if (canais.All(n => n.Medidor != canal.Medidor))
                    {
                        canais.Add(canal);
                    }
                }
            }
            return canais;
        }
    }

    [Serializable]
    public class FrequenciaCanalItem : ModelBase
    {
        private GravacaoLogger _frequencia;
        private bool _isEnabled;
        private SemVersion _currentVersion;

        public FrequenciaCanalItem(MedidorTarget medidor, GravacaoLogger frequencia, string minVersion)
        {
            Medidor = medidor;
            _frequencia = frequencia;
            // Enabled exactly when the attribute supplied a non-default frequency.
            _isEnabled = frequencia != default(GravacaoLogger);
            // A null string means no minimum; a malformed one makes SemVersion.Parse throw, which
            // aborts CriarComMedidores.
            MinVersion = minVersion != null ? SemVersion.Parse(minVersion) : null;
        }

        public MedidorTarget Medidor { get; private set; }

        public SemVersion MinVersion { get; private set; }

        public GravacaoLogger Frequencia
        {
            get { return _frequencia; }
            set
            {
                if (_frequencia == value)
                    return;
                _frequencia = value;
                RaisePropertyChanged(() => Frequencia);
            }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                if (_isEnabled == value)
                    return;
                _isEnabled = value;
                RaisePropertyChanged(() => IsEnabled);
            }
        }

        public SemVersion CurrentVersion
        {
            get { return _currentVersion; }
            set
            {
                if (_currentVersion == value)
                    return;
                _currentVersion = value;
                RaisePropertyChanged(() => CurrentVersion);
            }
        }
    }
}
