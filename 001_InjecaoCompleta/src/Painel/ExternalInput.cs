namespace InjecaoCompleta.Painel
{
    // The function of the module input that an external-sensor gauge reads.
    public enum ExternalInput
    {
        /// <summary>
        /// None is 0, so an unset ExternalInput field or default value reads as None.
        /// </summary>
        None
    }
}
