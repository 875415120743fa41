/*
 * Five byte-backed modes, 0 to 4; Desativado is the default.
 */
namespace InjecaoCompleta.Model
{
	public enum ModoBooster : byte
	{
		Desativado,
		BotaoSimples,
		BotaoPorTempo,
		BotaoPorRPM,
		AutomaticoRPM
	}
}
