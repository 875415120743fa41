/*
 * A single int-backed option, TwoStep, with value 0, which is also the default.
 */
namespace InjecaoCompleta.Model
{
	public enum SaidaTemporizadaOptions : int
	{
		TwoStep
	}
}
