/*
 * Three int-backed modes, 0 to 2; Tempo is the default.
 */
namespace InjecaoCompleta.Model
{
	public enum ModoControleTracaoPonto : int
	{
		Tempo,
		Botao_EGS,
		VariacaoRPM
	}
}
