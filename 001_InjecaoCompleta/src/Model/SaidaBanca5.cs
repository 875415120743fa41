/*
 * Two byte-backed choices: Booster is 0 and the default, Banca3 is 1.
 */
namespace InjecaoCompleta.Model
{
	public enum SaidaBanca5 : byte
	{
		Booster,
		Banca3
	}
}
