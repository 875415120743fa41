/*
 * Four int-backed modes, 0 to 3; only SolenoideLenta, the default, has no existence condition,
 * while the three MotorPasso modes require the same Modulo.
 */
namespace InjecaoCompleta.Model
{
	public enum ModoFuncionamentoMotorPasso : int
	{
		SolenoideLenta,

		[ModoFuncionamentoMotorPassoExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		MotorPassoFixo,

		[ModoFuncionamentoMotorPassoExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		MotorPassoNormal,

		[ModoFuncionamentoMotorPassoExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		MotorPassoAutomatico,
	}
}
