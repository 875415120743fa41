/*
 * Two int-backed modes: Rampa is 0 and the default, Degrau is 1.
 */
namespace InjecaoCompleta.Model
{
	public enum ModoDelayNitro : int
	{
		Rampa,
		Degrau
	}
}
