namespace InjecaoCompleta.Services.DeviceEFI
{
    /// <summary>
    /// Signature of IDeviceEFIService.AlarmOn. The AlarmType values below equal the mask positions
    /// in the block comment, 0 through 7: position 5, for example, is BaixaPressaoOleo = 5. Keep
    /// the numbers explicit and in step with those positions, so eight alarms stay mapped one to
    /// one.
    /// </summary>
    public delegate void AlarmEventHandler(object sender, AlarmEventArgs e);

    /*
     [0] = MASK_ALARME_TEMP_MOTOR => EXCESSO TEMPERATURA MOTOR
     [1] = MASK_ALARME_PRESSAO => EXCESSO PRESSAO
     [2] = MASK_ALARME_ROTACAO => EXCESSO ROTAÇÃO
     [3] = MASK_ALARME_BICO_1 => BICO 1 ABERTO
     [4] = MASK_ALARME_BICO_2 => BICO 2 ABERTO
     [5] = MASK_ALARME_PRESSAO_OLEO => BAIXA PRESSAO OLEO
     [6] = MASK_ALARME_FASE => PROBLEMA EM ALGUM CILINDRO (BICO OU BOBINA)
     [7] = MASK_ALARME_PRESSAO_COMBUSTIVEL => BAIXA PRESSAO COMBUSTÍVEL
     */
    public enum AlarmType
    {
        /// <summary>
        /// Foi identificado que a temperatura do motor está acima do valor parametrizado
        /// </summary>
        ExcessoTemperaturaMotor = 0,
        /// <summary>
        /// Foi identificado que a pressão está acima do valor parametrizado
        /// </summary>
        ExcessoPressao = 1,
        /// <summary>
        /// Foi identificado que a rotação está acima do valor parametrizado
        /// </summary>
        ExcessoRotacao = 2,
        /// <summary>
        /// Foi identificado que o bico 1 está aberto
        /// </summary>
        BicoInjetor1Aberto = 3,
        /// <summary>
        /// Foi identificado que o bico 2 está aberto
        /// </summary>
        BicoInjetor2Aberto = 4,
        /// <summary>
        /// Foi identificado que a pressao do óleo está abaixo do valor parametrizado
        /// </summary>
        BaixaPressaoOleo = 5,
        /// <summary>
        /// Foi identificado um problema em algum cilindro (bico ou bobina)
        /// </summary>
        Fase = 6,
        /// <summary>
        ///  Foi identificado que a pressao do combustível está abaixo do valor parametrizado
        /// </summary>
        BaixaPressaoComb = 7
    }
}
