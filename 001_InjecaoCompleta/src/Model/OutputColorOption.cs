/*
 * Four int-backed colors; FuncaoSaidaOption wire options use only Gray, Yellow and Blue.
 */
namespace InjecaoCompleta.Model
{
	public enum OutputColorOption
	{
		Gray,
		Yellow,
		Blue,
		Orange
	}
}
