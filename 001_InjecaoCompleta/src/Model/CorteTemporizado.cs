/*
 * A rev-limiter pre-cut setting with an RPM threshold and a time. Both setters go through a
 * PropertyNotifier that is built over RaisePropertyChanged. The RPM setter also validates its
 * value and re-announces IsTempoEnabled. IsTempoEnabled is true only while the RPM is above its
 * minimum of 400.
 */
using ALMETO.Core;
using Almeto.Mvvm;
using System.Linq.Expressions;
using ValidationHelpers;

namespace InjecaoCompleta.Model
{
    public class CorteTemporizado : ModelBase
    {
        public const ushort DefaultPreCorteLimitadorRpm = 400;
        public const ushort MaximoPreCorteLimitadorRpm = 20000;
        public const ushort MinimoPreCorteLimitadorRpm = 400;
        public static readonly decimal DefaultPreCorteLimitadorTempo = 0;
        public static readonly decimal MaximoPreCorteLimitadorTempo = (decimal)2.5;
        public static readonly decimal MinimoPreCorteLimitadorTempo = 0;

        private readonly PropertyNotifier _propertyNotifier;

        /// <summary>
        /// Starts at 0, not at DefaultPreCorteLimitadorRpm, so IsTempoEnabled is false until a
        /// value above 400 is set.
        /// </summary>
        private ushort _preCorteLimitadorRpm;
        private decimal _preCorteLimitadorTempo;

        public CorteTemporizado()
        {
            _propertyNotifier = new PropertyNotifier(RaisePropertyChanged);
        }

        public ushort PreCorteLimitadorRpm
        {
            get { return _preCorteLimitadorRpm; }
            set
            {
                // This setter has no early return. The validation and the IsTempoEnabled
                // notification below run even when the value is unchanged.
                _propertyNotifier.SetAndRaiseIfNecessary(ref _preCorteLimitadorRpm, value);                

                // Validates the incoming value against the range of 400 to 20000.
                ValidateRange(
                    () => PreCorteLimitadorRpm, value,
                    MinimoPreCorteLimitadorRpm,
                    MaximoPreCorteLimitadorRpm,
                    DefaultPreCorteLimitadorRpm, ErrorLevel.Hint);

                // IsTempoEnabled has no setter, so this call tells bindings to read it again after
                // the RPM changes.
                RaisePropertyChanged(() => IsTempoEnabled);                
            }
        }

        public decimal PreCorteLimitadorTempo
        {
            get { return _preCorteLimitadorTempo; }
            set
            {
                _propertyNotifier.SetAndRaiseIfNecessary(ref _preCorteLimitadorTempo, value);
            }
        }        

        public bool IsTempoEnabled
        {
            // The comparison is strict. At 400 the result is false, and at 401 it is true.
            get { return PreCorteLimitadorRpm > MinimoPreCorteLimitadorRpm; }
        }
    }
}
