/*
 * Two int-backed load types: TPS is 0 and the default, MAP is 1.
 */
namespace InjecaoCompleta.Model
{
	public enum TipoCarga : int
	{
		TPS,
		MAP
	}
}
