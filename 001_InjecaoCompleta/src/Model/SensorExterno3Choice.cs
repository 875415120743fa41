/*
 * Three int-backed choices, 0 to 2; Desativado is the default.
 */
namespace InjecaoCompleta.Model
{
	public enum SensorExterno3Choice : int
	{
		Desativado,
		Voltagem,
		Pressao
	}
}
