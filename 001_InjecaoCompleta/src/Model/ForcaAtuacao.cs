namespace InjecaoCompleta.Model
{
    /// <summary>Força de atuação da borboleta: o byte do módulo, sem nomes conhecidos.</summary>
    public enum ForcaAtuacao : byte
    {
    }
}
