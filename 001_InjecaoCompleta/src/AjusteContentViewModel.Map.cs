/*
 * Creates a new SFI map and hands it to UpdateMapaEfi. The starting map comes from the "def.ms8"
 * base file when it exists, or otherwise from CreateDefaultMap. When the wizard setting is on, the
 * user's answers in the wizard context select base files for injection, ignition and lambda probe,
 * and their tables are copied into the wizard's map. The three loaders run in sequence and share
 * one flag through &&, so a failed loader stops the ones after it. Each loader returns false when
 * its file is missing or when loading or copying throws, and any false leads to one information
 * message.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using ALMETO.Core;
using ALMETO.Infrastructure.InteractionRequests;
using ALMETO.Infrastructure.Models;
using InjecaoCompleta.Model;
using InjecaoCompleta.Resources.Strings;
using InjecaoCompleta.Services.File;
using InjecaoCompleta.Wizards.NewMap;
using Uiis = UIInteractionService.Interfaces;

namespace InjecaoCompleta
{
    public partial class AjusteContentViewModel
    {
        private async Task NovoMapa(IProgress<int> progress)
        {
            // When this check fails, the method returns before any file is read, and the current
            // map is left as it is.
            if (!VerifyUpdateMapaAndTempoReal())
            {
                return;
            }
            var defFile = GetBaseFile("def.ms8");
            // The base file is read asynchronously and reports to the same progress sink that the
            // loaders use later.
            var sfi = File.Exists(defFile) ? await FileServiceFactory.Instance.FileService.GetAsync(defFile, progress) : CreateDefaultMap();
            if (Settings.InjecaoCompletaSettings.Default.WizardForNewMaps)
            {
                var wizard = new SFIWizard(sfi, _uiService);
                NewMapWizardInteractionRequest.Raise(wizard);
                // A cancel only aborts when IsForceCreateMap is false. A forced create skips the
                // base-map step and goes on to apply sfi as it was loaded.
                if (wizard.Result == ConfirmationPopupWindowNotication.ResultOptions.OnCancel
                    && !wizard.IsForceCreateMap)
                {
                    return;
                }
                if (!wizard.IsForceCreateMap)
                {
                    // The map the loaders fill is read from the wizard context and is a separate
                    // reference from sfi. The loaders write into this context map.
                    var mapa = (SFI)wizard.Context[SFIWizard.MapaContextKey];
                    var mapBaseOpen = await MapaBaseInjecao(mapa, wizard, progress);
                    // Because of &&, a false from an earlier loader skips the later ones. For
                    // example, if the injection file is missing, neither the ignition nor the
                    // probe file is opened.
                    mapBaseOpen = mapBaseOpen && await MapaBaseIgnicao(mapa, wizard, progress);
                    mapBaseOpen = mapBaseOpen && await MapaBaseSonda(mapa, wizard, progress);
                    if (mapBaseOpen)
                    {
                        // The RPM reference voltages are set only when all three loaders succeed.
                        // An Indutivo sensor gets 0.3 and any other sensor gets 1. The high
                        // reference is 1 in both cases.
                        mapa.ConfiguracoesIgnicao.TensaoRefRpm = mapa.ConfiguracoesIgnicao.SensorRodaFonica == SensorRodaFonica.Indutivo
                            ? 0.3M
                            : 1M;
                        mapa.ConfiguracoesIgnicao.TensaoRefRpmAlta = 1M;
                    }
                    if(!mapBaseOpen)
                    {
                        // One message covers all three loaders, so it does not say which base file
                        // was missing or failed.
                        _uiService.ShowMessage(MainWindowStrings.MapaBaseNotFoundDlgTitle, MainWindowStrings.MapaBaseNotFoundDlgMsg, Uiis.MessageIcon.Information);
                    }
                }
            }
            // Clearing the path and the read map first means the new map is not linked to a file
            // on disk. Error verification is off while UpdateMapaEfi applies sfi and is turned
            // back on afterwards.
            FilePath = null;
            MapaLido = null;
            VerifyForErrors = false;

            UpdateMapaEfi(sfi);

            VerifyForErrors = true;
        }

        private void OnNovoMapaProgress(int progress)
        {
        }
        private void OnNovoMapaFinish()
        {
        }
        private void OnNovoMapaError(Exception error)
        {
        }

        /// <summary>
        /// Fills the injection tables of sfi from a base file, and returns true only if that file
        /// exists and every step below completes without throwing. The name has the form
        /// INJECAO_Bico-{flow}_Comb-{fuel}_Motor-{engine}. Engines other than Monoponto add
        /// _Grad-{graduation}, and the name ends with MapaCompletoSemSenhaFileExtension. Each part
        /// is the ToString of the value taken from the wizard context.
        /// </summary>
        private static async Task<bool> MapaBaseInjecao(SFI sfi, SFIWizard wizard, IProgress<int> progress)
        {
            #region Carregar mapa base do arquivo
            var vazaoInjetor = (InjecaoCompleta.Wizards.NewMap.Nivel)wizard.Context[VazaoInjetoresWizardPage.VazaoInjetoresContextKey];
            var tipoCombustivel = (InjecaoCompleta.Wizards.NewMap.TipoCombustivel)wizard.Context[SFIWizardPage.TipoCombustivelContextKey];
            var tipoMotor = sfi.ConfiguracoesInjecao.TipoInjecaoMotor;
            var mapBaseFile = "INJECAO_";
            mapBaseFile += $"Bico-{vazaoInjetor}_";
            mapBaseFile += $"Comb-{tipoCombustivel}_";
            mapBaseFile += $"Motor-{tipoMotor}";
            if (tipoMotor != TipoInjecaoMotor.Monoponto)
            {
                // This value is not cast, so its text in the name is whatever its runtime type's
                // ToString returns.
                var graduacaoSincronismo = wizard.Context[ComandoValvulasWizardPage.GraduacaoContextKey];
                mapBaseFile += $"_Grad-{graduacaoSincronismo}";
            }
            mapBaseFile += MapaCompletoSemSenhaFileExtension;
            mapBaseFile = GetBaseFile(mapBaseFile);
            var mapBaseOpen = File.Exists(mapBaseFile);
            if (mapBaseOpen)
            {
                try
                {
                    var mapa = await FileServiceFactory.Instance.FileService.GetAsync(mapBaseFile, progress);
                    
                    // Before anything is copied, only the first table (index 0) of the loaded MAP
                    // and TPS collections is scaled. SemiSequencial passes a divisor of 2, and
                    // Normal passes the cylinder count. Any other option leaves the loaded times
                    // unchanged.
                    var tipo = (SequenciaInjecaoWizardPage.TipoInjecaoOptions)wizard.Context[SequenciaInjecaoWizardPage.TipoInjecaoContextKey];
                    switch (tipo)
                    {
                        case SequenciaInjecaoWizardPage.TipoInjecaoOptions.SemiSequencial:
                            DividirValoresMapa<OperableTempoInjecao, MAP, RPM>(mapa.MapaInjecaoMAPCollection[0], 2);
                            DividirValoresMapa<OperableTempoInjecao, TPS, RPM>(mapa.MapaInjecaoTPSCollection[0], 2);
                            break;
                        case SequenciaInjecaoWizardPage.TipoInjecaoOptions.Normal:
                            DividirValoresMapa<OperableTempoInjecao, MAP, RPM>(
                                mapa.MapaInjecaoMAPCollection[0],
                                sfi.ConfiguracoesIgnicao.NumeroCilindros);
                            DividirValoresMapa<OperableTempoInjecao, TPS, RPM>(
                                mapa.MapaInjecaoTPSCollection[0],
                                sfi.ConfiguracoesIgnicao.NumeroCilindros);
                            break;
                    }

                    // The copy covers only the tables both collections share. For example, with 4
                    // target and 2 loaded tables, targets 2 and 3 keep their current values.
                    var count = Math.Min(sfi.MapaInjecaoTPSCollection.Count, mapa.MapaInjecaoTPSCollection.Count);
                    for (var i = 0; i < count; i++)
                    {
                        CopyMapa(mapa.MapaInjecaoTPSCollection[i], sfi.MapaInjecaoTPSCollection[i]);
                    }
                    count = Math.Min(sfi.MapaInjecaoMAPCollection.Count, mapa.MapaInjecaoMAPCollection.Count);
                    for (var i = 0; i < count; i++)
                    {
                        CopyMapa(mapa.MapaInjecaoMAPCollection[i], sfi.MapaInjecaoMAPCollection[i]);
                    }

                    sfi.PrimeiroPulsoPartida.Value = mapa.PrimeiroPulsoPartida.Value;
                    sfi.PrimeiroPulsoPartidaQuente.Value = mapa.PrimeiroPulsoPartidaQuente.Value;
                    sfi.TpsInjecaoPartida.Value = mapa.TpsInjecaoPartida.Value;
                    // Only the target's TpsInjecaoPartida is marked offable, after its value is
                    // taken from the base file.
                    sfi.TpsInjecaoPartida.IsOffable = true;
                    CopyMapa(mapa.MapaInjecaoPartidaTemperatura, sfi.MapaInjecaoPartidaTemperatura);
                    CopyMapa(mapa.MapaInjecaoTemperaturaMotor, sfi.MapaInjecaoTemperaturaMotor);
                    CopyMapa(mapa.MapaInjecaoTemperaturaAr, sfi.MapaInjecaoTemperaturaAr);
                    CopyMapa(mapa.CorrecaoInjecaoBateria, sfi.CorrecaoInjecaoBateria);
                    CopyMapa(mapa.MapaAnguloInjecaoRPM, sfi.MapaAnguloInjecaoRPM);
                    CopyMapa(mapa.CorrecaoInjecaoRPM, sfi.CorrecaoInjecaoRPM);
                    // Monoponto engines use the MAP correction and zero the TPS correction. Every
                    // other engine does the opposite, so only one load-correction table carries
                    // values.
                    if (tipoMotor == TipoInjecaoMotor.Monoponto)
                    {
                        foreach (var mapaLinha in sfi.CorrecaoInjecaoTPS.AsGenericEnumerable())
                        {
                            foreach (var mapaItem in mapaLinha.AsGenericEnumerable())
                            {
                                mapaItem.Data.Value = 0;
                            }
                        }
                        CopyMapa(mapa.CorrecaoInjecaoMAP, sfi.CorrecaoInjecaoMAP);
                    }
                    else
                    {
                        foreach (var mapaLinha in sfi.CorrecaoInjecaoMAP.AsGenericEnumerable())
                        {
                            foreach (var mapaItem in mapaLinha.AsGenericEnumerable())
                            {
                                mapaItem.Data.Value = 0;
                            }
                        }
                        CopyMapa(mapa.CorrecaoInjecaoTPS, sfi.CorrecaoInjecaoTPS);
                    }
                    // For complete maps, the RPM correction is folded into every MAP and TPS
                    // injection cell, and then the RPM table is zeroed. The fold must come after
                    // the CopyMapa of CorrecaoInjecaoRPM above, and the zeroing must come after
                    // the fold, because the fold reads that table.
                    if (sfi.ConfiguracoesInjecao.TipoMapaInjecao == TipoMapa.Completo)
                    {
                        // The row key of the first RPM-correction row is used for every lookup, so
                        // only that row's percentages are applied.
                        var rpm = sfi.CorrecaoInjecaoRPM.AsGenericEnumerable().First().Linha;
                        foreach (var mapaCylinder in sfi.MapaInjecaoMAPCollection)
                        {
                            foreach (var mapaLinha in mapaCylinder.AsGenericEnumerable())
                            {
                                foreach (var mapaItem in mapaLinha.AsGenericEnumerable())
                                {
                                    var correcao = sfi.CorrecaoInjecaoRPM[rpm, mapaItem.Linha].Porcentagem;
                                    // The percentage scales the time. For example, a correction of
                                    // 10 turns a time of 2.0 into 2.0 * 1.10 = 2.2, and a
                                    // correction of -5 turns it into 1.9.
                                    mapaItem.Data.Tempo *= 1 + (correcao / 100M);
                                }
                            }
                        }

                        foreach (var mapaCylinder in sfi.MapaInjecaoTPSCollection)
                        {
                            foreach (var mapaLinha in mapaCylinder.AsGenericEnumerable())
                            {
                                foreach (var mapaItem in mapaLinha.AsGenericEnumerable())
                                {
                                    var correcao = sfi.CorrecaoInjecaoRPM[rpm, mapaItem.Linha].Porcentagem;
                                    mapaItem.Data.Tempo *= 1 + (correcao / 100M);
                                }
                            }
                        }
                        foreach (var mapaLinha in sfi.CorrecaoInjecaoRPM.AsGenericEnumerable())
                        {
                            foreach (var mapaItem in mapaLinha.AsGenericEnumerable())
                            {
                                mapaItem.Data.Value = 0;
                            }
                        }
                    }
                    // Per-cylinder quick adjustments are cleared so that the new map starts with
                    // no cylinder offsets.
                    foreach (var mapaCylinders in sfi.AjusteRapidoInjecaoCilindro)
                    {
                        foreach (var mapaLinha in mapaCylinders.AsGenericEnumerable())
                        {
                            foreach (var mapaItem in mapaLinha.AsGenericEnumerable())
                            {
                                mapaItem.Data.Value = 0;
                            }
                        }
                    }
                    // These three helpers copy the remaining groups from the loaded map. They run
                    // last, after all the changes made above.
                    CopyInjecaoRapidaV2(mapa, sfi);
                    CopyInjecaoRapida(mapa, sfi);
                    CopyCorrecaoInjecaoAposPartida(mapa, sfi);
                }
                catch (Exception)
                {
                    // Any exception turns into false, which makes NovoMapa show its message.
                    // Tables already written into sfi before the failure keep their new values.
                    mapBaseOpen = false;
                }
            }
            #endregion
            return mapBaseOpen;
        }

        /// <summary>
        /// Fills the ignition tables from a base file named IGNICAO_Comb-{fuel}_Comp-{compression
        /// ratio} plus the map extension. Here the names are reversed compared with the other
        /// loaders: mapa is the target and sfi is the loaded file. The method returns false when
        /// the file is missing or a step throws.
        /// </summary>
        private static async Task<bool> MapaBaseIgnicao(SFI mapa, SFIWizard wizard, IProgress<int> progress)
        {
            #region Carregar mapa base do arquivo
            var tipoCombustivel = (InjecaoCompleta.Wizards.NewMap.TipoCombustivel)wizard.Context[SFIWizardPage.TipoCombustivelContextKey];
            var taxaCompressao = (InjecaoCompleta.Wizards.NewMap.Nivel)wizard.Context[TaxaCompressaoMotorWizardPage.TaxaCompressaoMotorContextKey];
            var mapBaseFile = "IGNICAO_";
            mapBaseFile += $"Comb-{tipoCombustivel}_";
            mapBaseFile += $"Comp-{taxaCompressao}";
            mapBaseFile += MapaCompletoSemSenhaFileExtension;
            mapBaseFile = GetBaseFile(mapBaseFile);
            var mapBaseOpen = File.Exists(mapBaseFile);
            if (mapBaseOpen)
            {
                try
                {
                    var sfi = await FileServiceFactory.Instance.FileService.GetAsync(mapBaseFile, progress);
                    CopyMapa(sfi.MapaPontoMAP, mapa.MapaPontoMAP);
                    CopyMapa(sfi.MapaPontoTPS, mapa.MapaPontoTPS);
                    CopyMapa(sfi.MapaPontoPartidaTemperatura, mapa.MapaPontoPartidaTemperatura);
                    CopyMapa(sfi.MapaPontoTemperaturaMotor, mapa.MapaPontoTemperaturaMotor);
                    CopyMapa(sfi.MapaPontoTemperaturaAr, mapa.MapaPontoTemperaturaAr);
                    CopyMapa(sfi.MapaPontoLenta, mapa.MapaPontoLenta);
                    CopyMapa(sfi.CorrecaoPontoTPS, mapa.CorrecaoPontoTPS);
                    CopyMapa(sfi.CorrecaoPontoMAP, mapa.CorrecaoPontoMAP);
                    // For complete ignition maps, one correction table is folded into its matching
                    // advance table. Monoponto engines use the TPS pair, and other engines use the
                    // MAP pair. That correction table is then zeroed.
                    if (mapa.ConfiguracoesIgnicao.TipoMapaIgnicao == TipoMapa.Completo)
                    {
                        RPM rpm;
                        PontoIgnicao correcao;
                        if (mapa.ConfiguracoesInjecao.TipoInjecaoMotor == TipoInjecaoMotor.Monoponto)
                        {
                            rpm = mapa.CorrecaoPontoTPS.AsGenericEnumerable().First().Linha;
                            foreach (var mapaLinha in mapa.MapaPontoTPS.AsGenericEnumerable())
                            {
                                foreach (var mapaItem in mapaLinha.AsGenericEnumerable())
                                {
                                    // The lookup uses the first correction row's key together with
                                    // the cell's load. Its offset is added to the advance, so an
                                    // advance of 20 with a correction of 2 becomes 22.
                                    correcao = mapa.CorrecaoPontoTPS[rpm, mapaItem.Carga];
                                    mapaItem.Data.Ponto += correcao.Ponto;
                                }
                            }
                            foreach (var mapaLinha in mapa.CorrecaoPontoTPS.AsGenericEnumerable())
                            {
                                foreach (var mapaItem in mapaLinha.AsGenericEnumerable())
                                {
                                    // The zeroing comes after the fold loop because that loop
                                    // reads this table.
                                    mapaItem.Data.Value = 0;
                                }
                            }
                        }
                        else
                        {
                            rpm = mapa.CorrecaoPontoMAP.AsGenericEnumerable().First().Linha;
                            foreach (var mapaLinha in mapa.MapaPontoMAP.AsGenericEnumerable())
                            {
                                foreach (var mapaItem in mapaLinha.AsGenericEnumerable())
                                {
                                    correcao = mapa.CorrecaoPontoMAP[rpm, mapaItem.Carga];
                                    mapaItem.Data.Ponto += correcao.Ponto;
                                }
                            }
                            foreach (var mapaLinha in mapa.CorrecaoPontoMAP.AsGenericEnumerable())
                            {
                                foreach (var mapaItem in mapaLinha.AsGenericEnumerable())
                                {
                                    mapaItem.Data.Value = 0;
                                }
                            }
                        }
                    }
                    // Per-cylinder ignition quick adjustments are cleared whether or not the map
                    // is complete.
                    foreach (var mapaCylinders in mapa.AjusteRapidoIgnicaoCilindro)
                    {
                        foreach (var mapaLinha in mapaCylinders.AsGenericEnumerable())
                        {
                            foreach (var mapaItem in mapaLinha.AsGenericEnumerable())
                            {
                                mapaItem.Data.Value = 0;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    mapBaseOpen = false;
                }
            }
            #endregion
            return mapBaseOpen;
        }

        /// <summary>
        /// Fills the probe tables of sfi from a file named SONDA_Sonda-{sensor}_Correcao-{load
        /// type}_Comb-{fuel} plus the map extension. It returns false when the file is missing or
        /// loading or copying throws.
        /// </summary>
        private static async Task<bool> MapaBaseSonda(SFI sfi, SFIWizard wizard, IProgress<int> progress)
        {
            #region Carregar mapa base do arquivo
            var mapBaseFile = "SONDA_";
            var tipoCombustivel = (InjecaoCompleta.Wizards.NewMap.TipoCombustivel)wizard.Context[SFIWizardPage.TipoCombustivelContextKey];
            // The sensor part of the name comes from the target map before MapaSondaMAP is
            // overwritten. When correction is off, the file for Oniomterica is chosen whatever
            // Choice holds.
            var sensorSonda = sfi.MapaSondaMAP.SensorSonda.AtivarCorrecao ? sfi.MapaSondaMAP.SensorSonda.Choice : SensorSondaChoice.Oniomterica;
            mapBaseFile += $"Sonda-{sensorSonda}_";
            mapBaseFile += $"Correcao-{sfi.ConfiguracoesInjecao.CargaCorrecaoSonda}_";
            mapBaseFile += $"Comb-{tipoCombustivel}";
            mapBaseFile += MapaCompletoSemSenhaFileExtension;
            mapBaseFile = GetBaseFile(mapBaseFile);
            var mapBaseOpen = File.Exists(mapBaseFile);
            if (mapBaseOpen)
            {
                try
                {
                    var mapa = await FileServiceFactory.Instance.FileService.GetAsync(mapBaseFile, progress);
                    // Only the TPS and MAP probe tables are copied. All other probe settings stay
                    // as they are in sfi.
                    CopyMapa(mapa.MapaSondaTPS, sfi.MapaSondaTPS);
                    CopyMapa(mapa.MapaSondaMAP, sfi.MapaSondaMAP);
                }
                catch (Exception)
                {
                    mapBaseOpen = false;
                }
            }
            #endregion
            return mapBaseOpen;
        }
    }
}
