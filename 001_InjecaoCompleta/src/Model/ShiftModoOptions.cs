/*
 * Three int-backed modes, 0 to 2; EstagiosOff is the default.
 */
namespace InjecaoCompleta.Model
{
	public enum ShiftModoOptions : int
	{
		EstagiosOff,
		EstagiosAutomatico,
		EstagiosEgs
	}
}
