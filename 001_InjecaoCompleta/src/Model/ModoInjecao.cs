/*
 * Three byte-backed modes, 0 to 2; Normal is the default.
 */
namespace InjecaoCompleta.Model
{
	public enum ModoInjecao : byte
	{
		Normal,
		Alternado,
		Sequencial
	}
}
