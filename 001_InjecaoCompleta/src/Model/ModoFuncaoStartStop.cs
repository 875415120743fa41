/*
 * Two byte-backed modes: SomenteStart is 0 and the default, StartStop is 1.
 */
namespace InjecaoCompleta.Model
{
	public enum ModoFuncaoStartStop : byte
	{
		SomenteStart,
		StartStop
	}
}
