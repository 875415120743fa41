/*
 * Four int-backed options, 0 to 3; Outros is the default.
 */
namespace InjecaoCompleta.Model
{
	public enum PressaoOption : int
	{
		Outros,
		Spi10,
		Spi14,
		Spi17
	}
}
