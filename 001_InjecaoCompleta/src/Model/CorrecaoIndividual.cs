namespace InjecaoCompleta.Model
{
    /// <summary>Correção individual da sonda para uma saída de injetor: o byte do módulo, sem nomes conhecidos.</summary>
    public enum CorrecaoIndividual : byte
    {
    }
}
