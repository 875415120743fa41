/*
 * Fills in defaults for the program's persisted settings each time they are loaded, so that later
 * code finds every collection it reads already created and populated. The override first lets the
 * base class raise its load event. It then rebuilds GroupOptions, seeds or extends the
 * MedidorConfig list and points the default panel entries and the five MedidorNTC slots at entries
 * of that list. Next it seeds and extends DataloggerCanalConfig and gives each channel that lacks
 * a Unit a default unit and scale. It then creates two folders, fills empty slots such as the
 * SensorExterno configs, SequenciaIgnicaoRepository and the real-time meter list, rebuilds
 * VendorFunctions and finally publishes this instance through SettingsProxy.Proxy, and several
 * steps look up entries that earlier steps add, so the order of the blocks matters.
 */
namespace InjecaoCompleta.Settings
{
    using ALMETO.Controls;
    using InjecaoCompleta.Model;
    using InjecaoCompleta.Painel;
    using InjecaoCompleta.Wizards.NewMap;
    using Almeto.Wpf.Graph;
    using ALMETO.Core;
    using ALMETO.Infrastructure;
    using Microsoft.Practices.Prism.ViewModel;
    using Xceed.Wpf.Toolkit;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Configuration;
    using System.Linq;
    using System.Windows.Media;
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.7.0.0")]
    public sealed partial class InjecaoCompletaSettings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// ApplicationSettingsBase calls this after a provider has supplied the stored values.
        /// Every null or empty check below therefore tests what was actually read from storage, and
        /// whatever is filled in here is what the rest of the program sees for this load. This
        /// method itself never calls Save, so the defaults it adds exist only in memory until
        /// something else saves the settings. Any exception thrown by a step below leaves the
        /// method early, and every later step, including the proxy assignment at the end, is
        /// skipped.
        /// </summary>
        protected override void OnSettingsLoaded(object sender, SettingsLoadedEventArgs e)
        {
            // The base call raises the SettingsLoaded event, so handlers of that event run before
            // any default below is filled in and can still see null or empty collections. Moving
            // this call to the end of the method would let those handlers see the completed
            // settings instead.
            base.OnSettingsLoaded(sender, e);
            // GroupOptions is replaced on every load rather than kept from storage.
            // Enumerable.Range(1, MaxGroupCount) yields MaxGroupCount consecutive numbers starting
            // at 1: a MaxGroupCount of 4 gives 1, 2, 3, 4, and a MaxGroupCount of 0 gives an empty
            // list. A negative MaxGroupCount makes Enumerable.Range throw
            // ArgumentOutOfRangeException, which escapes this method before anything else is set
            // up.
            GroupOptions = new ObservableCollection<int>( Enumerable.Range(1,MaxGroupCount) );
            // The group list is created only when nothing was stored. A stored collection is kept
            // exactly as it was read, even if its length no longer matches the current
            // MaxGroupCount, so GroupOptions and this list can differ in size.
            if (DataloggerGroupExtended == null)
            {
                DataloggerGroupExtended = new DataloggerGroupExpanded();
                // The loop adds exactly MaxGroupCount entries, at indexes 0 to MaxGroupCount - 1,
                // while GroupOptions numbers the groups from 1. With a MaxGroupCount of 3 the loop
                // runs for n = 0, 1, 2, and GroupOptions holds 1, 2, 3.
                for ( int n = 0; n < MaxGroupCount; n++ )
                {
                    // Every new group config gets the same constructor argument, true. The loop
                    // variable is not passed in, so all the freshly created entries start out
                    // identical.
                    DataloggerGroupExtended.Add( new DataloggerGroupConfig(true) );
                }
            }
            
            //-------------------------------------------------------------
            // MEDIDORES PRINCIPAIS
            //-------------------------------------------------------------
            if (this.MedidorConfig == null )
            {
                // A null here means no list was stored. Creating an empty list lets the Count
                // check below seed it, and it also keeps the later indexer lookups and
                // AddMedidorIfDoesNotExist calls from running against a null reference.
                this.MedidorConfig  = new MedidorConfig();    
            }
            
            // Seeding happens only when the list has no entries at all. A stored list with even
            // one entry skips all 97 entries below and gets further targets only through the
            // AddMedidorIfDoesNotExist calls that follow. Later blocks fetch entries by Target
            // through the MedidorConfig indexer, as in this.MedidorConfig[MedidorConfigTarget.Ac].
            // Every Target they look up must therefore be present by the time they run.
            if ( this.MedidorConfig.Count == 0 )
            {  
                // Each object initializer sets only MedidorType and Target, so every other
                // property keeps the MedidorConfigItem constructor default. Rpm opens a run of 29
                // Numeric entries that ends at IN7, just before the TrimInjetor block.
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.Rpm } );
                // Ac is fetched by the indexer twice further down: once for the first default
                // panel entry, and once as the fallback target of Medidor2TC.
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.Ac } );
                // Ae is looked up when the default ModoContinuoMedidorConfig panel list is seeded.
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.Ae } );
                // Wb is used as the fallback target for Medidor1TC and also appears in the default
                // panel list. Removing it would leave those indexer lookups without an entry on a
                // fresh store.
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.Wb } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.Wbe } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.Ws } );
                // LPS is the fallback target for Medidor3TC and one of the default panel entries.
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.LPS } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.KS } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.Err } );
                // Ct has an entry in the default panel list. Ct is a MedidorConfigTarget here,
                // distinct from SensorTarget.Ct in the datalogger channels.
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.Ct } );
                // Sigma is the fallback target for Medidor4TC and is in the default panel list.
                // Sigma1, further down, is a separate target.
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.Sigma } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.Cm } );
                // Ck appears in the default panel list that is seeded below.
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.Ck } );
                // Val11 is looked up for the default panel list. Val12 to Val15 are seeded but are
                // not placed on that list.
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.Val11 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.Val12 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.LsuError1 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.LsuError2 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.LsuError3 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.LsuError4 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.AFLsuAdc } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.AFErrAdc } );
                // LsuAdc is one of the targets fetched by the indexer for the default panel list.
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.LsuAdc } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.Val14 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.Val15 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.PV1 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.IEPMS } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.PPWM } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.TPSAdc } );
                // IN7 closes the first Numeric run. The TrimInjetor entries that follow are also
                // Numeric.
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.IN7 } );
                
                // BANCO 1..8
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.TrimInjetor1 } );
                // TrimInjetor1 to TrimInjetor8 form a run of eight Numeric entries. Only
                // TrimInjetor1 is placed on the default panel list.
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.TrimInjetor2 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.TrimInjetor3 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.TrimInjetor4 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.TrimInjetor5 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.TrimInjetor6 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.TrimInjetor7 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.TrimInjetor8 } );
                
                // ValExtA starts a run of eight Numeric entries that ends at Eng1. Only ValExtA
                // appears on the default panel list.
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.ValExtA } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.ValExtB } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.Sigma1 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.LsuTep1 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.Val13 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.ValExtC } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.FuelConsumermeterPressure } );
                // Eng1 is the last Numeric entry before the Digital block. Eng2 follows that
                // block.
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.Eng1 } );

                // Ar1 starts the seven Digital entries, Ar1 to Ar6 plus Calman. The real-time
                // calls near the end use MedidorType.Digital for these same targets. Ar1 and Ar2
                // are on the default panel list.
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Digital, Target = MedidorConfigTarget.Ar1 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Digital, Target = MedidorConfigTarget.Ar2 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Digital, Target = MedidorConfigTarget.Ar3 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Digital, Target = MedidorConfigTarget.Ar4 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Digital, Target = MedidorConfigTarget.Ar5 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Digital, Target = MedidorConfigTarget.Ar6 } );
                // Calman closes the Digital block. After it the list returns to Numeric, starting
                // with Eng2.
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Digital, Target = MedidorConfigTarget.Calman } );

                // Eng2 starts a run of Numeric entries that ends at EgtMeter2. Eng2 is on the
                // default panel list.
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.Eng2 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.Ap1 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.Ap2 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.Ap3 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.Ap4 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.Ap5 } );
                // Ap6 is on the default panel list. Ap1 to Ap5 are seeded but not placed there.
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.Ap6 } );
                // PV is seeded here as a MedidorConfigTarget. PV1, seeded earlier, is a separate
                // target.
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.PV } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.PE1 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.PE2 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.Iloam } );
                // IAFR is the last entry of the default panel list seeded below.
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.IAFR } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.IAVL } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.TPSErrP1 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.TPSErrP2 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.AFErrP1 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.AFErrP2 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.CDA } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.IVAM } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.ICV } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.TACPA } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.TAFP } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.I } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.IPE } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.AFError1 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.AFError2 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.FrqOut } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.PWMOut } );
                // EgtMeter1 and EgtMeter2 are seeded here and are also passed to
                // AddMedidorIfDoesNotExist further down with the EgtMeter calibration. On a fresh
                // store they are therefore already present when those calls run.
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.EgtMeter1 } );
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Numeric, Target = MedidorConfigTarget.EgtMeter2 } );
                // DesligarCorte is the only Digital entry in this run. It is also registered as
                // Digital among the real-time calls near the end of the method.
                MedidorConfig.Add( new MedidorConfigItem() { MedidorType = MedidorType.Digital, Target = MedidorConfigTarget.DesligarCorte } );

                // Ps1 to Ps14 set only Target, so their MedidorType is whatever MedidorConfigItem
                // gives by default. Every other seeded entry sets MedidorType explicitly. The
                // real-time calls near the end pass MedidorType.Numeric for all fourteen.
                MedidorConfig.Add( new MedidorConfigItem() { Target = MedidorConfigTarget.Ps1 } );
                MedidorConfig.Add( new MedidorConfigItem() { Target = MedidorConfigTarget.Ps2 } );
                MedidorConfig.Add( new MedidorConfigItem() { Target = MedidorConfigTarget.Ps3 } );
                // Ps4 and Ps5 are the only Ps entries placed on the default panel list.
                MedidorConfig.Add( new MedidorConfigItem() { Target = MedidorConfigTarget.Ps4 } );
                MedidorConfig.Add( new MedidorConfigItem() { Target = MedidorConfigTarget.Ps5 } );
                MedidorConfig.Add( new MedidorConfigItem() { Target = MedidorConfigTarget.Ps6 } );
                MedidorConfig.Add( new MedidorConfigItem() { Target = MedidorConfigTarget.Ps7 } );
                MedidorConfig.Add( new MedidorConfigItem() { Target = MedidorConfigTarget.Ps8 } );
                MedidorConfig.Add( new MedidorConfigItem() { Target = MedidorConfigTarget.Ps9 } );
                MedidorConfig.Add( new MedidorConfigItem() { Target = MedidorConfigTarget.Ps10 } );
                MedidorConfig.Add( new MedidorConfigItem() { Target = MedidorConfigTarget.Ps11 } );
                MedidorConfig.Add( new MedidorConfigItem() { Target = MedidorConfigTarget.Ps12 } );
                MedidorConfig.Add( new MedidorConfigItem() { Target = MedidorConfigTarget.Ps13 } );
                // Ps14 is the last seeded entry. Everything after this block runs on every load,
                // whether the list was just seeded or came from storage.
                MedidorConfig.Add( new MedidorConfigItem() { Target = MedidorConfigTarget.Ps14 } );
            }

            // From here on, each call passes a target, a MedidorType and two CanMedidorCalibracao
            // values, and in every call shown the two calibration values are the same. Bateria is
            // not in the seed list, so the Bateria panel entry and the Medidor5TC fallback further
            // down rely on this call having run first.
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Bateria,        MedidorType.Numeric, CanMedidorCalibracao.Wb, CanMedidorCalibracao.Wb );
            // AcelecCortDesl is passed as Digital. The real-time call for the same target near the
            // end also uses Digital.
            AddMedidorIfDoesNotExist( MedidorConfigTarget.AcelecCortDesl, MedidorType.Digital, CanMedidorCalibracao.Wb, CanMedidorCalibracao.Wb );
            // MeSensor and CutAdc are Numeric, and both are registered again among the real-time
            // calls near the end with ChannelSource.CANBUS.
            AddMedidorIfDoesNotExist( MedidorConfigTarget.MeSensor,       MedidorType.Numeric, CanMedidorCalibracao.Wb, CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.CutAdc,         MedidorType.Numeric, CanMedidorCalibracao.Wb, CanMedidorCalibracao.Wb );

            // Ext1 to Ext14 each follow the same nine-call pattern. The target ending in Wb takes
            // calibration Wb, Wb1 to Wb4 take Wb1 to Wb4, and Egt1 to Egt4 take Egt1 to Egt4, so
            // the target's suffix always matches the calibration member. Fourteen groups of nine
            // give 126 calls.
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext1Wb,    MedidorType.Numeric, CanMedidorCalibracao.Wb,   CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext1Wb1,   MedidorType.Numeric, CanMedidorCalibracao.Wb1,  CanMedidorCalibracao.Wb1 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext1Wb2,   MedidorType.Numeric, CanMedidorCalibracao.Wb2,  CanMedidorCalibracao.Wb2 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext1Wb3,   MedidorType.Numeric, CanMedidorCalibracao.Wb3,  CanMedidorCalibracao.Wb3 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext1Wb4,   MedidorType.Numeric, CanMedidorCalibracao.Wb4,  CanMedidorCalibracao.Wb4 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext1Egt1,  MedidorType.Numeric, CanMedidorCalibracao.Egt1, CanMedidorCalibracao.Egt1 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext1Egt2,  MedidorType.Numeric, CanMedidorCalibracao.Egt2, CanMedidorCalibracao.Egt2 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext1Egt3,  MedidorType.Numeric, CanMedidorCalibracao.Egt3, CanMedidorCalibracao.Egt3 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext1Egt4,  MedidorType.Numeric, CanMedidorCalibracao.Egt4, CanMedidorCalibracao.Egt4 );

            // Ext2 repeats the Ext1 pattern. Every Ext target passed here is also passed to
            // AddMedidorTempoRealIfDoesNotExist near the end of the method, with the same
            // MedidorType.Numeric.
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext2Wb,    MedidorType.Numeric, CanMedidorCalibracao.Wb,   CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext2Wb1,   MedidorType.Numeric, CanMedidorCalibracao.Wb1,  CanMedidorCalibracao.Wb1 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext2Wb2,   MedidorType.Numeric, CanMedidorCalibracao.Wb2,  CanMedidorCalibracao.Wb2 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext2Wb3,   MedidorType.Numeric, CanMedidorCalibracao.Wb3,  CanMedidorCalibracao.Wb3 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext2Wb4,   MedidorType.Numeric, CanMedidorCalibracao.Wb4,  CanMedidorCalibracao.Wb4 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext2Egt1,  MedidorType.Numeric, CanMedidorCalibracao.Egt1, CanMedidorCalibracao.Egt1 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext2Egt2,  MedidorType.Numeric, CanMedidorCalibracao.Egt2, CanMedidorCalibracao.Egt2 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext2Egt3,  MedidorType.Numeric, CanMedidorCalibracao.Egt3, CanMedidorCalibracao.Egt3 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext2Egt4,  MedidorType.Numeric, CanMedidorCalibracao.Egt4, CanMedidorCalibracao.Egt4 );

            // The Ext3 group uses the same target-to-calibration pairing as Ext1, with the suffix
            // deciding the CanMedidorCalibracao member.
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext3Wb,    MedidorType.Numeric, CanMedidorCalibracao.Wb,   CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext3Wb1,   MedidorType.Numeric, CanMedidorCalibracao.Wb1,  CanMedidorCalibracao.Wb1 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext3Wb2,   MedidorType.Numeric, CanMedidorCalibracao.Wb2,  CanMedidorCalibracao.Wb2 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext3Wb3,   MedidorType.Numeric, CanMedidorCalibracao.Wb3,  CanMedidorCalibracao.Wb3 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext3Wb4,   MedidorType.Numeric, CanMedidorCalibracao.Wb4,  CanMedidorCalibracao.Wb4 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext3Egt1,  MedidorType.Numeric, CanMedidorCalibracao.Egt1, CanMedidorCalibracao.Egt1 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext3Egt2,  MedidorType.Numeric, CanMedidorCalibracao.Egt2, CanMedidorCalibracao.Egt2 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext3Egt3,  MedidorType.Numeric, CanMedidorCalibracao.Egt3, CanMedidorCalibracao.Egt3 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext3Egt4,  MedidorType.Numeric, CanMedidorCalibracao.Egt4, CanMedidorCalibracao.Egt4 );

            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext4Wb,    MedidorType.Numeric, CanMedidorCalibracao.Wb,   CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext4Wb1,   MedidorType.Numeric, CanMedidorCalibracao.Wb1,  CanMedidorCalibracao.Wb1 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext4Wb2,   MedidorType.Numeric, CanMedidorCalibracao.Wb2,  CanMedidorCalibracao.Wb2 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext4Wb3,   MedidorType.Numeric, CanMedidorCalibracao.Wb3,  CanMedidorCalibracao.Wb3 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext4Wb4,   MedidorType.Numeric, CanMedidorCalibracao.Wb4,  CanMedidorCalibracao.Wb4 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext4Egt1,  MedidorType.Numeric, CanMedidorCalibracao.Egt1, CanMedidorCalibracao.Egt1 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext4Egt2,  MedidorType.Numeric, CanMedidorCalibracao.Egt2, CanMedidorCalibracao.Egt2 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext4Egt3,  MedidorType.Numeric, CanMedidorCalibracao.Egt3, CanMedidorCalibracao.Egt3 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext4Egt4,  MedidorType.Numeric, CanMedidorCalibracao.Egt4, CanMedidorCalibracao.Egt4 );

            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext5Wb,    MedidorType.Numeric, CanMedidorCalibracao.Wb,   CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext5Wb1,   MedidorType.Numeric, CanMedidorCalibracao.Wb1,  CanMedidorCalibracao.Wb1 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext5Wb2,   MedidorType.Numeric, CanMedidorCalibracao.Wb2,  CanMedidorCalibracao.Wb2 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext5Wb3,   MedidorType.Numeric, CanMedidorCalibracao.Wb3,  CanMedidorCalibracao.Wb3 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext5Wb4,   MedidorType.Numeric, CanMedidorCalibracao.Wb4,  CanMedidorCalibracao.Wb4 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext5Egt1,  MedidorType.Numeric, CanMedidorCalibracao.Egt1, CanMedidorCalibracao.Egt1 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext5Egt2,  MedidorType.Numeric, CanMedidorCalibracao.Egt2, CanMedidorCalibracao.Egt2 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext5Egt3,  MedidorType.Numeric, CanMedidorCalibracao.Egt3, CanMedidorCalibracao.Egt3 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext5Egt4,  MedidorType.Numeric, CanMedidorCalibracao.Egt4, CanMedidorCalibracao.Egt4 );

            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext6Wb,    MedidorType.Numeric, CanMedidorCalibracao.Wb,   CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext6Wb1,   MedidorType.Numeric, CanMedidorCalibracao.Wb1,  CanMedidorCalibracao.Wb1 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext6Wb2,   MedidorType.Numeric, CanMedidorCalibracao.Wb2,  CanMedidorCalibracao.Wb2 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext6Wb3,   MedidorType.Numeric, CanMedidorCalibracao.Wb3,  CanMedidorCalibracao.Wb3 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext6Wb4,   MedidorType.Numeric, CanMedidorCalibracao.Wb4,  CanMedidorCalibracao.Wb4 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext6Egt1,  MedidorType.Numeric, CanMedidorCalibracao.Egt1, CanMedidorCalibracao.Egt1 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext6Egt2,  MedidorType.Numeric, CanMedidorCalibracao.Egt2, CanMedidorCalibracao.Egt2 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext6Egt3,  MedidorType.Numeric, CanMedidorCalibracao.Egt3, CanMedidorCalibracao.Egt3 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext6Egt4,  MedidorType.Numeric, CanMedidorCalibracao.Egt4, CanMedidorCalibracao.Egt4 );

            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext7Wb,    MedidorType.Numeric, CanMedidorCalibracao.Wb,   CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext7Wb1,   MedidorType.Numeric, CanMedidorCalibracao.Wb1,  CanMedidorCalibracao.Wb1 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext7Wb2,   MedidorType.Numeric, CanMedidorCalibracao.Wb2,  CanMedidorCalibracao.Wb2 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext7Wb3,   MedidorType.Numeric, CanMedidorCalibracao.Wb3,  CanMedidorCalibracao.Wb3 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext7Wb4,   MedidorType.Numeric, CanMedidorCalibracao.Wb4,  CanMedidorCalibracao.Wb4 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext7Egt1,  MedidorType.Numeric, CanMedidorCalibracao.Egt1, CanMedidorCalibracao.Egt1 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext7Egt2,  MedidorType.Numeric, CanMedidorCalibracao.Egt2, CanMedidorCalibracao.Egt2 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext7Egt3,  MedidorType.Numeric, CanMedidorCalibracao.Egt3, CanMedidorCalibracao.Egt3 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext7Egt4,  MedidorType.Numeric, CanMedidorCalibracao.Egt4, CanMedidorCalibracao.Egt4 );

            // The Ext8 group has the same nine targets. Groups 1 to 12 are later registered with
            // ChannelSource.SemCanal.
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext8Wb,    MedidorType.Numeric, CanMedidorCalibracao.Wb,   CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext8Wb1,   MedidorType.Numeric, CanMedidorCalibracao.Wb1,  CanMedidorCalibracao.Wb1 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext8Wb2,   MedidorType.Numeric, CanMedidorCalibracao.Wb2,  CanMedidorCalibracao.Wb2 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext8Wb3,   MedidorType.Numeric, CanMedidorCalibracao.Wb3,  CanMedidorCalibracao.Wb3 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext8Wb4,   MedidorType.Numeric, CanMedidorCalibracao.Wb4,  CanMedidorCalibracao.Wb4 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext8Egt1,  MedidorType.Numeric, CanMedidorCalibracao.Egt1, CanMedidorCalibracao.Egt1 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext8Egt2,  MedidorType.Numeric, CanMedidorCalibracao.Egt2, CanMedidorCalibracao.Egt2 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext8Egt3,  MedidorType.Numeric, CanMedidorCalibracao.Egt3, CanMedidorCalibracao.Egt3 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext8Egt4,  MedidorType.Numeric, CanMedidorCalibracao.Egt4, CanMedidorCalibracao.Egt4 );

            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext9Wb,    MedidorType.Numeric, CanMedidorCalibracao.Wb,   CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext9Wb1,   MedidorType.Numeric, CanMedidorCalibracao.Wb1,  CanMedidorCalibracao.Wb1 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext9Wb2,   MedidorType.Numeric, CanMedidorCalibracao.Wb2,  CanMedidorCalibracao.Wb2 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext9Wb3,   MedidorType.Numeric, CanMedidorCalibracao.Wb3,  CanMedidorCalibracao.Wb3 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext9Wb4,   MedidorType.Numeric, CanMedidorCalibracao.Wb4,  CanMedidorCalibracao.Wb4 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext9Egt1,  MedidorType.Numeric, CanMedidorCalibracao.Egt1, CanMedidorCalibracao.Egt1 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext9Egt2,  MedidorType.Numeric, CanMedidorCalibracao.Egt2, CanMedidorCalibracao.Egt2 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext9Egt3,  MedidorType.Numeric, CanMedidorCalibracao.Egt3, CanMedidorCalibracao.Egt3 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext9Egt4,  MedidorType.Numeric, CanMedidorCalibracao.Egt4, CanMedidorCalibracao.Egt4 );

            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext10Wb,   MedidorType.Numeric, CanMedidorCalibracao.Wb,   CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext10Wb1,  MedidorType.Numeric, CanMedidorCalibracao.Wb1,  CanMedidorCalibracao.Wb1 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext10Wb2,  MedidorType.Numeric, CanMedidorCalibracao.Wb2,  CanMedidorCalibracao.Wb2 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext10Wb3,  MedidorType.Numeric, CanMedidorCalibracao.Wb3,  CanMedidorCalibracao.Wb3 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext10Wb4,  MedidorType.Numeric, CanMedidorCalibracao.Wb4,  CanMedidorCalibracao.Wb4 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext10Egt1, MedidorType.Numeric, CanMedidorCalibracao.Egt1, CanMedidorCalibracao.Egt1 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext10Egt2, MedidorType.Numeric, CanMedidorCalibracao.Egt2, CanMedidorCalibracao.Egt2 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext10Egt3, MedidorType.Numeric, CanMedidorCalibracao.Egt3, CanMedidorCalibracao.Egt3 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext10Egt4, MedidorType.Numeric, CanMedidorCalibracao.Egt4, CanMedidorCalibracao.Egt4 );

            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext11Wb,   MedidorType.Numeric, CanMedidorCalibracao.Wb,   CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext11Wb1,  MedidorType.Numeric, CanMedidorCalibracao.Wb1,  CanMedidorCalibracao.Wb1 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext11Wb2,  MedidorType.Numeric, CanMedidorCalibracao.Wb2,  CanMedidorCalibracao.Wb2 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext11Wb3,  MedidorType.Numeric, CanMedidorCalibracao.Wb3,  CanMedidorCalibracao.Wb3 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext11Wb4,  MedidorType.Numeric, CanMedidorCalibracao.Wb4,  CanMedidorCalibracao.Wb4 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext11Egt1, MedidorType.Numeric, CanMedidorCalibracao.Egt1, CanMedidorCalibracao.Egt1 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext11Egt2, MedidorType.Numeric, CanMedidorCalibracao.Egt2, CanMedidorCalibracao.Egt2 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext11Egt3, MedidorType.Numeric, CanMedidorCalibracao.Egt3, CanMedidorCalibracao.Egt3 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext11Egt4, MedidorType.Numeric, CanMedidorCalibracao.Egt4, CanMedidorCalibracao.Egt4 );

            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext12Wb,   MedidorType.Numeric, CanMedidorCalibracao.Wb,   CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext12Wb1,  MedidorType.Numeric, CanMedidorCalibracao.Wb1,  CanMedidorCalibracao.Wb1 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext12Wb2,  MedidorType.Numeric, CanMedidorCalibracao.Wb2,  CanMedidorCalibracao.Wb2 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext12Wb3,  MedidorType.Numeric, CanMedidorCalibracao.Wb3,  CanMedidorCalibracao.Wb3 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext12Wb4,  MedidorType.Numeric, CanMedidorCalibracao.Wb4,  CanMedidorCalibracao.Wb4 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext12Egt1, MedidorType.Numeric, CanMedidorCalibracao.Egt1, CanMedidorCalibracao.Egt1 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext12Egt2, MedidorType.Numeric, CanMedidorCalibracao.Egt2, CanMedidorCalibracao.Egt2 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext12Egt3, MedidorType.Numeric, CanMedidorCalibracao.Egt3, CanMedidorCalibracao.Egt3 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext12Egt4, MedidorType.Numeric, CanMedidorCalibracao.Egt4, CanMedidorCalibracao.Egt4 );

            // The Ext13 group has the same shape as the others. In the real-time section, Ext13
            // and Ext14 use ChannelSource.Externo instead of SemCanal.
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext13Wb,   MedidorType.Numeric, CanMedidorCalibracao.Wb,   CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext13Wb1,  MedidorType.Numeric, CanMedidorCalibracao.Wb1,  CanMedidorCalibracao.Wb1 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext13Wb2,  MedidorType.Numeric, CanMedidorCalibracao.Wb2,  CanMedidorCalibracao.Wb2 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext13Wb3,  MedidorType.Numeric, CanMedidorCalibracao.Wb3,  CanMedidorCalibracao.Wb3 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext13Wb4,  MedidorType.Numeric, CanMedidorCalibracao.Wb4,  CanMedidorCalibracao.Wb4 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext13Egt1, MedidorType.Numeric, CanMedidorCalibracao.Egt1, CanMedidorCalibracao.Egt1 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext13Egt2, MedidorType.Numeric, CanMedidorCalibracao.Egt2, CanMedidorCalibracao.Egt2 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext13Egt3, MedidorType.Numeric, CanMedidorCalibracao.Egt3, CanMedidorCalibracao.Egt3 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext13Egt4, MedidorType.Numeric, CanMedidorCalibracao.Egt4, CanMedidorCalibracao.Egt4 );

            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext14Wb,   MedidorType.Numeric, CanMedidorCalibracao.Wb,   CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext14Wb1,  MedidorType.Numeric, CanMedidorCalibracao.Wb1,  CanMedidorCalibracao.Wb1 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext14Wb2,  MedidorType.Numeric, CanMedidorCalibracao.Wb2,  CanMedidorCalibracao.Wb2 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext14Wb3,  MedidorType.Numeric, CanMedidorCalibracao.Wb3,  CanMedidorCalibracao.Wb3 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext14Wb4,  MedidorType.Numeric, CanMedidorCalibracao.Wb4,  CanMedidorCalibracao.Wb4 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext14Egt1, MedidorType.Numeric, CanMedidorCalibracao.Egt1, CanMedidorCalibracao.Egt1 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext14Egt2, MedidorType.Numeric, CanMedidorCalibracao.Egt2, CanMedidorCalibracao.Egt2 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext14Egt3, MedidorType.Numeric, CanMedidorCalibracao.Egt3, CanMedidorCalibracao.Egt3 );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Ext14Egt4, MedidorType.Numeric, CanMedidorCalibracao.Egt4, CanMedidorCalibracao.Egt4 );

            // EgtMeter1 and EgtMeter2 use the EgtMeter calibration for both values rather than Wb
            // or an Egt member. They also appear in the seed list above.
            AddMedidorIfDoesNotExist( MedidorConfigTarget.EgtMeter1,  MedidorType.Numeric, CanMedidorCalibracao.EgtMeter, CanMedidorCalibracao.EgtMeter );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.EgtMeter2,  MedidorType.Numeric, CanMedidorCalibracao.EgtMeter, CanMedidorCalibracao.EgtMeter );
            // From Cut1 down to Asir, every call passes the Wb calibration twice, whatever the
            // target. Cut1 to Cut6 are Digital.
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Cut1,       MedidorType.Digital, CanMedidorCalibracao.Wb, CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Cut2,       MedidorType.Digital, CanMedidorCalibracao.Wb, CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Cut3,       MedidorType.Digital, CanMedidorCalibracao.Wb, CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Cut4,       MedidorType.Digital, CanMedidorCalibracao.Wb, CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Cut5,       MedidorType.Digital, CanMedidorCalibracao.Wb, CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Cut6,       MedidorType.Digital, CanMedidorCalibracao.Wb, CanMedidorCalibracao.Wb );
            // Esfor1, AtTemp, Arpm and Esfor2 are Numeric. MedidorConfigTarget.AtTemp is separate
            // from SensorTarget.AtTemp, which is used in the datalogger channels.
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Esfor1,     MedidorType.Numeric, CanMedidorCalibracao.Wb, CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.AtTemp,     MedidorType.Numeric, CanMedidorCalibracao.Wb, CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Arpm,       MedidorType.Numeric, CanMedidorCalibracao.Wb, CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Esfor2,     MedidorType.Numeric, CanMedidorCalibracao.Wb, CanMedidorCalibracao.Wb );
            // Dk1 to Dk5 are Digital. AconA sits between Dk2 and Dk3 and is Numeric.
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Dk1,        MedidorType.Digital, CanMedidorCalibracao.Wb, CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Dk2,        MedidorType.Digital, CanMedidorCalibracao.Wb, CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.AconA,      MedidorType.Numeric, CanMedidorCalibracao.Wb, CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Dk3,        MedidorType.Digital, CanMedidorCalibracao.Wb, CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Dk4,        MedidorType.Digital, CanMedidorCalibracao.Wb, CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Dk5,        MedidorType.Digital, CanMedidorCalibracao.Wb, CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.RekTime,    MedidorType.Numeric, CanMedidorCalibracao.Wb, CanMedidorCalibracao.Wb );
            // CilAberto1 to CilAberto6 are a run of six Numeric targets, all given the Wb
            // calibration.
            AddMedidorIfDoesNotExist( MedidorConfigTarget.CilAberto1, MedidorType.Numeric, CanMedidorCalibracao.Wb, CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.CilAberto2, MedidorType.Numeric, CanMedidorCalibracao.Wb, CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.CilAberto3, MedidorType.Numeric, CanMedidorCalibracao.Wb, CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.CilAberto4, MedidorType.Numeric, CanMedidorCalibracao.Wb, CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.CilAberto5, MedidorType.Numeric, CanMedidorCalibracao.Wb, CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.CilAberto6, MedidorType.Numeric, CanMedidorCalibracao.Wb, CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Rek,        MedidorType.Numeric, CanMedidorCalibracao.Wb, CanMedidorCalibracao.Wb );
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Iad,        MedidorType.Numeric, CanMedidorCalibracao.Wb, CanMedidorCalibracao.Wb );
            // Asir is the last target added here. The format update below runs after it.
            AddMedidorIfDoesNotExist( MedidorConfigTarget.Asir,       MedidorType.Numeric, CanMedidorCalibracao.Wb, CanMedidorCalibracao.Wb );

            // This runs once, after seeding and after every AddMedidorIfDoesNotExist call, so it
            // sees the complete MedidorConfig list. Any entry added to MedidorConfig after this
            // point is not covered by this call on the current load.
            UpdateMedidoresConfigsFormats();

            //-------------------------------------------------------------
            // MEDIDORES PAINEL TEMPO REAL
            //-------------------------------------------------------------
            if ( this.ModoContinuoMedidorConfig == null )
            {
                // A null panel list is replaced by an empty one so that the Count check below can
                // seed it.
                ModoContinuoMedidorConfig = new MedidorViewModelConfig();
            }
            
            // Nineteen panel entries are seeded, but only when the list is empty. Each
            // MedidorViewModel receives the instance returned by the MedidorConfig indexer, so the
            // panel entry and the list refer to the same object. Every lookup needs its target
            // present, which is why this block comes after both the seeding and the
            // AddMedidorIfDoesNotExist calls.
            if ( ModoContinuoMedidorConfig.Count == 0 ) 
            {
                ModoContinuoMedidorConfig.Add( new MedidorViewModel() { MedidorConfig = this.MedidorConfig[ MedidorConfigTarget.Ac ] } );
                ModoContinuoMedidorConfig.Add( new MedidorViewModel() { MedidorConfig = this.MedidorConfig[ MedidorConfigTarget.Wb ] } );
                ModoContinuoMedidorConfig.Add( new MedidorViewModel() { MedidorConfig = this.MedidorConfig[ MedidorConfigTarget.LPS ] } );
                ModoContinuoMedidorConfig.Add( new MedidorViewModel() { MedidorConfig = this.MedidorConfig[ MedidorConfigTarget.LsuAdc ] } );
                ModoContinuoMedidorConfig.Add( new MedidorViewModel() { MedidorConfig = this.MedidorConfig[ MedidorConfigTarget.Ar1 ] } );
                ModoContinuoMedidorConfig.Add( new MedidorViewModel() { MedidorConfig = this.MedidorConfig[ MedidorConfigTarget.Ar2 ] } );
                // Bateria exists only because of the AddMedidorIfDoesNotExist call above. Moving
                // this block before that call would make the lookup fail on a fresh store.
                ModoContinuoMedidorConfig.Add( new MedidorViewModel() { MedidorConfig = this.MedidorConfig[ MedidorConfigTarget.Bateria ] } );
                ModoContinuoMedidorConfig.Add( new MedidorViewModel() { MedidorConfig = this.MedidorConfig[ MedidorConfigTarget.Ck ] } );
                ModoContinuoMedidorConfig.Add( new MedidorViewModel() { MedidorConfig = this.MedidorConfig[ MedidorConfigTarget.Sigma ] } );
                ModoContinuoMedidorConfig.Add( new MedidorViewModel() { MedidorConfig = this.MedidorConfig[ MedidorConfigTarget.Ct ] } );
                ModoContinuoMedidorConfig.Add( new MedidorViewModel() { MedidorConfig = this.MedidorConfig[ MedidorConfigTarget.ValExtA ] } );
                ModoContinuoMedidorConfig.Add( new MedidorViewModel() { MedidorConfig = this.MedidorConfig[ MedidorConfigTarget.Ap6 ] } );
                ModoContinuoMedidorConfig.Add( new MedidorViewModel() { MedidorConfig = this.MedidorConfig[ MedidorConfigTarget.Ae ] } );
                ModoContinuoMedidorConfig.Add( new MedidorViewModel() { MedidorConfig = this.MedidorConfig[ MedidorConfigTarget.Val11 ] } );
                // Ps4 and Ps5 come from the seed list, whose Ps entries set only Target.
                ModoContinuoMedidorConfig.Add( new MedidorViewModel() { MedidorConfig = this.MedidorConfig[ MedidorConfigTarget.Ps4 ] } );
                ModoContinuoMedidorConfig.Add( new MedidorViewModel() { MedidorConfig = this.MedidorConfig[ MedidorConfigTarget.Ps5 ] } );
                // TrimInjetor1 is the only TrimInjetor target on the default panel list.
                ModoContinuoMedidorConfig.Add( new MedidorViewModel() { MedidorConfig = this.MedidorConfig[ MedidorConfigTarget.TrimInjetor1 ] } );
                ModoContinuoMedidorConfig.Add( new MedidorViewModel() { MedidorConfig = this.MedidorConfig[ MedidorConfigTarget.Eng2 ] } );
                ModoContinuoMedidorConfig.Add( new MedidorViewModel() { MedidorConfig = this.MedidorConfig[ MedidorConfigTarget.IAFR ] } );
            }
            
            // O codigo a seguir nao eh bobo : o target pode ser setado para null por causa do 
            // bug de serializacao das entradas na colecao mestada, portanto testa se esta nulo
            // caso esteja, usa o valor anterior contida na colecao de medidores para inicializar
            // antes de reatribuir o valor de Medidor1TC para o mesmo item da colecao de medidores
            // caso contrario, reatribui o msm target sem riscos
            Medidor1TC = this.MedidorConfig[ Medidor1TC?.Target ?? MedidorConfigTarget.Wb ];
            // The same rebinding is applied to slots 2 to 5. Medidor2TC falls back to Ac,
            // Medidor3TC to LPS, Medidor4TC to Sigma and Medidor5TC to Bateria, and Medidor1TC,
            // above, falls back to Wb. Afterwards each slot holds the object found in
            // MedidorConfig, so a change made through a slot is a change to that list entry. For
            // example, a stored Medidor3TC with Target Ck becomes MedidorConfig[Ck], and a null
            // Medidor3TC becomes MedidorConfig[LPS].
            Medidor2TC = this.MedidorConfig[ Medidor2TC?.Target ?? MedidorConfigTarget.Ac ];
            Medidor3TC = this.MedidorConfig[ Medidor3TC?.Target ?? MedidorConfigTarget.LPS ];
            Medidor4TC = this.MedidorConfig[ Medidor4TC?.Target ?? MedidorConfigTarget.Sigma ];
            // The Bateria fallback depends on the AddMedidorIfDoesNotExist call for Bateria having
            // run earlier in this method.
            Medidor5TC = this.MedidorConfig[ Medidor5TC?.Target ?? MedidorConfigTarget.Bateria ];
            
            //-------------------------------------------------------------
            // MEDIDORES TEMPO REAL
            //-------------------------------------------------------------
            if ( this.MedidoresTempoRealConfig == null )
            {
                // The container is only created when it is null, and no Count check or seeding
                // follows. The AddMedidorTempoRealIfDoesNotExist calls near the end of the method
                // run after this point, so it is never null by then.
                MedidoresTempoRealConfig = new MedidoresTempoRealConfig();
            }
            
            if ( this.DataloggerCanalConfig == null )
            {
                // A null channel list is replaced by an empty one so the Count check below can
                // seed it and the later calls and loop have a collection to work on.
                this.DataloggerCanalConfig = new DataloggerCanalConfig();
            }
           
            // Forty-two channels are seeded, but only when the list is empty. None of them sets
            // Unit, so each one is picked up by the unit and scale loop further down. Every seeded
            // channel is visible in both graph and legend, with a series thickness of 1.5.
            if ( this.DataloggerCanalConfig.Count == 0 )
            {
                // FilterLevel = 1 is set on most seeded channels. Lps, Ks, Error, Wbe and Ws, and
                // the run from Tps1 to Stft, leave FilterLevel at the constructor default.
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.Rpm, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.Red, SeriesThickness = 1.5, FilterLevel = 1  } );
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.Ac, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.DarkGray, SeriesThickness = 1.5, FilterLevel = 1 } );
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.Tps, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.DarkGreen, SeriesThickness = 1.5, FilterLevel = 1 } );
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.AtTemp, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.BurlyWood, SeriesThickness = 1.5, FilterLevel = 1 } );
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.AtPressure, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.Fuchsia, SeriesThickness = 1.5, FilterLevel = 1 } );
                // SensorTarget.Wb, WbE and Wbe are three distinct members. WbE and Wbe differ only
                // in letter case, and the unit loop puts WbE in the temperature group and Wbe in
                // the percent group.
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.Wb, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.DarkMagenta, SeriesThickness = 1.5, FilterLevel = 1 } );
                // WbE, WbPe and WbError all use DarkOrange, as do KrTps1 to KrTps5 added later, so
                // colour does not identify a single channel. Pws and Ev share Teal, and Priming
                // and Pwc share DodgerBlue.
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.WbE, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.DarkOrange, SeriesThickness = 1.5, FilterLevel = 1 } );
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.WbPe, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.DarkOrange, SeriesThickness = 1.5, FilterLevel = 1 } );
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.WbError, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.DarkOrange, SeriesThickness = 1.5, FilterLevel = 1 } );
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.VelocidadeVeicular, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.LightBlue, SeriesThickness = 1.5, FilterLevel = 1 } );
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.Tensao, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.Blue, SeriesThickness = 1.5, FilterLevel = 1 } );
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.Lps, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.SeaGreen, SeriesThickness = 1.5 } );
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.Ks, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.Chocolate, SeriesThickness = 1.5 } );
                // SensorTarget.Error and SensorTarget.Err, below, are separate members. The unit
                // loop places Error in the 0 to 110 percent group and Err in the 0 to 100 percent
                // group.
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.Error, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.DarkBlue, SeriesThickness = 1.5 } );
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.Wbe, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.Crimson, SeriesThickness = 1.5 } );
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.Ws, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.Cyan, SeriesThickness = 1.5 } );
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.Pws, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.Teal, SeriesThickness = 1.5, FilterLevel = 1 } );

                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.Ct, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.DarkGoldenrod, SeriesThickness = 1.5, FilterLevel = 1 } );
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.Cmi, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.Silver, SeriesThickness = 1.5, FilterLevel = 1 } );
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.Cm, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.SpringGreen, SeriesThickness = 1.5, FilterLevel = 1 } );
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.Pci, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.SteelBlue, SeriesThickness = 1.5, FilterLevel = 1 } );
                // Pei is seeded here and given a unit in the loop, but the RemoveWhere call after
                // the loop drops every channel whose Target is Pei. As a result it does not remain
                // in the list once this method finishes.
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.Pei, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.MediumPurple, SeriesThickness = 1.5, FilterLevel = 1 } );
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.Pe, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.MediumOrchid, SeriesThickness = 1.5, FilterLevel = 1 } );
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.Rn, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.PaleGreen, SeriesThickness = 1.5, FilterLevel = 1 } );
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.Err, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.Tomato, SeriesThickness = 1.5, FilterLevel = 1 } );
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.Ev, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.Teal, SeriesThickness = 1.5, FilterLevel = 1 } );
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.Ar, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.YellowGreen, SeriesThickness = 1.5, FilterLevel = 1 } );
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.Pv, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.Navy, SeriesThickness = 1.5, FilterLevel = 1 } );
                // Pei1 is a separate target from Pei. The later RemoveWhere does not touch it, and
                // it takes the 0 to 100 percent defaults.
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.Pei1, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.Black, SeriesThickness = 1.5, FilterLevel = 1 } );
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.Lal, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.Violet, SeriesThickness = 1.5, FilterLevel = 1 } );
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.Lac, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.Thistle, SeriesThickness = 1.5, FilterLevel = 1 } );
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.Nxi1, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.Tan, SeriesThickness = 1.5, FilterLevel = 1 } );
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.Nxi2, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.OliveDrab, SeriesThickness = 1.5, FilterLevel = 1 } );
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.V, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.Chartreuse, SeriesThickness = 1.5, FilterLevel = 1 } );
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.Priming, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.DodgerBlue, SeriesThickness = 1.5, FilterLevel = 1 } );
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.KAdm, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.DarkKhaki, SeriesThickness = 1.5, FilterLevel = 1 } );
                // Tps1, Pws1, Part, Tpsel, Pwc and Stft fall into the unit loop's fixed-scale
                // group. That group turns scale editing and automatic scaling off and fixes the
                // range at 0 to 1.1.
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.Tps1, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.DarkCyan, SeriesThickness = 1.5 } );
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.Pws1, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.MediumTurquoise, SeriesThickness = 1.5 } );
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.Part, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.Salmon, SeriesThickness = 1.5 } );
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.Tpsel, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.DeepPink, SeriesThickness = 1.5 } );
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.Pwc, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.DodgerBlue, SeriesThickness = 1.5 } );
                this.DataloggerCanalConfig.Add( new DataloggerCanalConfigItem() { Target = SensorTarget.Stft, IsVisibleInGraph = true, IsVisibleInLegend = true, SeriesColor = Colors.Indigo, SeriesThickness = 1.5 } );
            }

            // Each call passes a SensorTarget, a colour, an optional SensorTarget (null here), an
            // integer, and named arguments that give the same visibility and thickness as the
            // seeded channels. These calls run on every load, against a freshly seeded list or a
            // stored one alike. The unit loop has a case for Map that sets degrees from 0 to 720.
            AddIfDoesNotExist( SensorTarget.Map, Colors.RosyBrown, null, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );

            // E and EA pass null as the third argument. Later, Taf names EA in that position.
            AddIfDoesNotExist( SensorTarget.E, Colors.DimGray, null, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.EA, Colors.Chocolate, null, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );

            // Um and Ut get the 0 to 100 percent defaults in the loop, while Tm and Tc get the 0
            // to 20 ms defaults.
            AddIfDoesNotExist( SensorTarget.Um, Colors.BlueViolet, null, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Ut, Colors.DarkGray, null, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Tm, Colors.CadetBlue, null, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Tc, Colors.DarkTurquoise, null, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Ma, Colors.DarkSlateGray, null, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            // ValAfr gets volts from 0 to 6 in the loop, and ValLsu gets the same values as the
            // Tps group. KrTs8, further down, names ValAfr as its third argument.
            AddIfDoesNotExist( SensorTarget.ValAfr, Colors.Indigo, null, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.ValLsu, Colors.IndianRed, null, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Mrt, Colors.DarkSeaGreen, null, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Ma1, Colors.DarkSlateGray, null, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            // ValEx_A is the third argument for both Tap1 and KrTafVarKc further down. TapVm3
            // shares the speed-unit case with VelocidadeVeicular.
            AddIfDoesNotExist( SensorTarget.ValEx_A, Colors.HotPink, null, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.TapVm3, Colors.DarkTurquoise, null, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );

            // Ia5, Ia6 and Pai share the 0 to 140 temperature case with Ct and Cmi.
            AddIfDoesNotExist( SensorTarget.Ia5, Colors.DarkOrange, null, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Ia6, Colors.DarkSlateGray, null, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Pai, Colors.DarkViolet, null, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            // Ts1 to Ts10 form a chain in which each call names the previous target as its third
            // argument. Ts1 names ValEx_B, which RemoveIfExists is called with only after all
            // these additions. All ten use LightSteelBlue and share the air-fuel-ratio case in the
            // loop.
            AddIfDoesNotExist( SensorTarget.Ts1, Colors.LightSteelBlue, SensorTarget.ValEx_B, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Ts2, Colors.LightSteelBlue, SensorTarget.Ts1, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Ts3, Colors.LightSteelBlue, SensorTarget.Ts2, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Ts4, Colors.LightSteelBlue, SensorTarget.Ts3, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Ts5, Colors.LightSteelBlue, SensorTarget.Ts4, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Ts6, Colors.LightSteelBlue, SensorTarget.Ts5, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Ts7, Colors.LightSteelBlue, SensorTarget.Ts6, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Ts8, Colors.LightSteelBlue, SensorTarget.Ts7, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Ts9, Colors.LightSteelBlue, SensorTarget.Ts8, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Ts10, Colors.LightSteelBlue, SensorTarget.Ts9, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            // LsuDep, AfrDep and the Xk and C targets up to Csr all pass null and use
            // DarkSlateGray. The loop gives them, together with Pei, a percent range from -110 to
            // 110.
            AddIfDoesNotExist( SensorTarget.LsuDep, Colors.DarkSlateGray, null, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.AfrDep, Colors.DarkSlateGray, null, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.XkECu, Colors.DarkSlateGray, null, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.XkAc, Colors.DarkSlateGray, null, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Xksm, Colors.DarkSlateGray, null, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );      
            AddIfDoesNotExist( SensorTarget.CAc, Colors.DarkSlateGray, null, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Csm, Colors.DarkSlateGray, null, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Csr, Colors.DarkSlateGray, null, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );

            // KrTps1 to KrTps5 chain from WbError, each naming the previous one, and they share
            // WbError's DarkOrange. The loop puts them in the same temperature group as WbE, WbPe
            // and WbError. That case also lists KrTps6 to KrTps9.
            AddIfDoesNotExist( SensorTarget.KrTps1, Colors.DarkOrange, SensorTarget.WbError, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.KrTps2, Colors.DarkOrange, SensorTarget.KrTps1, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.KrTps3, Colors.DarkOrange, SensorTarget.KrTps2, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.KrTps4, Colors.DarkOrange, SensorTarget.KrTps3, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.KrTps5, Colors.DarkOrange, SensorTarget.KrTps4, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );

            // Tp names Rpm as its third argument, and the loop gives it a body identical to the
            // Rpm case, including the RotacaoMaximaGrafico maximum.
            AddIfDoesNotExist( SensorTarget.Tp, Colors.OrangeRed, SensorTarget.Rpm, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            // PaC names AtPressure. The loop gives it a pressure unit from 0 to 17.
            AddIfDoesNotExist( SensorTarget.PaC, Colors.DarkSlateBlue, SensorTarget.AtPressure, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            // Is names Pe, and Is1 to Is7 chain from Is. The loop puts all of them with Pe in the
            // degree case from -20 to 50.
            AddIfDoesNotExist( SensorTarget.Is, Colors.MediumOrchid, SensorTarget.Pe, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Is1, Colors.MediumOrchid, SensorTarget.Is, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Is2, Colors.MediumOrchid, SensorTarget.Is1, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Is3, Colors.MediumOrchid, SensorTarget.Is2, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Is4, Colors.MediumOrchid, SensorTarget.Is3, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Is5, Colors.MediumOrchid, SensorTarget.Is4, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Is6, Colors.MediumOrchid, SensorTarget.Is5, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Is7, Colors.MediumOrchid, SensorTarget.Is6, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            // TapVm names Ma. The loop puts it in the fixed 0 to 1.1 group, while Ma gets the
            // Tps-style pressure range.
            AddIfDoesNotExist( SensorTarget.TapVm, Colors.Brown, SensorTarget.Ma, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            // KrTs8 names ValAfr and falls into the fixed 0 to 1.1 group in the loop.
            AddIfDoesNotExist( SensorTarget.KrTs8, Colors.Black, SensorTarget.ValAfr, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );

            // LambdaAlvo, Marcha, MarchaAlvo, Sinc and Cpa each have their own case or group in
            // the unit loop. LambdaAlvo's case repeats the Wb values.
            AddIfDoesNotExist( SensorTarget.LambdaAlvo, Colors.Green, SensorTarget.LambdaAlvo, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Marcha, Colors.Blue, SensorTarget.Marcha, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.MarchaAlvo, Colors.Blue, SensorTarget.MarchaAlvo, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Sinc, Colors.Red, SensorTarget.Sinc, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Cpa, Colors.CadetBlue, SensorTarget.Cpa, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );

            // Saida1 to Saida6 pass 0 where the other calls pass 1, and they chain from Part, each
            // naming the previous Saida. The loop gives them the fixed 0 to 1.1 scale, like Part.
            AddIfDoesNotExist( SensorTarget.Saida1, Colors.Gold, SensorTarget.Part, 0, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Saida2, Colors.SaddleBrown, SensorTarget.Saida1, 0, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Saida3, Colors.OrangeRed, SensorTarget.Saida2, 0, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Saida4, Colors.Black, SensorTarget.Saida3, 0, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Saida5, Colors.Black, SensorTarget.Saida4, 0, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Saida6, Colors.Brown, SensorTarget.Saida5, 0, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );

            // Pf names AtPressure, E1 chains from Pf and VarKc from E1. The loop gives Pf a 0 to
            // 200 pressure range, while E1 and VarKc share the Tps body.
            AddIfDoesNotExist( SensorTarget.Pf, Colors.Black, SensorTarget.AtPressure, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.E1, Colors.IndianRed, SensorTarget.Pf, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );

            AddIfDoesNotExist( SensorTarget.VarKc, Colors.IndianRed, SensorTarget.E1, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Tap1, Colors.OrangeRed, SensorTarget.ValEx_A, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            // IsM names Saida6 and PK names IsM. Both end up in the fixed 0 to 1.1 group.
            AddIfDoesNotExist( SensorTarget.IsM, Colors.DarkOliveGreen, SensorTarget.Saida6, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.PK, Colors.GreenYellow, SensorTarget.IsM, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );

            // RalT gets a unitless 0 to 200 range, and VrVa, VrVp and TapVa get the fixed 0 to 1.1
            // scale. All four pass null as the third argument.
            AddIfDoesNotExist( SensorTarget.RalT, Colors.DarkBlue, null, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.VrVa, Colors.DarkTurquoise, null, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.VrVp, Colors.Turquoise, null, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.TapVa, Colors.Violet, null, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );

            // Taf names EA. KrTafVarKc names ValEx_A, and Tafl chains from KrTafVarKc, with Tafl
            // sharing Pink with KrTafVarKc. KrTafk and KrTaafk get degrees from 0 to 720 in the
            // loop, like Mrt and Ma1.
            AddIfDoesNotExist( SensorTarget.Taf, Colors.Brown, SensorTarget.EA, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.KrTafVarKc, Colors.Pink, SensorTarget.ValEx_A, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Tafl, Colors.Pink, SensorTarget.KrTafVarKc, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.KrTafk, Colors.SeaGreen, SensorTarget.Mrt, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.KrTaafk, Colors.SlateGray, SensorTarget.Ma1, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            // Tafail names TapVa and Tafilfk chains from Tafail. In the loop, Tafail turns scale
            // editing off but keeps automatic scaling on, while Tafilfk allows editing.
            AddIfDoesNotExist( SensorTarget.Tafail, Colors.DarkViolet, SensorTarget.TapVa, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            AddIfDoesNotExist( SensorTarget.Tafilfk, Colors.BlueViolet, SensorTarget.Tafail, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );
            // Xkl is the last channel added here. The loop gives it an editable scale that is not
            // automatic, from 0 to 8.
            AddIfDoesNotExist( SensorTarget.Xkl, Colors.BlueViolet, null, 1, isVisibleInGraph: true, isVisibleInLegend: true, seriesThickness: 1.5 );

            // Both calls run after every AddIfDoesNotExist above, including the Ts1 call that
            // names ValEx_B as its third argument. They run on every load and target ValEx_B and
            // Tempo only.
            RemoveIfExists(SensorTarget.ValEx_B);
            RemoveIfExists(SensorTarget.Tempo);

            // This loop gives each channel that has no Unit its default unit and scale according
            // to its Target. The loop only sets properties of existing items and never adds or
            // removes any, so the collection being enumerated stays the same size.
            foreach ( DataloggerCanalConfigItem item in DataloggerCanalConfig )
            {
                // A channel that already has a Unit is skipped entirely, so stored units and any
                // scale values already set on it are never overwritten here. Defaults therefore
                // reach only channels that are new on this load or were stored without a unit. A
                // target with no matching case keeps a null Unit and is visited again on every
                // load.
                if ( item.Unit != null )
                {
                    continue;
                }
                
                switch ( item.Target )
                {
                    // The maximum follows RotacaoMaximaGrafico as it is when this runs. With
                    // RotacaoMaximaGrafico at 8000, the axis spans 0 to 8000 in steps of 100, and
                    // "F0" shows whole numbers such as 3500. A later change to
                    // RotacaoMaximaGrafico does not reach a channel that already has its unit.
                    case SensorTarget.Rpm :
                        item.Unit = new UnexchangedUnit("rpm");
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = 0;
                        // If RotacaoMaximaGrafico is a floating-point value that is NaN, infinite
                        // or beyond the decimal range, this explicit cast throws
                        // OverflowException, and the rest of the load is skipped.
                        item.MaxScale = (decimal)RotacaoMaximaGrafico;
                        item.ScaleIncrement = 100;
                        item.ScaleFormat = "F0";
                        break;
                    // This body is identical to the Rpm case but is kept as a separate case, so
                    // editing one does not change the other.
                    case SensorTarget.Tp :
                        item.Unit = new UnexchangedUnit("rpm");
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = 0;
                        item.MaxScale = (decimal)RotacaoMaximaGrafico;
                        item.ScaleIncrement = 100;
                        item.ScaleFormat = "F0";
                        break;
                    // Ac uses volts with a range from 8 to 18 in steps of 1. "F2" shows two
                    // decimals, so 13.8 displays as 13.80.
                    case SensorTarget.Ac :
                        item.Unit = new UnexchangedUnit("v");
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = 8;
                        item.MaxScale = 18;
                        item.ScaleIncrement = 1;
                        item.ScaleFormat = "F2";
                        break;
                    // Tps, E1 and VarKc share one body, and Ma and ValLsu below repeat the same
                    // values in their own cases. Decimal.Divide(1, 10) gives exactly 0.1m, so
                    // stepping from -1 to 6 takes 70 increments with no rounding drift.
                    case SensorTarget.Tps:
                    case SensorTarget.E1:
                    case SensorTarget.VarKc:
                        item.Unit = new PressureMeasurementUnit();
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = -1;
                        item.MaxScale = 6;
                        item.ScaleIncrement = Decimal.Divide(1, 10);
                        item.ScaleFormat = "F2";
                        break;
                    // Ma repeats the Tps values, -1 to 6 in steps of 0.1, in a case of its own.
                    // Changing the Tps group leaves Ma untouched.
                    case SensorTarget.Ma :
                        item.Unit = new PressureMeasurementUnit();
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = -1;
                        item.MaxScale = 6;
                        item.ScaleIncrement = Decimal.Divide(1, 10);
                        item.ScaleFormat = "F2";
                        break;
                    // Pf keeps the pressure unit but uses a wider range, 0 to 200 in whole steps,
                    // still shown with two decimals.
                    case SensorTarget.Pf:
                        item.Unit = new PressureMeasurementUnit();
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = 0;
                        item.MaxScale = 200;
                        item.ScaleIncrement = 1;
                        item.ScaleFormat = "F2";
                        break;
                    // ValLsu also repeats the Tps values in its own case.
                    case SensorTarget.ValLsu :
                        item.Unit = new PressureMeasurementUnit();
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = -1;
                        item.MaxScale = 6;
                        item.ScaleIncrement = Decimal.Divide(1, 10);
                        item.ScaleFormat = "F2";
                        break;
                    // AtTemp gets the pressure unit with a range from 0 to 8 in steps of 0.1.
                    case SensorTarget.AtTemp :
                        item.Unit = new PressureMeasurementUnit();
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = 0;
                        item.MaxScale = 8;
                        item.ScaleIncrement = Decimal.Divide(1, 10);
                        item.ScaleFormat = "F2";
                        break;
                    // AtPressure gets the pressure unit with a range from 0 to 10 in steps of 0.1.
                    case SensorTarget.AtPressure:
                        item.Unit = new PressureMeasurementUnit();
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = 0;
                        item.MaxScale = 10;
                        item.ScaleIncrement = Decimal.Divide(1, 10);
                        item.ScaleFormat = "F2";
                        break;
                    // PaC gets the pressure unit with a range from 0 to 17 in steps of 0.1. It
                    // sets the same properties as its neighbours, only with CanEditScale assigned
                    // first.
                    case SensorTarget.PaC :
                        item.CanEditScale = true;
                        item.Unit = new PressureMeasurementUnit();
                        item.ScaleAutomatic = true;
                        item.MinScale = 0;
                        item.MaxScale = 17;
                        item.ScaleIncrement = Decimal.Divide(1, 10);
                        item.ScaleFormat = "F2";
                        break;
                    // WbE, WbPe, WbError and KrTps1 to KrTps9 share a temperature unit from 0 to
                    // 1250 in steps of 50, which gives 25 increments. "F0" drops all decimals.
                    case SensorTarget.WbE:
                    case SensorTarget.WbPe:
                    case SensorTarget.WbError:
                    case SensorTarget.KrTps1:
                    case SensorTarget.KrTps2:
                    case SensorTarget.KrTps3:
                    case SensorTarget.KrTps4:
                    case SensorTarget.KrTps5:
                    case SensorTarget.KrTps6:
                    case SensorTarget.KrTps7:
                    case SensorTarget.KrTps8:
                    case SensorTarget.KrTps9:
                        item.Unit = new TemperatureMeasurementUnit();
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = 0;
                        item.MaxScale = 1250;
                        item.ScaleIncrement = 50;
                        item.ScaleFormat = "F0";
                        break;
                    // VelocidadeVeicular and TapVm3 use the speed unit, from 0 to 250 in steps of
                    // 10.
                    case SensorTarget.VelocidadeVeicular :
                    case SensorTarget.TapVm3 :
                        item.Unit = new SpeedMeasurementUnit();
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = 0;
                        item.MaxScale = 250;
                        item.ScaleIncrement = 10;
                        item.ScaleFormat = "F0";
                        break;
                    // Tensao also uses UnexchangedUnit("v"), like Ac, but with a range from 0 to
                    // 100 and no decimals.
                    case SensorTarget.Tensao :
                        item.Unit = new UnexchangedUnit("v");
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = 0;
                        item.MaxScale = 100;
                        item.ScaleIncrement = 10;
                        item.ScaleFormat = "F0";
                        break;
                    // This is Wbe with a lower-case e, not WbE above. Together with Ws, Lps, Ks
                    // and Error it gets a percent range from 0 to 110, which leaves 10 points
                    // above 100.
                    case SensorTarget.Wbe :
                    case SensorTarget.Ws :
                    case SensorTarget.Lps :
                    case SensorTarget.Ks:
                    case SensorTarget.Error:
                        item.Unit = new UnexchangedUnit("%");
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = 0;
                        item.MaxScale = 110;
                        item.ScaleIncrement = 10;
                        item.ScaleFormat = "F0";
                        break;
                    // Ct, Cmi, Ia5, Ia6 and Pai use the temperature unit from 0 to 140 in steps of
                    // 10, which gives 14 increments.
                    case SensorTarget.Ct :
                    case SensorTarget.Cmi:
                    case SensorTarget.Ia5:
                    case SensorTarget.Ia6:
                    case SensorTarget.Pai:
                        item.Unit = new TemperatureMeasurementUnit();
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = 0;
                        item.MaxScale = 140;
                        item.ScaleIncrement = 10;
                        item.ScaleFormat = "F0";
                        break;
                    // Cm uses mV from 0 to 1.5 in steps of 0.1. "F3" shows three decimals, so 0.45
                    // displays as 0.450. SondaMv below repeats these values.
                    case SensorTarget.Cm:
                        item.Unit = new UnexchangedUnit("mV");
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = 0;
                        item.MaxScale = 1.5m;
                        item.ScaleIncrement = Decimal.Divide(1, 10);
                        item.ScaleFormat = "F3";
                        break;
                    // Wb and Pci use the air-fuel-ratio unit from 0.4 to 2.5, with three decimals.
                    // The Ts1 to Ts10 case and the LambdaAlvo case repeat these exact values
                    // separately.
                    case SensorTarget.Wb:
                    case SensorTarget.Pci :
                        item.Unit = new AirFuelRatioMeasurementUnit();
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = .4m;
                        item.MaxScale = 2.5m;
                        item.ScaleIncrement = Decimal.Divide(1, 10);
                        item.ScaleFormat = "F3";
                        break;
                    // Ts1 to Ts10 share one body with the same values as Wb and Pci. Editing
                    // either case leaves the other as it was.
                    case SensorTarget.Ts1:
                    case SensorTarget.Ts2:
                    case SensorTarget.Ts3:
                    case SensorTarget.Ts4:
                    case SensorTarget.Ts5:
                    case SensorTarget.Ts6:
                    case SensorTarget.Ts7:
                    case SensorTarget.Ts8:
                    case SensorTarget.Ts9:
                    case SensorTarget.Ts10:
                        item.Unit = new AirFuelRatioMeasurementUnit();
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = .4m;
                        item.MaxScale = 2.5m;
                        item.ScaleIncrement = Decimal.Divide(1, 10);
                        item.ScaleFormat = "F3";
                        break;
                    // Pei, LsuDep, AfrDep, XkECu, XkAc, Xksm, CAc, Csm and Csr get a percent range
                    // centred on zero, from -110 to 110 in steps of 10. Pei is removed after this
                    // loop, so only the others keep this result.
                    case SensorTarget.Pei:
                    case SensorTarget.LsuDep:
                    case SensorTarget.AfrDep:
                    case SensorTarget.XkECu:
                    case SensorTarget.XkAc:
                    case SensorTarget.Xksm:
                    case SensorTarget.CAc:
                    case SensorTarget.Csm:
                    case SensorTarget.Csr:
                        item.Unit = new UnexchangedUnit("%");
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = -110;
                        item.MaxScale = 110;
                        item.ScaleIncrement = 10;
                        item.ScaleFormat = "F0";
                        break;
                    // Pe and Is to Is7 use a degree sign from -20 to 50 in steps of 10, with one
                    // decimal ("F1"), so 12.25 displays as 12.3.
                    case SensorTarget.Pe:
                    case SensorTarget.Is:
                    case SensorTarget.Is1:
                    case SensorTarget.Is2:
                    case SensorTarget.Is3:
                    case SensorTarget.Is4:
                    case SensorTarget.Is5:
                    case SensorTarget.Is6:
                    case SensorTarget.Is7:
                        item.Unit = new UnexchangedUnit("°");
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = -20;
                        item.MaxScale = 50;
                        item.ScaleIncrement = 10;
                        item.ScaleFormat = "F1";
                        break;
                    // This group of nine targets gets a percent range from 0 to 100. ValEx_A and
                    // its group further down repeat the same values.
                    case SensorTarget.Rn:
                    case SensorTarget.Err:
                    case SensorTarget.Ev:
                    case SensorTarget.Ar:
                    case SensorTarget.Pv:
                    case SensorTarget.Pei1:
                    case SensorTarget.Um:
                    case SensorTarget.Ut:
                    case SensorTarget.Taf:
                        item.Unit = new UnexchangedUnit("%");
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = 0;
                        item.MaxScale = 100;
                        item.ScaleIncrement = 10;
                        item.ScaleFormat = "F0";
                        break;
                    // This group of nine targets uses milliseconds from 0 to 20 in steps of 5, so
                    // four increments, shown with two decimals.
                    case SensorTarget.Lal:
                    case SensorTarget.Lac:
                    case SensorTarget.Nxi1:
                    case SensorTarget.Nxi2:
                    case SensorTarget.V:
                    case SensorTarget.Priming:
                    case SensorTarget.Tm:
                    case SensorTarget.Tc:
                    case SensorTarget.EA:
                        item.Unit = new UnexchangedUnit("ms");
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = 0;
                        item.MaxScale = 20;
                        item.ScaleIncrement = 5;
                        item.ScaleFormat = "F2";
                        break;
                    // KAdm and ValAfr have identical bodies in separate cases: volts from 0 to 6,
                    // shown with three decimals.
                    case SensorTarget.KAdm:
                        item.Unit = new UnexchangedUnit("v");
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = 0;
                        item.MaxScale = 6;
                        item.ScaleIncrement = 1;
                        item.ScaleFormat = "F3";
                        break;
                    case SensorTarget.ValAfr:
                        item.Unit = new UnexchangedUnit("v");
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = 0;
                        item.MaxScale = 6;
                        item.ScaleIncrement = 1;
                        item.ScaleFormat = "F3";
                        break;
                    // Pws uses volts from 0 to 4 with two decimals. Pws1 is handled instead by the
                    // fixed-scale group.
                    case SensorTarget.Pws:
                        item.Unit = new UnexchangedUnit("v");
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = 0;
                        item.MaxScale = 4;
                        item.ScaleIncrement = 1;
                        item.ScaleFormat = "F2";
                        break;
                    // Map uses degrees from 0 to 720 in steps of 20, which gives 36 increments.
                    // The Mrt group below has the same values.
                    case SensorTarget.Map:
                        item.Unit = new UnexchangedUnit("°");
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = 0;
                        item.MaxScale = 720;
                        item.ScaleIncrement = 20;
                        item.ScaleFormat = "F0";
                        break;
                    // E gets a percent range from 0 to 110, the same values as the Wbe group.
                    case SensorTarget.E:
                        item.Unit = new UnexchangedUnit("%");
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = 0;
                        item.MaxScale = 110;
                        item.ScaleIncrement = 10;
                        item.ScaleFormat = "F0";
                        break;
                    // Mrt, Ma1, KrTafk and KrTaafk repeat Map's 0 to 720 degree range in a case of
                    // their own.
                    case SensorTarget.Mrt:
                    case SensorTarget.Ma1:
                    case SensorTarget.KrTafk:
                    case SensorTarget.KrTaafk:
                        item.Unit = new UnexchangedUnit("°");
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = 0;
                        item.MaxScale = 720;
                        item.ScaleIncrement = 20;
                        item.ScaleFormat = "F0";
                        break;
                    // ValEx_A, Tap1, KrTafVarKc and Tafl get a percent range from 0 to 100 in
                    // steps of 10.
                    case SensorTarget.ValEx_A:
                    case SensorTarget.Tap1:
                    case SensorTarget.KrTafVarKc:
                    case SensorTarget.Tafl:
                        item.Unit = new UnexchangedUnit("%");
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = 0;
                        item.MaxScale = 100;
                        item.ScaleIncrement = 10;
                        item.ScaleFormat = "F0";
                        break;
                    // LambdaAlvo repeats the Wb values in its own case: the air-fuel-ratio unit
                    // from 0.4 to 2.5.
                    case SensorTarget.LambdaAlvo:
                        item.Unit = new AirFuelRatioMeasurementUnit();
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = .4m;
                        item.MaxScale = 2.5m;
                        item.ScaleIncrement = Decimal.Divide(1, 10);
                        item.ScaleFormat = "F3";
                        break;
                    // Marcha and MarchaAlvo use the parameterless UnexchangedUnit constructor, a
                    // range from 0 to 8 in whole steps, and whole-number formatting.
                    case SensorTarget.Marcha:
                        item.Unit = new UnexchangedUnit();
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = 0;
                        item.MaxScale = 8;
                        item.ScaleIncrement = 1;
                        item.ScaleFormat = "F0";
                        break;
                    case SensorTarget.MarchaAlvo:
                        item.Unit = new UnexchangedUnit();
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = 0;
                        item.MaxScale = 8;
                        item.ScaleIncrement = 1;
                        item.ScaleFormat = "F0";
                        break;
                    // SondaMv repeats the Cm values: mV from 0 to 1.5 with three decimals.
                    case SensorTarget.SondaMv:
                        item.Unit = new UnexchangedUnit("mV");
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = 0;
                        item.MaxScale = 1.5m;
                        item.ScaleIncrement = Decimal.Divide(1, 10);
                        item.ScaleFormat = "F3";
                        break;
                    // For this group of twenty targets, scale editing and automatic scaling are
                    // both turned off, and the range is fixed at 0 to 1.1, just above 1.
                    // ScaleIncrement and ScaleFormat are not set in this case and keep whatever
                    // the item already held.
                    case SensorTarget.Part:
                    case SensorTarget.Tpsel:
                    case SensorTarget.Pwc:
                    case SensorTarget.Tps1:
                    case SensorTarget.TapVm:
                    case SensorTarget.Stft:
                    case SensorTarget.Pws1:
                    case SensorTarget.Saida1:
                    case SensorTarget.KrTs8:
                    case SensorTarget.Sinc:
                    case SensorTarget.Saida2:
                    case SensorTarget.Saida3:
                    case SensorTarget.Saida4:
                    case SensorTarget.Saida5:
                    case SensorTarget.Saida6:
                    case SensorTarget.IsM:
                    case SensorTarget.PK:
                    case SensorTarget.VrVa:
                    case SensorTarget.VrVp:
                    case SensorTarget.TapVa:
                        item.Unit = new UnexchangedUnit();
                        item.CanEditScale = false;
                        item.ScaleAutomatic = false;
                        item.MinScale = 0;
                        item.MaxScale = 1.1m;
                        break;
                    // RalT is unitless, from 0 to 200 in whole steps.
                    case SensorTarget.RalT:
                        item.Unit = new UnexchangedUnit();
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = 0;
                        item.MaxScale = 200;
                        item.ScaleIncrement = 1;
                        item.ScaleFormat = "F0";
                        break;
                    // Tafail turns CanEditScale off but keeps ScaleAutomatic on, within a range
                    // from 0 to 4.
                    case SensorTarget.Tafail:
                        item.Unit = new UnexchangedUnit();
                        item.CanEditScale = false;
                        item.ScaleAutomatic = true;
                        item.MinScale = 0;
                        item.MaxScale = 4;
                        item.ScaleIncrement = 1;
                        item.ScaleFormat = "F0";
                        break;
                    // Tafilfk allows editing and automatic scaling within a range from 0 to 5.
                    case SensorTarget.Tafilfk:
                        item.Unit = new UnexchangedUnit();
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = 0;
                        item.MaxScale = 5;
                        item.ScaleIncrement = 1;
                        item.ScaleFormat = "F0";
                        break;
                    // Cpa uses the temperature unit from 0 to 1230 in steps of 10, which gives 123
                    // increments.
                    case SensorTarget.Cpa:
                        item.Unit = new TemperatureMeasurementUnit();
                        item.CanEditScale = true;
                        item.ScaleAutomatic = true;
                        item.MinScale = 0;
                        item.MaxScale = 1230;
                        item.ScaleIncrement = 10;
                        item.ScaleFormat = "F0";
                        break;
                    // Xkl allows scale editing but turns automatic scaling off, leaving a fixed
                    // starting range from 0 to 8.
                    case SensorTarget.Xkl:
                        item.Unit = new UnexchangedUnit();
                        item.CanEditScale = true;
                        item.ScaleAutomatic = false;
                        item.MinScale = 0;
                        item.MaxScale = 8;
                        item.ScaleIncrement = 1;
                        item.ScaleFormat = "F0";
                        break;
                }
            }
            
            // This runs after the unit loop, so a Pei channel first receives its unit and is then
            // dropped here. The predicate matches on Target alone, whatever the channel's other
            // settings are.
            CollectionExtensions.CollectionExtensions.RemoveWhere(DataloggerCanalConfig, n => n.Target == SensorTarget.Pei);
             
            
            // Directory.CreateDirectory also creates any missing parent folders. If the path is
            // invalid or access is denied, it throws, and the exception leaves this method before
            // the SensorExterno, repository, real-time and vendor steps and the proxy assignment
            // run.
            if ( !System.IO.Directory.Exists( DefaultDataloggerFolder ) )
            {
                System.IO.Directory.CreateDirectory( DefaultDataloggerFolder );
            }
            
            // DefaultMapaFolder gets the same create-if-missing treatment, and a failure here has
            // the same effect: the remaining steps are skipped.
            if ( !System.IO.Directory.Exists( DefaultMapaFolder ) )
            {
                System.IO.Directory.CreateDirectory( DefaultMapaFolder );
            }
            
            // SensorExterno1Config to SensorExterno14Config are each created with defaults only
            // when they are null. A stored slot keeps its values unchanged.
            if ( this.SensorExterno1Config == null )
            {
                this.SensorExterno1Config = new SensorExternoConfig();
            }
            
            if ( this.SensorExterno2Config == null )
            {
                this.SensorExterno2Config = new SensorExternoConfig();
            }
            
            if ( this.SensorExterno3Config == null )
            {
                this.SensorExterno3Config = new SensorExternoConfig();
            }
            
            if ( this.SensorExterno4Config == null )
            {
                this.SensorExterno4Config = new SensorExternoConfig();
            }
            
            if ( this.SensorExterno5Config == null )
            {
                this.SensorExterno5Config = new SensorExternoConfig();
            }
            
            if ( this.SensorExterno6Config == null )
            {
                this.SensorExterno6Config = new SensorExternoConfig();
            }
            
            if ( this.SensorExterno7Config == null )
            {
                this.SensorExterno7Config = new SensorExternoConfig();
            }
           
            if ( this.SensorExterno8Config == null )
            {
                this.SensorExterno8Config = new SensorExternoConfig();
            }
            
            if ( this.SensorExterno9Config == null )
            {
                this.SensorExterno9Config = new SensorExternoConfig();
            }
            
            if ( this.SensorExterno10Config == null )
            {
                this.SensorExterno10Config = new SensorExternoConfig();
            }
            
            if ( this.SensorExterno11Config == null )
            {
                this.SensorExterno11Config = new SensorExternoConfig();
            }
            
            if ( this.SensorExterno12Config == null )
            {
                this.SensorExterno12Config = new SensorExternoConfig();
            }
            
            if ( this.SensorExterno13Config == null )
            {
                this.SensorExterno13Config = new SensorExternoConfig();
            }
            
            if ( this.SensorExterno14Config == null )
            {
                // SensorExterno14Config is the last slot. Each slot is checked on its own, so one
                // null slot does not cause the others to be reset.
                this.SensorExterno14Config = new SensorExternoConfig();
            }
            
            // The repository is rebuilt only when it is null. A stored repository is left as it
            // is, even when it holds no items. The default sequences are built into a local
            // variable and assigned at the end.
            if ( SequenciaIgnicaoRepository == null )
            {
                SequenciaIgnicaoRepository sequenciaIgnicaoRepository = new SequenciaIgnicaoRepository()
                {
                    new SequenciaIgnicaoRepositoryItem
                    {
                        // Every Cilindro array holds NumeroCilindros entries, starts with
                        // Cilindro(1), and uses each number from 1 to NumeroCilindros exactly
                        // once. The item with NumeroCilindros 4 lists four such arrays, the item
                        // with 6 lists three, and the item with 8 lists six.
                        NumeroCilindros = 4,
                        Sequencias = new ObservableCollection<Cilindro[]>()
                        {
                            new Cilindro[]
                            {
                                new Cilindro(1), 
                                new Cilindro(3), 
                                new Cilindro(4), 
                                new Cilindro(2)
                            },
                            
                            new Cilindro[]
                            {
                                new Cilindro(1), 
                                new Cilindro(4), 
                                new Cilindro(3), 
                                new Cilindro(2) 
                            },
                            
                            new Cilindro[]
                            {
                                new Cilindro(1), 
                                new Cilindro(3), 
                                new Cilindro(2), 
                                new Cilindro(4)
                            },
                            
                            
                            new Cilindro[]
                            {
                                new Cilindro(1), 
                                new Cilindro(2), 
                                new Cilindro(4), 
                                new Cilindro(3) 
                            }
                        }
                    },
                    new SequenciaIgnicaoRepositoryItem
                    {
                        NumeroCilindros = 6,
                        Sequencias = new ObservableCollection<Cilindro[]>()
                        {
                            new Cilindro[]
                            {
                                new Cilindro(1), 
                                new Cilindro(5), 
                                new Cilindro(3), 
                                new Cilindro(6), 
                                new Cilindro(2),
                                new Cilindro(4)
                            },
                            
                            new Cilindro[]
                            {
                                new Cilindro(1), 
                                new Cilindro(4), 
                                new Cilindro(2), 
                                new Cilindro(5),
                                new Cilindro(3),
                                new Cilindro(6)
                            },
                            
                            new Cilindro[]
                            {
                                new Cilindro(1), 
                                new Cilindro(4), 
                                new Cilindro(3), 
                                new Cilindro(6), 
                                new Cilindro(2),
                                new Cilindro(5)
                            }
                        }
                    },
                    new SequenciaIgnicaoRepositoryItem
                    {
                        NumeroCilindros = 8,
                        Sequencias = new ObservableCollection<Cilindro[]>()
                        {
                            new Cilindro[]
                            {
                                new Cilindro(1), 
                                new Cilindro(8), 
                                new Cilindro(4), 
                                new Cilindro(3), 
                                new Cilindro(6),
                                new Cilindro(5), 
                                new Cilindro(7), 
                                new Cilindro(2)
                            },
                            
                            new Cilindro[]
                            {
                                new Cilindro(1), 
                                new Cilindro(8), 
                                new Cilindro(7), 
                                new Cilindro(2), 
                                new Cilindro(6),
                                new Cilindro(5),
                                new Cilindro(4),
                                new Cilindro(3)
                            },
                            
                            new Cilindro[]
                            {
                                new Cilindro(1), 
                                new Cilindro(2), 
                                new Cilindro(7), 
                                new Cilindro(8), 
                                new Cilindro(4),
                                new Cilindro(5),
                                new Cilindro(6),
                                new Cilindro(3)
                            },
                            
                            new Cilindro[]
                            {
                                new Cilindro(1), 
                                new Cilindro(5), 
                                new Cilindro(4), 
                                new Cilindro(8), 
                                new Cilindro(6),
                                new Cilindro(3),
                                new Cilindro(7),
                                new Cilindro(2)
                            },
                            
                            new Cilindro[]
                            {
                                new Cilindro(1), 
                                new Cilindro(5), 
                                new Cilindro(4), 
                                new Cilindro(2), 
                                new Cilindro(6),
                                new Cilindro(3),
                                new Cilindro(7),
                                new Cilindro(8)
                            },
                            
                            new Cilindro[]
                            {
                                new Cilindro(1), 
                                new Cilindro(3), 
                                new Cilindro(7), 
                                new Cilindro(2), 
                                new Cilindro(6),
                                new Cilindro(5),
                                new Cilindro(4),
                                new Cilindro(8)
                            }
                        }
                    }
                };
                
                // The finished repository is assigned in a single step, so the setting never holds
                // a partly built value while the initializer runs.
                SequenciaIgnicaoRepository = sequenciaIgnicaoRepository;
            }

            
            // Each call passes a MedidorConfigTarget, a ChannelSource and a MedidorType. The
            // MedidorType matches the one set for the same target when it was seeded or added
            // above, wherever one was set, so Ar1 is Digital in both places and Bateria is Numeric
            // in both. These calls run on every load, after MedidoresTempoRealConfig has been
            // created if it was null.
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ac,           ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ae,           ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Wb,           ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Wbe,          ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ws,           ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.LPS,          ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.KS,           ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Err,          ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ct,           ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Sigma,        ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Cm,           ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ck,           ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Bateria,      ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Val11,        ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Val12,        ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.LsuError1,    ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.LsuError2,    ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.LsuError3,    ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.LsuError4,    ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.AFLsuAdc,     ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.AFErrAdc,     ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.LsuAdc,       ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Val14,        ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Val15,        ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.PV1,          ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.IEPMS,        ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.PPWM,         ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.TPSAdc,       ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.IN7,          ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.TrimInjetor1, ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.TrimInjetor2, ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.TrimInjetor3, ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.TrimInjetor4, ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.TrimInjetor5, ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.TrimInjetor6, ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.TrimInjetor7, ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.TrimInjetor8, ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.ValExtA,      ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.ValExtB,      ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Sigma1,       ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.LsuTep1,      ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Val13,        ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.ValExtC,      ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.FuelConsumermeterPressure, ChannelSource.CANBUS, MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Eng1,         ChannelSource.CANBUS,         MedidorType.Numeric );
            // Ar1 to Ar6 and Calman are passed as Digital here, just as they were in the seed
            // list.
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ar1,          ChannelSource.CANBUS,         MedidorType.Digital );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ar2,          ChannelSource.CANBUS,         MedidorType.Digital );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ar3,          ChannelSource.CANBUS,         MedidorType.Digital );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ar4,          ChannelSource.CANBUS,         MedidorType.Digital );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ar5,          ChannelSource.CANBUS,         MedidorType.Digital );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ar6,          ChannelSource.CANBUS,         MedidorType.Digital );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Calman,       ChannelSource.CANBUS,         MedidorType.Digital );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Eng2,         ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ap1,          ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ap2,          ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ap3,          ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ap4,          ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ap5,          ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ap6,          ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.PV,           ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.PE1,          ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.PE2,          ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Iloam,        ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.IAFR,         ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.IAVL,         ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.TPSErrP1,     ChannelSource.CANBUS,         MedidorType.Numeric );
            // DesligarCorte and AcelecCortDesl are Digital, while CutAdc and MeSensor are Numeric,
            // all with ChannelSource.CANBUS.
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.DesligarCorte, ChannelSource.CANBUS,        MedidorType.Digital );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.CutAdc,       ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.MeSensor,     ChannelSource.CANBUS,         MedidorType.Numeric );
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.AcelecCortDesl, ChannelSource.CANBUS,       MedidorType.Digital );

            // Ps1 to Ps14 take ChannelSource.Canal01 and are passed as Numeric here, whereas their
            // seed entries left MedidorType unset.
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ps1,          ChannelSource.Canal01,  MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ps2,          ChannelSource.Canal01,  MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ps3,          ChannelSource.Canal01,  MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ps4,          ChannelSource.Canal01,  MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ps5,          ChannelSource.Canal01,  MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ps6,          ChannelSource.Canal01,  MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ps7,          ChannelSource.Canal01,  MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ps8,          ChannelSource.Canal01,  MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ps9,          ChannelSource.Canal01,  MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ps10,         ChannelSource.Canal01,  MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ps11,         ChannelSource.Canal01,  MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ps12,         ChannelSource.Canal01,  MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ps13,         ChannelSource.Canal01,  MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ps14,         ChannelSource.Canal01,  MedidorType.Numeric);

            // Ext1 to Ext12 use ChannelSource.SemCanal. Each group repeats the nine targets passed
            // to AddMedidorIfDoesNotExist above, all of them Numeric.
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext1Wb,       ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext1Wb1,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext1Wb2,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext1Wb3,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext1Wb4,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext1Egt1,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext1Egt2,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext1Egt3,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext1Egt4,     ChannelSource.SemCanal, MedidorType.Numeric);

            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext2Wb,       ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext2Wb1,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext2Wb2,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext2Wb3,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext2Wb4,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext2Egt1,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext2Egt2,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext2Egt3,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext2Egt4,     ChannelSource.SemCanal, MedidorType.Numeric);

            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext3Wb,       ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext3Wb1,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext3Wb2,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext3Wb3,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext3Wb4,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext3Egt1,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext3Egt2,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext3Egt3,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext3Egt4,     ChannelSource.SemCanal, MedidorType.Numeric);

            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext4Wb,       ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext4Wb1,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext4Wb2,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext4Wb3,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext4Wb4,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext4Egt1,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext4Egt2,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext4Egt3,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext4Egt4,     ChannelSource.SemCanal, MedidorType.Numeric);

            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext5Wb,       ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext5Wb1,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext5Wb2,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext5Wb3,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext5Wb4,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext5Egt1,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext5Egt2,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext5Egt3,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext5Egt4,     ChannelSource.SemCanal, MedidorType.Numeric);

            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext6Wb,       ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext6Wb1,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext6Wb2,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext6Wb3,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext6Wb4,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext6Egt1,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext6Egt2,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext6Egt3,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext6Egt4,     ChannelSource.SemCanal, MedidorType.Numeric);

            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext7Wb,       ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext7Wb1,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext7Wb2,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext7Wb3,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext7Wb4,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext7Egt1,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext7Egt2,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext7Egt3,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext7Egt4,     ChannelSource.SemCanal, MedidorType.Numeric);

            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext8Wb,       ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext8Wb1,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext8Wb2,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext8Wb3,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext8Wb4,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext8Egt1,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext8Egt2,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext8Egt3,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext8Egt4,     ChannelSource.SemCanal, MedidorType.Numeric);

            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext9Wb,       ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext9Wb1,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext9Wb2,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext9Wb3,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext9Wb4,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext9Egt1,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext9Egt2,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext9Egt3,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext9Egt4,     ChannelSource.SemCanal, MedidorType.Numeric);

            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext10Wb,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext10Wb1,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext10Wb2,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext10Wb3,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext10Wb4,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext10Egt1,    ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext10Egt2,    ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext10Egt3,    ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext10Egt4,    ChannelSource.SemCanal, MedidorType.Numeric);

            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext11Wb,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext11Wb1,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext11Wb2,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext11Wb3,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext11Wb4,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext11Egt1,    ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext11Egt2,    ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext11Egt3,    ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext11Egt4,    ChannelSource.SemCanal, MedidorType.Numeric);

            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext12Wb,      ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext12Wb1,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext12Wb2,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext12Wb3,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext12Wb4,     ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext12Egt1,    ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext12Egt2,    ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext12Egt3,    ChannelSource.SemCanal, MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext12Egt4,    ChannelSource.SemCanal, MedidorType.Numeric);

            // From Ext13 onward the source changes to ChannelSource.Externo, and that covers
            // Ext13, Ext14, EgtMeter1 and EgtMeter2.
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext13Wb,      ChannelSource.Externo,  MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext13Wb1,     ChannelSource.Externo,  MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext13Wb2,     ChannelSource.Externo,  MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext13Wb3,     ChannelSource.Externo,  MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext13Wb4,     ChannelSource.Externo,  MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext13Egt1,    ChannelSource.Externo,  MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext13Egt2,    ChannelSource.Externo,  MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext13Egt3,    ChannelSource.Externo,  MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext13Egt4,    ChannelSource.Externo,  MedidorType.Numeric);

            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext14Wb,      ChannelSource.Externo,  MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext14Wb1,     ChannelSource.Externo,  MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext14Wb2,     ChannelSource.Externo,  MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext14Wb3,     ChannelSource.Externo,  MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext14Wb4,     ChannelSource.Externo,  MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext14Egt1,    ChannelSource.Externo,  MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext14Egt2,    ChannelSource.Externo,  MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext14Egt3,    ChannelSource.Externo,  MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Ext14Egt4,    ChannelSource.Externo,  MedidorType.Numeric);

            // EgtMeter1 and EgtMeter2 use ChannelSource.Externo, like Ext13 and Ext14, and not
            // CANBUS as the other seeded Numeric targets do.
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.EgtMeter1,    ChannelSource.Externo,  MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.EgtMeter2,    ChannelSource.Externo,  MedidorType.Numeric);

            // From Cut1 to Asir the source goes back to CANBUS, with the same Digital or Numeric
            // choice made for each target in the AddMedidorIfDoesNotExist block above.
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Cut1,         ChannelSource.CANBUS,   MedidorType.Digital);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Cut2,         ChannelSource.CANBUS,   MedidorType.Digital);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Cut3,         ChannelSource.CANBUS,   MedidorType.Digital);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Cut4,         ChannelSource.CANBUS,   MedidorType.Digital);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Cut5,         ChannelSource.CANBUS,   MedidorType.Digital);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Cut6,         ChannelSource.CANBUS,   MedidorType.Digital);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Esfor1,       ChannelSource.CANBUS,   MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.AtTemp,       ChannelSource.CANBUS,   MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Arpm,         ChannelSource.CANBUS,   MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Esfor2,       ChannelSource.CANBUS,   MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Dk1,          ChannelSource.CANBUS,   MedidorType.Digital);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Dk2,          ChannelSource.CANBUS,   MedidorType.Digital);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.AconA,        ChannelSource.CANBUS,   MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Dk3,          ChannelSource.CANBUS,   MedidorType.Digital);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Dk4,          ChannelSource.CANBUS,   MedidorType.Digital);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Dk5,          ChannelSource.CANBUS,   MedidorType.Digital);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.RekTime,      ChannelSource.CANBUS,   MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.CilAberto1,   ChannelSource.CANBUS,   MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.CilAberto2,   ChannelSource.CANBUS,   MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.CilAberto3,   ChannelSource.CANBUS,   MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.CilAberto4,   ChannelSource.CANBUS,   MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.CilAberto5,   ChannelSource.CANBUS,   MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.CilAberto6,   ChannelSource.CANBUS,   MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Rek,          ChannelSource.CANBUS,   MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Iad,          ChannelSource.CANBUS,   MedidorType.Numeric);
            AddMedidorTempoRealIfDoesNotExist( MedidorConfigTarget.Asir,         ChannelSource.CANBUS,   MedidorType.Numeric);

            // The collection is replaced with a new empty one on every load and then filled below.
            // Repeated loads therefore start from an empty list instead of adding to the previous
            // one.
            VendorFunctions = new VendorFunctionCollection();
            
            // The function is created only when no value is stored. A stored one is kept unchanged
            // and is the one added to VendorFunctions below.
            if ( PushButtonVendorFunction == null )
            {
                // The two strings are passed to the constructor exactly as written. The admin
                // variant below uses different strings for both arguments.
                PushButtonVendorFunction = new VendorFunction("Botão ALMETO +" , "BTNINJ+") ;
            }
            
            if ( PushButtonAdminVendorFunction == null )
            {
                PushButtonAdminVendorFunction = new VendorFunction("Adm Botão ALMETO +" , "BTNINJ+ADM");
            }
            // The admin function is added first, so VendorFunctions lists it before the plain
            // push-button function.
            VendorFunctions.Add( PushButtonAdminVendorFunction );
            VendorFunctions.Add( PushButtonVendorFunction );
            // This instance is published last, so code that reads the settings through
            // SettingsProxy.Proxy gets it only after every default above is in place. An exception
            // anywhere earlier in this method skips this assignment for the current load.
            ALMETO.Core.SettingsProxy.Proxy.Settings = this;
        }
    }
}
