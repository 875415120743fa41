/*
 * Two byte-backed choices: InicioPulso is 0 and the default, FinalPulso is 1.
 */
namespace InjecaoCompleta.Model
{
	public enum SincronismoInjecao : byte
	{
		InicioPulso,
		FinalPulso
	}
}
