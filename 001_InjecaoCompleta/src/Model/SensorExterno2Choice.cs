/*
 * Three int-backed choices, 0 to 2; Desativado is the default.
 */
namespace InjecaoCompleta.Model
{
	public enum SensorExterno2Choice : int
	{
		Desativado,
		Voltagem,
		PressaoDeCombustivel
	}
}
