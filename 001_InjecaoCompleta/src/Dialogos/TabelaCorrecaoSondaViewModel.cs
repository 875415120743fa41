/*
 * Presents two sensor correction tables through map view models, one keyed on TPS and RPM and one
 * on MAP and RPM. It also offers a command that zeroes them on the device and locally.
 */
using ALMETO.Core;
using ALMETO.Infrastructure.Models;
using Almeto.Mvvm;
using InjecaoCompleta.Mapa;
using InjecaoCompleta.Services.DeviceEFI;

namespace InjecaoCompleta.TabelaCorrecaoSonda
{
    public class TabelaCorrecaoSondaViewModel : PropertyNotificationObject
    {
        public TabelaCorrecaoSondaViewModel(IMapa<OperableCorrecaoDecimal, TPS, RPM> tabelaTps, IMapa<OperableCorrecaoDecimal, MAP, RPM> tabelaMap,
            IDeviceEFIService deviceEFIService)
        {
            TabelaTps = new MapaCorrecaoSondaTPSViewModel(tabelaTps);
            TabelaMap = new MapaCorrecaoSondaMAPViewModel(tabelaMap);
            ZerarCommand = new DelegateCommand(() =>
            {
                deviceEFIService.ZerarTabelaCorrecaoSonda();
                // After the device call, every cell of both local tables is set to 0 so the tables
                // shown match the zeroed device; the view models wrap these same table objects.
                tabelaTps.ForEach((IMapaLinhaItem<OperableCorrecaoDecimal, TPS, RPM> n) => n.ForEach((OperableCorrecaoDecimal m) => m.Value = 0));
                tabelaMap.ForEach((IMapaLinhaItem<OperableCorrecaoDecimal, MAP, RPM> n) => n.ForEach((OperableCorrecaoDecimal m) => m.Value = 0));
            });
        }

        public MapaCorrecaoSondaTPSViewModel TabelaTps { get; private set; }

        public MapaCorrecaoSondaMAPViewModel TabelaMap { get; private set; }

        public DelegateCommand ZerarCommand { get; private set; }
    }
}
