namespace InjecaoCompleta.Painel
{
    // The function of the module input that an external-sensor gauge reads: the input functions the datalogger
    // can record as external inputs (Model/FuncaoEntradaOption's [ExternalInputDataloggerConfigData] members).
    public enum ExternalInput
    {
        None,
        Analogico,
        SensorPressao,
        PressaoCombustivel,
        PressaoOleo,
        ReferenciaRpm,
        TempOleo,
        TempComb,
        TempOutros
    }
}
