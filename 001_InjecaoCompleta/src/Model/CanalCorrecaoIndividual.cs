namespace InjecaoCompleta.Model
{
    /// <summary>Canal (sonda) da correção individual de uma saída de injetor: o byte do módulo, sem nomes conhecidos.</summary>
    public enum CanalCorrecaoIndividual : byte
    {
    }
}
