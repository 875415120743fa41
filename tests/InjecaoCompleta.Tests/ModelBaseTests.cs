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

            tempo.Tempo = 11m;
            Assert.Single(tempo.GetErrors("Tempo"));

            tempo.ValidatePorcentagem = false;
            Assert.False(tempo.HasErrors);
        }
    }
}
