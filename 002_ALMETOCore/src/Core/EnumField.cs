/*
 * Lists every value of the enum T as options. A struct that is not an enum makes Enum.GetValues
 * throw ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ALMETO.Core
{
    public class EnumField<T>
        where T : struct
    {
        public static IEnumerable<T> AllOptions
        {
            get { return Enum.GetValues(typeof(T)).Cast<T>(); }
        }
    }
}
