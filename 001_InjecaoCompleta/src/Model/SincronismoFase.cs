/*
 * Two byte-backed choices, 0 and 1; Graus_1_360 is the default.
 */
namespace InjecaoCompleta.Model
{
	public enum SincronismoFase : byte
	{
		Graus_1_360,
		Graus_361_720
	}
}
