namespace InjecaoCompleta.Painel
{
    // The function of the module input that an external-sensor gauge reads. The first commit names only None; the
    // other functions are not invented.
    public enum ExternalInput
    {
        None
    }
}
