/*
 * Two int-backed options, values 0 and 1; the first is the default.
 */
namespace InjecaoCompleta.Model
{
	public enum ModeloWBOption : int
	{
		WB42,
		WB49
	}
}
