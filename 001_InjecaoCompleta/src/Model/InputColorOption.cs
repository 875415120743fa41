namespace InjecaoCompleta.Model
{
    /// <summary>Cor do fio de uma entrada; sem cor (null) é o fio branco.</summary>
    public enum InputColorOption
    {
        Pink,
        PinkRed
    }
}
