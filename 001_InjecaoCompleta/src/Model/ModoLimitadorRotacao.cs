/*
 * Four byte-backed modes, 0 to 3; Desligado is 0 and the default.
 */
namespace InjecaoCompleta.Model
{
	public enum ModoLimitadorRotacao : byte
	{
		Desligado,
		Combustivel,
		Ignicao,
		IgnicaoECombustivel,
	}
}
