/*
 * Declares the output functions as an int-backed enum with implicit values 0 to 55 in declaration
 * order. Each member may carry wire options per OutputColorOption, existence conditions on a
 * Modulo, a minimum version or both, and datalogger targets, including closed-loop ones for the
 * injector outputs. A member can list several wire options, one per color, each with its own int
 * array; an empty array is still a declared option, unlike a color left out. No value is explicit,
 * so adding or moving a member renumbers every member after it and changes what any stored integer
 * refers to.
 */
namespace InjecaoCompleta.Model
{
	public enum FuncaoSaidaOption : int
	{
		/// <summary>
		/// Value 0 and the default; like EletroV1, EletroV2, BombaCombustivel, Tacometro,
		/// ArCondicionado and Alarme, it has no attributes.
		/// </summary>
		SemFuncao,

		/// <summary>
		/// Ignicao is the only member with IgnitionOutputDataloggerConfigData and lists Gray 1 to
		/// 8, while SerialTx below lists Gray 8 alone.
		/// </summary>
		[FuncaoSaidaOptionWireOption(OutputColorOption.Gray, new int[] { 1, 2, 3, 4, 5, 6, 7, 8 })]
		[FuncaoSaidaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		[IgnitionOutputDataloggerConfigData]
		Ignicao,

		/// <summary>
		/// IgnicaoDistribuidor declares only a Yellow option with an empty array.
		/// </summary>
		[FuncaoSaidaOptionWireOption(OutputColorOption.Yellow, new int[] { })]
		IgnicaoDistribuidor,

		[FuncaoSaidaOptionWireOption(OutputColorOption.Gray, new int[] { 8 })]
		SerialTx,

		EletroV1,

		EletroV2,

		BombaCombustivel,

		[FuncaoSaidaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		ComandoVariavel,

		/// <summary>
		/// ComandoVariavelPwm1 and Pwm2 differ only in their PwmSaida1 or PwmSaida2 target: Yellow
		/// lists 1 to 4, and Gray and Blue are empty. ComandoVariavel above has only the Modulo
		/// condition.
		/// </summary>
		[FuncaoSaidaOptionWireOption(OutputColorOption.Gray, new int[] { })]
		[FuncaoSaidaOptionWireOption(OutputColorOption.Yellow, new int[] { 1, 2, 3, 4 })]
		[FuncaoSaidaOptionWireOption(OutputColorOption.Blue, new int[] { })]
		[FuncaoSaidaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.PwmSaida1)]
		ComandoVariavelPwm1,

		[FuncaoSaidaOptionWireOption(OutputColorOption.Gray, new int[] { })]
		[FuncaoSaidaOptionWireOption(OutputColorOption.Yellow, new int[] { 1, 2, 3, 4 })]
		[FuncaoSaidaOptionWireOption(OutputColorOption.Blue, new int[] { })]
		[FuncaoSaidaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.PwmSaida2)]
		ComandoVariavelPwm2,

		Tacometro,

		/// <summary>
		/// Booster declares empty Yellow and Blue options under the Modulo condition;
		/// SolenoideLenta below has the same two options without any condition.
		/// </summary>
		[FuncaoSaidaOptionWireOption(OutputColorOption.Yellow, new int[] { })]
		[FuncaoSaidaOptionWireOption(OutputColorOption.Blue, new int[] { })]
		[FuncaoSaidaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		Booster,

		ArCondicionado,

		/// <summary>
		/// ShiftLight has only a LogicOut_2 target, with no wire option or existence condition.
		/// </summary>
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.LogicOut_2)]
		ShiftLight,

		[FuncaoSaidaOptionWireOption(OutputColorOption.Yellow, new int[] { })]
		[FuncaoSaidaOptionWireOption(OutputColorOption.Blue, new int[] { })]
		SolenoideLenta,

		/// <summary>
		/// The four MotorPasso members share Yellow 1 to 4 and the Modulo condition; only
		/// MotorPassoA1 has a datalogger target.
		/// </summary>
		[FuncaoSaidaOptionWireOption(OutputColorOption.Yellow, new int[] { 1, 2, 3, 4 })]
		[FuncaoSaidaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.MotorPasso)]
		MotorPassoA1,

		[FuncaoSaidaOptionWireOption(OutputColorOption.Yellow, new int[] { 1, 2, 3, 4 })]
		[FuncaoSaidaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		MotorPassoA2,

		[FuncaoSaidaOptionWireOption(OutputColorOption.Yellow, new int[] { 1, 2, 3, 4 })]
		[FuncaoSaidaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		MotorPassoB1,

		[FuncaoSaidaOptionWireOption(OutputColorOption.Yellow, new int[] { 1, 2, 3, 4 })]
		[FuncaoSaidaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		MotorPassoB2,

		/// <summary>
		/// BorboletaM1 and BorboletaM2 carry identical attributes, each listing MarcaMotorPasso and
		/// MarcaMotorPasso_2.
		/// </summary>
		[FuncaoSaidaOptionWireOption(OutputColorOption.Yellow, new int[] { 1, 2, 3, 4 })]
		[FuncaoSaidaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.MarcaMotorPasso)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.MarcaMotorPasso_2)]
		BorboletaM1,

		[FuncaoSaidaOptionWireOption(OutputColorOption.Yellow, new int[] { 1, 2, 3, 4 })]
		[FuncaoSaidaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.MarcaMotorPasso)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.MarcaMotorPasso_2)]
		BorboletaM2,

		/// <summary>
		/// SaidaInjetor1 to SaidaInjetor8 (values 21 to 28) share one pattern: an empty Blue
		/// option, PulsoInjetorN and TempoInjetorN targets, a ClosedLoop entry on
		/// LambdaMalhaFechada with suffix _N from the second injector on, and
		/// AdvancedClosedLoopDataloggerConfigData. For example, SaidaInjetor3 is value 23 and uses
		/// LambdaMalhaFechada_3.
		/// </summary>
		[FuncaoSaidaOptionWireOption(OutputColorOption.Blue, new int[] { })]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.PulsoInjetor1)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.TempoInjetor1)]
		[ClosedLoopDataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.LambdaMalhaFechada)]
		[AdvancedClosedLoopDataloggerConfigData]
		SaidaInjetor1,

		[FuncaoSaidaOptionWireOption(OutputColorOption.Blue, new int[] { })]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.PulsoInjetor2)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.TempoInjetor2)]
		[ClosedLoopDataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.LambdaMalhaFechada_2)]
		[AdvancedClosedLoopDataloggerConfigData]
		SaidaInjetor2,

		[FuncaoSaidaOptionWireOption(OutputColorOption.Blue, new int[] { })]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.PulsoInjetor3)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.TempoInjetor3)]
		[ClosedLoopDataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.LambdaMalhaFechada_3)]
		[AdvancedClosedLoopDataloggerConfigData]
		SaidaInjetor3,

		[FuncaoSaidaOptionWireOption(OutputColorOption.Blue, new int[] { })]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.PulsoInjetor4)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.TempoInjetor4)]
		[ClosedLoopDataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.LambdaMalhaFechada_4)]
		[AdvancedClosedLoopDataloggerConfigData]
		SaidaInjetor4,

		/// <summary>
		/// From SaidaInjetor5 on, the injector outputs add the Modulo condition that outputs 1 to 4
		/// lack.
		/// </summary>
		[FuncaoSaidaOptionWireOption(OutputColorOption.Blue, new int[] { })]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.PulsoInjetor5)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.TempoInjetor5)]
		[ClosedLoopDataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.LambdaMalhaFechada_5)]
		[AdvancedClosedLoopDataloggerConfigData]
		[FuncaoSaidaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		SaidaInjetor5,

		[FuncaoSaidaOptionWireOption(OutputColorOption.Blue, new int[] { })]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.PulsoInjetor6)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.TempoInjetor6)]
		[ClosedLoopDataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.LambdaMalhaFechada_6)]
		[AdvancedClosedLoopDataloggerConfigData]
		[FuncaoSaidaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		SaidaInjetor6,

		[FuncaoSaidaOptionWireOption(OutputColorOption.Blue, new int[] { })]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.PulsoInjetor7)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.TempoInjetor7)]
		[ClosedLoopDataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.LambdaMalhaFechada_7)]
		[AdvancedClosedLoopDataloggerConfigData]
		[FuncaoSaidaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		SaidaInjetor7,

		[FuncaoSaidaOptionWireOption(OutputColorOption.Blue, new int[] { })]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.PulsoInjetor8)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.TempoInjetor8)]
		[ClosedLoopDataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.LambdaMalhaFechada_8)]
		[AdvancedClosedLoopDataloggerConfigData]
		[FuncaoSaidaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		SaidaInjetor8,

		/// <summary>
		/// All eight supplementary injector outputs (values 29 to 36) name the same two targets,
		/// PulsoInjetorSuplementar1 and TempoInjetor9, and declare no wire option, so they differ
		/// only by value.
		/// </summary>
		[FuncaoSaidaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.PulsoInjetorSuplementar1)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.TempoInjetor9)]
		SaidaInjetorSuplementar1,

		[FuncaoSaidaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.PulsoInjetorSuplementar1)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.TempoInjetor9)]
		SaidaInjetorSuplementar2,

		[FuncaoSaidaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.PulsoInjetorSuplementar1)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.TempoInjetor9)]
		SaidaInjetorSuplementar3,

		[FuncaoSaidaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.PulsoInjetorSuplementar1)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.TempoInjetor9)]
		SaidaInjetorSuplementar4,

		[FuncaoSaidaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.PulsoInjetorSuplementar1)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.TempoInjetor9)]
		SaidaInjetorSuplementar5,

		[FuncaoSaidaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.PulsoInjetorSuplementar1)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.TempoInjetor9)]
		SaidaInjetorSuplementar6,

		[FuncaoSaidaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.PulsoInjetorSuplementar1)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.TempoInjetor9)]
		SaidaInjetorSuplementar7,

		[FuncaoSaidaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.PulsoInjetorSuplementar1)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.TempoInjetor9)]
		SaidaInjetorSuplementar8,

		/// <summary>
		/// BoosterSolenoideMais and BoosterSolenoideMenos carry identical attributes: the
		/// PressaoAdmissao and PwmSaida_2 targets, the Modulo condition, and empty Yellow and Blue
		/// options.
		/// </summary>
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.PressaoAdmissao)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.PwmSaida_2)]
		[FuncaoSaidaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		[FuncaoSaidaOptionWireOption(OutputColorOption.Yellow, new int[] { })]
		[FuncaoSaidaOptionWireOption(OutputColorOption.Blue, new int[] { })]
		BoosterSolenoideMais,

		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.PressaoAdmissao)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.PwmSaida_2)]
		[FuncaoSaidaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		[FuncaoSaidaOptionWireOption(OutputColorOption.Yellow, new int[] { })]
		[FuncaoSaidaOptionWireOption(OutputColorOption.Blue, new int[] { })]
		BoosterSolenoideMenos,

		/// <summary>
		/// BoosterFreio and BoosterParaquedas each have one datalogger target and no existence
		/// condition.
		/// </summary>
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.PressaoAlvoFreio)]
		BoosterFreio,

		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.LogicOut_2)]
		BoosterParaquedas,

		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.PwmNitro)]
		[FuncaoSaidaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		NitroPwm,

		/// <summary>
		/// AtuadorLentaM1 and M2 declare only Yellow 1 to 4, the same option the MotorPasso members
		/// use but without their Modulo condition.
		/// </summary>
		[FuncaoSaidaOptionWireOption(OutputColorOption.Yellow, new int[] { 1, 2, 3, 4 })]
		AtuadorLentaM1,

		[FuncaoSaidaOptionWireOption(OutputColorOption.Yellow, new int[] { 1, 2, 3, 4 })]
		AtuadorLentaM2,

		[FuncaoSaidaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		TrocaMarcha,

		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.LogicOut_2)]
		[FuncaoSaidaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		AcionamentoMap,

		/// <summary>
		/// CorteIgnicao lists an empty Gray option under the Modulo condition.
		/// </summary>
		[FuncaoSaidaOptionWireOption(OutputColorOption.Gray, new int[] { })]
		[FuncaoSaidaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		CorteIgnicao,

		Alarme,

		[FuncaoSaidaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.LogicOut_2)]
		SaidaTemporizada,

		/// <summary>
		/// MotorPartida and TransBrake both list Gray 9, 10 and 11; MotorPartida is gated only on
		/// VersaoMin, and TransBrake on VersaoMin plus Modulo.
		/// </summary>
		[FuncaoSaidaOptionWireOption(OutputColorOption.Gray, new int[] { 9, 10, 11 })]
		[FuncaoSaidaOptionWireOption(OutputColorOption.Yellow, new int[] { 1, 2, 3, 4 })]
		[FuncaoSaidaOptionWireOption(OutputColorOption.Blue, new int[] { })]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.LogicOut_2)]
		[FuncaoSaidaOptionExistenceCondition(VersaoMin = "6.2.0-beta.11")]
		MotorPartida,

		[FuncaoSaidaOptionWireOption(OutputColorOption.Gray, new int[] { 9, 10, 11 })]
		[FuncaoSaidaOptionWireOption(OutputColorOption.Blue, new int[] { })]
		[FuncaoSaidaOptionExistenceCondition(VersaoMin = "7.2.0-alpha", Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		TransBrake,

		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.TpsNitroMarchadeRe)]
		[FuncaoSaidaOptionExistenceCondition(VersaoMin = "7.2.0-beta.6.alpha", Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		SaidaReducaoMarcha,

		[FuncaoSaidaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		AuxiliarPartida,

		/// <summary>
		/// This member has the highest VersaoMin in the enum, combined with Modulo, plus an empty
		/// Yellow option.
		/// </summary>
		[FuncaoSaidaOptionWireOption(OutputColorOption.Yellow, new int[] { })]
		[FuncaoSaidaOptionExistenceCondition(VersaoMin = "7.5.5-alpha", Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		AtuadorFordV8,

		/// <summary>
		/// The last two members carry only the Modulo condition, with no wire option or datalogger
		/// target.
		/// </summary>
		[FuncaoSaidaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		NitroOnOff,

		[FuncaoSaidaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		BotaoAlmetoMais
	}
}
