/*
 * Declares the input functions as an int-backed enum whose values run implicitly from 0 to 36 in
 * declaration order. Per-member settings hang on attributes: datalogger targets with optional
 * frequency and version bounds, the SinalPressao, SinalDigital or SinalFreq markers, wire number
 * arrays, and existence conditions keyed on a Modulo, a minimum version or a vendor function. No
 * value is explicit, so inserting or reordering a member renumbers every member after it, and any
 * stored integer would then name a different function.
 */
namespace InjecaoCompleta.Model
{
	public enum FuncaoEntradaOption : int
	{
		/// <summary>
		/// Value 0 and the enum's default; it has no attributes, so it declares no datalogger,
		/// signal or existence settings.
		/// </summary>
		SemFuncao,

		[ExternalInputDataloggerConfigData]
		Analogico,

		[ExternalInputDataloggerConfigData]
		[SinalPressao]
		SensorPressao,

		[ExternalInputDataloggerConfigData]
		[SinalPressao]
		PressaoCombustivel,

		[ExternalInputDataloggerConfigData]
		[SinalPressao]
		PressaoOleo,

		/// <summary>
		/// Repeating DataloggerConfigData with two Medidor targets requires the attribute type to
		/// allow multiple uses; PressaoEbc and TensaoEgs each pair a target with its Curva
		/// counterpart.
		/// </summary>
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.PressaoAdmissao)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.CurvaPressaoAdmissao)]
		[FuncaoEntradaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		[SinalPressao]
		PressaoEbc,

		/// <summary>
		/// MapExterno is the only member that sets ConfiguraTipoSensor to false, and it has no
		/// datalogger attribute.
		/// </summary>
		[SinalPressao(ConfiguraTipoSensor = false)]
		MapExterno,

		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.Pedal1)]
		Pedal1,

		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.Pedal2)]
		Pedal2,

		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.Tps1)]
		TPS1,

		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.Tps2)]
		TPS2,

		/// <summary>
		/// Only SondaLambda uses x1158Hz; TempMotor, TempAr, TempOleo and TempComb use x96Hz, and
		/// every other DataloggerConfigData here leaves Freq unset.
		/// </summary>
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.Sonda, Freq = Almeto.Wpf.Graph.GravacaoLogger.x1158Hz)]
		SondaLambda,

		[ExternalInputDataloggerConfigData]
		ReferenciaRpm,

		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.TensaoEgs)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.CurvaTensaoEgs)]
		[FuncaoEntradaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		TensaoEgs,

		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.TempMotor, Freq = Almeto.Wpf.Graph.GravacaoLogger.x96Hz)]
		TempMotor,

		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.TempAr, Freq = Almeto.Wpf.Graph.GravacaoLogger.x96Hz)]
		TempAr,

		/// <summary>
		/// Seven members (CorteAquecimento, CorteArrancada, ArCondicionado, Nitro, Booster,
		/// BotaoTrocaMarcha, BoostMais) share the LogicOut target; BotaoStartStop and
		/// BotaoAlinhamento share LogicOut_2.
		/// </summary>
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.LogicOut)]
		[SinalDigital]
		CorteAquecimento,

		/// <summary>
		/// CorteArrancada is the only member with CorteSegurancaoConfigData.
		/// </summary>
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.LogicOut)]
		[CorteSegurancaoConfigData]
		[SinalDigital]
		CorteArrancada,

		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.LogicOut)]
		[SinalDigital]
		ArCondicionado,

		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.LogicOut)]
		[FuncaoEntradaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		[SinalDigital]
		Nitro,

		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.LogicOut)]
		[FuncaoEntradaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		[SinalDigital]
		Booster,

		/// <summary>
		/// Both speed inputs list the VelocidadeTracao target; each adds one target of its own.
		/// </summary>
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.VelocidadeTracaoFiltrada)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.VelocidadeTracao)]
		[SinalFreq]
		VelocidadeTracao,

		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.VelocidadeLivre)]
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.VelocidadeTracao)]
		[SinalFreq]
		VelocidadeLivre,

		/// <summary>
		/// SerialRx and Rotacao both list 8 in their wire arrays ({8, 9} and {2, 8}), and neither
		/// uses plain DataloggerConfigData.
		/// </summary>
		[SerialRxConfigData]
		[FuncaoEntradaOptionWireOption(new int[] { 8, 9 })]
		SerialRx,

		/// <summary>
		/// TempOleo and TempComb use one version string twice, as MinVersion on
		/// DataloggerConfigData and as MaxVersion on ExternalInputDataloggerConfigData, so which
		/// entry applies is decided by comparing a version with that bound.
		/// </summary>
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.TempOleo, Freq = Almeto.Wpf.Graph.GravacaoLogger.x96Hz, MinVersion = "7.3.0-alpha")]
		[ExternalInputDataloggerConfigData(MaxVersion = "7.3.0-alpha")]
		TempOleo,

		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.TempCombustivel, Freq = Almeto.Wpf.Graph.GravacaoLogger.x96Hz, MinVersion = "7.3.0-alpha")]
		[ExternalInputDataloggerConfigData(MaxVersion = "7.3.0-alpha")]
		TempComb,

		[ExternalInputDataloggerConfigData]
		TempOutros,

		[SinalDigital]
		SensorPressaoArCondicionado,

		[RotacaoExternaDataloggerConfigData()]
		[FuncaoEntradaOptionWireOption(new int[] { 2, 8 })]
		[SinalFreq]
		Rotacao,

		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.LogicOut)]
		[FuncaoEntradaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		[SinalDigital]
		BotaoTrocaMarcha,

		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.LogicOut)]
		[FuncaoEntradaOptionExistenceCondition(Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		[SinalDigital]
		BoostMais,

		/// <summary>
		/// From here to the end every member has a VersaoMin condition; BotaoAlinhamento and
		/// PuntaTaco add a Modulo, and the member before the last adds a VendorFunctionEnabled name
		/// instead.
		/// </summary>
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.LogicOut_2)]
		[SinalDigital]
		[FuncaoEntradaOptionExistenceCondition(VersaoMin = "6.2.0-beta.11")]
		BotaoStartStop,

		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.LogicOut_2)]
		[FuncaoEntradaOptionExistenceCondition(VersaoMin = "7.2.0-alpha", Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		[SinalDigital]
		BotaoAlinhamento,

		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.PressaoFreio)]
		[FuncaoEntradaOptionExistenceCondition(VersaoMin = "7.2.0-alpha")]
		[SinalPressao]
		PressaoFreio,

		/// <summary>
		/// ContraPressao is the only member with CtrlContraPressaoConfigData.
		/// </summary>
		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.PressaoContraPressao)]
		[CtrlContraPressaoConfigData]
		[FuncaoEntradaOptionExistenceCondition(VersaoMin = "7.2.0-beta.5.alpha")]
		[SinalPressao]
		ContraPressao,

		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.TpsNitroMarchadeRe)]
		[FuncaoEntradaOptionExistenceCondition(VersaoMin = "7.2.0-beta.6.alpha", VendorFunctionEnabled = "PushButtonVendorFunction")]
		[SinalDigital]
		BotaoAlmetoMais,

		[DataloggerConfigData(Medidor = Almeto.Wpf.Graph.MedidorTarget.TpsNitroMarchadeRe)]
		[FuncaoEntradaOptionExistenceCondition(VersaoMin = "7.2.0-beta.6.alpha", Modulo = ALMETO.Core.AlmetoDevice.ALMETO_3410EGS)]
		[SinalDigital]
		PuntaTaco
	}
}
