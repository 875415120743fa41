/*
 * Two int-backed modes; LentaPorRPM is 0 and the default.
 */
namespace InjecaoCompleta.Model
{
	public enum ModoControleMarchaLenta : int
	{
		LentaPorRPM,
		LentaPorTemperatura
	}
}
