namespace InjecaoCompleta.Settings
{
    public enum TemperatureUnits
    {
        Celsius,
        Farenheit
    }

}
