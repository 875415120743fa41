/*
 * Three int-backed choices, 0 to 2; Desconectado is the default.
 */
namespace InjecaoCompleta.Model
{
	public enum SensorExterno1Choice : int
	{
		Desconectado,
		MapExterno,
		PressaoDeOleo
	}
}
