/*
 * Marks an enum field with a version string through its public Version field.
 */
using System;

namespace InjecaoCompleta.Common
{
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumNotImplementedAttribute : Attribute
    {
        public string Version;
    }
}
