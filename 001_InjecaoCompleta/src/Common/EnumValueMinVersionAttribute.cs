/*
 * Marks an enum field with a version string held in Version.
 */
using System;

namespace InjecaoCompleta.Common
{
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumValueMinVersionAttribute : Attribute
    {
        public string Version;
    }
}
