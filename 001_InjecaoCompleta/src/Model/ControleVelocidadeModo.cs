/*
 * Byte-backed mode enum with a single member, Tempo, valued 0.
 */
namespace InjecaoCompleta.Model
{
    public enum ControleVelocidadeModo : byte
    {
        Tempo
    }
}
