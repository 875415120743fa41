using ALMETO.Core;
using InjecaoCompleta.Services.Extensions;
using InjecaoCompleta.Services.Model;
using InjecaoCompleta.Model.DataStructure;
using ALMETO.Core.Interfaces.Collections;
using Xceed.Wpf.Toolkit;
using ALMETO.Core.AggregatedDeviceType;
using ALMETO.Core.Enum;
using ALMETO.Infrastructure.Core;
using System;
using InjecaoCompleta.Services.Timer;
using Semver;
using static StreamExtensions.Extensions;
using InjecaoCompleta.Model;
using InjecaoCompleta.Application;
using StreamExtensions;
using System.Diagnostics.CodeAnalysis;
using InjecaoCompleta.Services.Decoder;
using InjecaoCompleta.Model.DataStructure.ExceptionDataStructure;
using InjecaoCompleta.Model.DataStructure.MessageDataStructure;
using InjecaoCompleta.Model.DataStructure.RefDataStructure;
using Telerik.Windows.Controls;

namespace InjecaoCompleta.Services.Helpers
{
    internal partial class SfiProtocol
    {
        public static InjecaoCompleta.Model.SFI DeserializeSFI(TrackAddressBinaryReader reader, SemVersion versao, AlmetoDevice modulo)
        {
            return DeserializeSFI<int>(reader, versao, modulo, (IProgress<int>)null, (Func<int, int>)null);
        }

    }
}
