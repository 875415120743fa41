/*
 * Two byte-backed sensor types: Hall is 0 and the default, Indutivo is 1.
 */
namespace InjecaoCompleta.Model
{
	public enum SensorRodaFonica : byte
	{
		Hall,
		Indutivo
	}
}
