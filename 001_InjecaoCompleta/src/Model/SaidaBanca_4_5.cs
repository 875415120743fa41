/*
 * A byte-backed enum with two choices: ComandoVariavel is 0 and SaidaInjecao is 1.
 */
namespace InjecaoCompleta.Model
{
    public enum SaidaBanca_4_5 : byte
    {
        ComandoVariavel,
        SaidaInjecao
    }
}
