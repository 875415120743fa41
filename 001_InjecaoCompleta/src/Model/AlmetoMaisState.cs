/*
 * Four byte-backed states, 0 to 3; BotaoSolto is 0 and the default.
 */
namespace InjecaoCompleta.Model
{
	public enum AlmetoMaisState : byte
	{
		BotaoSolto,
		Delay,
		CtrlAtivo,
		BotalApertado
	}
}
