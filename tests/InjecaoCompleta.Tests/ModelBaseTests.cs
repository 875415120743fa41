/*
 * Checks when injection-time cells report errors. A time longer than the cycle is reported only
 * while ValidatePorcentagem is on. A PWM duty cycle out of range is reported only while the cell
 * is in percent mode.
 */
using ALMETO.Infrastructure.Models;
using Xunit;

namespace InjecaoCompleta.Tests
{
    public class ModelBaseTests
    {
        [Fact]
        public void InjectionTimeLongerThanTheCycleAtItsRotationIsReportedOnlyWhileValidated()
        {
            var tempo = new OperableTempoInjecao(10m) { RotationForDutyCicle = 12000 };
            tempo.ValidatePorcentagem = true;
            Assert.False(tempo.HasErrors);

            // At 12000 rpm the limit lies between 10 and 11 ms: 10 passes and 11 gives one error
            // on Tempo.
            tempo.Tempo = 11m;
            Assert.Single(tempo.GetErrors("Tempo"));

            tempo.ValidatePorcentagem = false;
            Assert.False(tempo.HasErrors);
        }

        [Fact]
        public void ADutyCycleOutOfRangeIsNoLongerReportedWhenTheCellGoesBackToATime()
        {
            var tempo = new TempoInjecaoPwm(150m) { Modo = TempoInjecaoPwm.ModoOptions.Porcentagem };
            Assert.True(tempo.HasErrors);

            tempo.Modo = TempoInjecaoPwm.ModoOptions.Tempo;
            Assert.False(tempo.HasErrors);
        }
    }
}
