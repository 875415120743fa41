/*
 * Sends device writes through TempoRealRequest using ProtocolController codes. The constructor
 * builds the periodic timer that keeps re-checking setup state. WriteModelEGS pushes four EGS
 * general and temperature-compensation values, and WriteMapASEStatus sends the four ASE increment
 * values one after another. mapaSfi holds the SFI model shared with the other parts of the class,
 * and the setup code starts and stops ACBOSetupTimerHelper.
 */
using ALMETO.Infrastructure.Device.USB;
using ALMETO.Infrastructure.StreamExtensions;
using Microsoft.Practices.Prism.ViewModel;
using AutoMapper;
using ALMETO.Infrastructure.Device;
using ALMETO.Infrastructure.Device.Extensions;
using Semver;
using ALMETO.Collections;
using InjecaoCompleta;
using InjecaoCompleta.Model;
using InjecaoCompleta.ViewModels;
using InjecaoCompleta.Services.Helpers;
using InjecaoCompleta.Resources.Strings;
using static InjecaoCompleta.Services.Helpers.SfiProtocol;
using InjecaoCompleta.Model.EBC;
using static InjecaoCompleta.DataConversion.DataConversion;
using InjecaoCompleta.Model.EGS;

namespace InjecaoCompleta.Services.DeviceEFI
{
    partial class USBDeviceEFIService : NotificationObject, IDeviceEFIService
    {
        public USBDeviceEFIService()
        {
            // Each elapse of this timer calls SetupReceived, which stops the timer once every
            // setup flag is in, so setup keeps being polled until it is complete.
            ACBOSetupTimerHelper = new TimerHelper(1000);
            ACBOSetupTimerHelper.TimerElapsed += (o, e) => SetupReceived(default);
        }

        private SFI mapaSfi;

        private readonly TimerHelper ACBOSetupTimerHelper;

        public void WriteModelEGS(SFI mapaSfi)
        {
            TempoRealRequest(ProtocolController.Codigos.EGS_PARAMETROS_GERAIS1, mapaSfi.Egs.TemperaturaM1, default);
            TempoRealRequest(ProtocolController.Codigos.EGS_PARAMETROS_GERAIS2, mapaSfi.Egs.Geral.Parametros.ManterVarioOff, default);

            TempoRealRequest(ProtocolController.Codigos.EGS_COMPENSACAO_TEMPERATURA, mapaSfi.Egs.CompensacaoTemperatura.CompensacaoAtivacao, default);
            TempoRealRequest(ProtocolController.Codigos.EGS_REFERENCIA_COMPENSACAO, mapaSfi.Egs.CompensacaoTemperatura.ReferenciaCompensacao, default);
        }

        public void WriteMapASEStatus(MapaASEStatus mapaAseStatus)
        {
            // Runs on a background task so the caller is not blocked. The one-second awaits space
            // out the four writes, so they take about three seconds end to end.
            Task.Run(async () =>
            {
                TempoRealRequest(ProtocolController.Codigos.INCREMENTO_INJECAO_ASE_TEMPO, mapaAseStatus.Tempo);
                await Task.Delay(1000);
                TempoRealRequest(ProtocolController.Codigos.INCREMENTO_INJECAO_ASE_TEMPERATURA, mapaAseStatus.Temperatura);
                await Task.Delay(1000);
                TempoRealRequest(ProtocolController.Codigos.INCREMENTO_INJECAO_ASE_ROTACAO, mapaAseStatus.Rotacao);
                await Task.Delay(1000);
                TempoRealRequest(ProtocolController.Codigos.INCREMENTO_INJECAO_ASE_CLT, CoerceCorrecaoBack(mapaAseStatus.Clt, Kelvin));
            });
        }
    }
}
