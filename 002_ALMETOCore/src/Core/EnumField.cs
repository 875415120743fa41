using System;
using System.Collections.Generic;
using System.Linq;

namespace ALMETO.Core
{
    /// <summary>A setting chosen among the values of the enum T.</summary>
    public class EnumField<T>
        where T : struct
    {
        /// <summary>Every value of T, in declaration order.</summary>
        public static IEnumerable<T> AllOptions
        {
            get { return Enum.GetValues(typeof(T)).Cast<T>(); }
        }
    }
}
