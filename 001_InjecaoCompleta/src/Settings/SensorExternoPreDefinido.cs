namespace InjecaoCompleta.Settings
{
    public enum SensorExternoPreDefinido
    {
        Nenhum,
        Configuravel,
        Egt
    }
}
