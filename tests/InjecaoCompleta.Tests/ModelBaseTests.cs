using System.Collections.Generic;
using System.Linq;
using ALMETO.Core;
using ALMETO.Infrastructure.Models;
using ValidationHelpers;
using Xunit;

namespace InjecaoCompleta.Tests
{
    public class ModelBaseTests
    {
        private class Limitador : ModelBase
        {
            private ushort _rpm;

            public ushort Rpm
            {
                get { return _rpm; }
                set
                {
                    _rpm = value;
                    ValidateRange(() => Rpm, value, (ushort)400, (ushort)20000, (ushort)400, ErrorLevel.Hint);
                    RaisePropertyChanged(() => Rpm);
                }
            }
        }

        [Fact]
        public void ValidateRangeReportsAValueOutOfRangeAndClearsItWhenBackInRange()
        {
            var limitador = new Limitador();
            var changed = new List<string>();
            limitador.ErrorsChanged += (s, e) => changed.Add(e.PropertyName);

            limitador.Rpm = 300;
            var error = limitador.GetErrors("Rpm").Cast<ValidationError>().Single();
            Assert.Equal(ErrorLevel.Hint, error.Level);
            Assert.True(limitador.HasErrors);
            Assert.Equal(300, limitador.Rpm);

            limitador.Rpm = 6000;
            Assert.False(limitador.HasErrors);
            Assert.Empty(limitador.GetErrors("Rpm"));
            Assert.Equal(new[] { "Rpm", "Rpm" }, changed);
        }

        [Fact]
        public void InjectionTimeLongerThanTheCycleAtItsRotationIsReportedOnlyWhileValidated()
        {
            var tempo = new OperableTempoInjecao(10m) { RotationForDutyCicle = 12000 };
            tempo.ValidatePorcentagem = true;
            Assert.False(tempo.HasErrors);

            tempo.Tempo = 11m;
            Assert.Single(tempo.GetErrors("Tempo"));

            tempo.ValidatePorcentagem = false;
            Assert.False(tempo.HasErrors);
        }
    }
}
