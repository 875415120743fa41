/*
 * Four int-backed choices, 0 to 3; BandaEstreita is the default.
 */
namespace InjecaoCompleta.Model
{
	public enum SensorSondaChoice : int
	{
		BandaEstreita,
		BandaLarga,
		Lsu4_2,
		Oniomterica
	}
}
