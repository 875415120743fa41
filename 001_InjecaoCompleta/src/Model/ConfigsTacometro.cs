/*
 * Declares a serializable model type that derives from ModelBase and adds no members.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class ConfigsTacometro : ModelBase
    {
    }
}
