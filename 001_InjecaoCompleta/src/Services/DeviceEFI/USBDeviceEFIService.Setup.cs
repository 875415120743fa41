/*
 * Drives the connection lifecycle and the read requests sent to the ECU. Create first checks
 * whether setup is complete. If the setup timer is idle, it then queues reads for offsets, setup,
 * calibrations, EGS, CAN, harness, wideband, GPS and module info, and starts the timer. The
 * timer's ticks call SetupReceived until it sees every flag and moves on to the aguardando_rpm
 * task. UpdateMaps chains map reads so that each one starts only after the previous one is
 * acknowledged.
 */
using ALMETO.Infrastructure.Device.Extensions;
using ALMETO.Infrastructure.Device;
using InjecaoCompleta.Services.Helpers;
using InjecaoCompleta.DataConversion;
using ALMETO.Collections;
using System.Linq;
using InjecaoCompleta.ViewModels;
using System.Windows.Controls;
using System;
using InjecaoCompleta.Model.EBC;
using static InjecaoCompleta.Services.Helpers.SfiProtocol;

namespace InjecaoCompleta.Services.DeviceEFI
{
    partial class USBDeviceEFIService
    {
        public void Start()
        {
            Create();
        }

        public void Stop()
        {
            ACBOSetupTimerHelper.StopTimer();
        }

        public void Create()
        {
            // Checked first so that an already completed setup stops the timer before the
            // TimerEnabled test below. A stopped or never-started timer leads to the full request
            // batch.
            SetupReceived(default);
            HidSharpDiagnosticLogService.LogB("Create: Pocessed ", ACBOSetupTimerHelper.TimerEnabled);

            if (ACBOSetupTimerHelper.TimerEnabled == false)
            {
                TempoRealRequest(ProtocolController.Codigos.SOLICITAR_OFFSETS_ECU, default);
                TempoRealRequest(ProtocolController.Codigos.SOLICITAR_SETUP_ECU, default);
                TempoRealRequest(ProtocolController.Codigos.SOLICITAR_CALIBRACAO_MAP, default);
                TempoRealRequest(ProtocolController.Codigos.SOLICITAR_CALIBRACAO_APS, default);
                
                TempoRealRequest(ProtocolController.Codigos.SOLICITAR_PARAMETROS_GERAIS_EGS, default);
                TempoRealRequest(ProtocolController.Codigos.SOLICITAR_COMPENSACAO_TEMPERATURA_EGS, default);
                TempoRealRequest(ProtocolController.Codigos.SOLICITAR_PARAMETROS_MARCHA_ESPECIFICOS_EGS, default);
                TempoRealRequest(ProtocolController.Codigos.SOLICITAR_OFFSETS_MARCHA_EGS, default);

                TempoRealRequest(ProtocolController.Codigos.SOLICITAR_CONFIGURACAO_CAN_EFIVISION, default);

                TempoRealRequest(ProtocolController.Codigos.SOLICITAR_CONFIGURACOES_CHICOTE, default);
                TempoRealRequest(ProtocolController.Codigos.SOLICITAR_CONFIGURACOES_WIDEBAND, default);
                TempoRealRequest(ProtocolController.Codigos.SOLICITAR_CONFIGURACOES_GPS, default);

                TempoRealRequest(ProtocolController.Codigos.SOLICITAR_INFORMACOES_MODULOS_DEVICE, default);

                ACBOSetupTimerHelper.StartTimer();
            }
            else
               RequestTask(Codes.CodigoRequests.aguardando_rpm);

            // Runs after either branch. Firmware with major version 7 or higher also gets the five
            // nitro PWM and nitro correction reads.
            if (DeviceInformation.Device.RetornaFirmware().Major >= 7)
            {
                TempoRealRequest(ProtocolController.Codigos.REQUEST_NITRO_PWM_PERCENTUAL, default);
                TempoRealRequest(ProtocolController.Codigos.REQUEST_NITRO_PWM_PERCENTUAL_DEFAULT, default);
                TempoRealRequest(ProtocolController.Codigos.REQUEST_CORRECAO_NITRO, default);
                TempoRealRequest(ProtocolController.Codigos.REQUEST_HISTORICO_1_CORRECAO_NITRO, default);
                TempoRealRequest(ProtocolController.Codigos.REQUEST_HISTORICO_2_CORRECAO_NITRO, default);
            }
        }

        public void DataLogger(ModosTabulacao modosTabulacao = default)
        {
            RequestTask(Codes.CodigoRequests.aguardando_rpm);
        }

        private void SetupReceived(SetupInterfaceUSB.eEventType eEvent)
        {
            var sender = DeviceInformation.Device.SetupDevice;
            HidSharpDiagnosticLogService.LogB("SetupReceived: SendResultSetup: ", sender.SetupReceived, sender.FirmwareInfoReceived, sender.FirmwareVersion);
            // Every condition must hold and SetupInicialEstabelecido must still be false.
            // Otherwise nothing happens and the timer keeps polling.
            if (sender.SetupReceived && sender.FirmwareInfoReceived && DeviceInformation.Device.FirmwareVersion != null && SFIModel.SetupInicialEstabelecido == false
                && sender.parametrosFixosRecebidos && SFIModel.OffsetEcuReceived && SFIModel.OffsetEcuReceived)
            {
                ACBOSetupTimerHelper.StopTimer();
                RequestTask(Codes.CodigoRequests.aguardando_rpm);
            }
        }

        private void RequestSetup(int modulo)
        {
            // The int module number is cast to byte, so only its low eight bits are sent; for
            // example, 257 goes out as 1.
            TempoRealRequest(ProtocolController.Codigos.SOLICITAR_SETUP_ECU, (byte)modulo);
        }

        public void Servico(ModoServico servico)
        {
            // Only Resetar and Iniciar do anything, and other ModoServico values send nothing.
            // Iniciar first passes an empty control list to SolicitandoMonitorarTempoReal, then
            // sends INICIAR_ECU.
            switch (servico)
            {
                case ModoServico.Resetar:
                    TempoRealRequest(ProtocolController.Codigos.RESET_ECU);
                    break;
                case ModoServico.Iniciar:
                    SolicitandoMonitorarTempoReal(Array.Empty<ControlDevice>(), true);
                    TempoRealRequest(ProtocolController.Codigos.INICIAR_ECU);
                    break;
            }
        }

        public void StatusService()
        {
            TempoRealRequest(ProtocolController.Codigos.CARREGAR_CODIGOS_FALHAS, default);
        }

        public void StopDataLogger()
        {
            HidSharpDiagnosticLogService.LogB("AP: StopDataLogger ");
            MonitorarTempoReal(Array.Empty<ControlDevice>(), true);
        }

        public void UpdateMap(MapaType map, Maps currentMap)
        {
            // Only the map type goes into the request, cast to byte; currentMap is not read.
            TempoRealRequest(ProtocolController.Codigos.REQUEST_MAPA_ECU, (byte)map);
        }

        public void UpdateMaps(ALMETO.Collections.IReadOnlyBindableCollection<TabulacaoViewModel> mapRequests)
        {
            byte round = default;
            // Sends one map read at a time. round indexes the next entry, and the response
            // callback recurses only when the device reports success, so a false result stops the
            // chain. With three entries, rounds 0, 1 and 2 are sent and round 3 fails the bound
            // test; with none, nothing is sent.
            void nextRequest()
            {
                if (mapRequests.Count >= 0 && mapRequests.Count - 1 >= round)
                {
                    HidSharpDiagnosticLogService.LogB($"nextRequest: {round}", mapRequests.Count);

                    var map = mapRequests.ElementAtOrDefault(round).CurrentMap;
                    round++;

                    // Each request carries the map type and its cell count as ushort, waits for
                    // acknowledgment and is tried up to four times.
                    TempoRealRequest(ProtocolController.Codigos.REQUEST_MAPA_ECU_SYNC, (byte)map.Map, (ushort)map.Celulas.Count, response: (boolResult) =>
                    {
                        // round has already been incremented here, so the log shows the next
                        // index, not the one just answered.
                        HidSharpDiagnosticLogService.LogB($"nextRequest: {round} - {boolResult}");
                        if (boolResult) nextRequest();
                    }, tryCount: 4, waitingAcknowledge: true);
                }
            }

            nextRequest();
        }
    }
}
