/*
 * Two byte-backed choices: TempoTodo is 0 and SomenteAposTwoStep is 1.
 */
namespace InjecaoCompleta.Model
{
    public enum ControleVelocidadeAtivacao : byte
    {
        TempoTodo,
        SomenteAposTwoStep
    }
}
