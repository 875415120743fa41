/*
 * Checks the reflection helpers that read, write and test dotted property paths and call methods
 * by name. Also checks the comparison helpers IsIn, IsInRange and IsInRangeInclusive.
 */
using System;
using ObjectExtensions;
using Xunit;

namespace InjecaoCompleta.Tests
{
    public class ObjectExtensionsTests
    {
        public class Motor
        {
            public int Cilindros { get; set; }
        }

        public class Carro
        {
            public Motor Motor { get; set; } = new Motor();

            public string Descrever(string prefixo, int numero) => prefixo + numero;
        }

        [Fact]
        public void PropertyPathsMethodsAndMembership()
        {
            var carro = new Carro();

            carro.SetPropertyValue("Motor.Cilindros", 6);
            // A path to a property that does not exist is ignored without an exception.
            carro.SetPropertyValue("Motor.Valvulas", 4);
            Assert.Equal(6, carro.Motor.Cilindros);

            Assert.Equal(6, carro.GetPropertyValueOrDefault<int>("Motor.Cilindros"));
            // A missing path and a type mismatch, such as reading an int as a string, both return
            // the default: 0 and null.
            Assert.Equal(0, carro.GetPropertyValueOrDefault<int>("Motor.Valvulas"));
            Assert.Null(carro.GetPropertyValueOrDefault<string>("Motor.Cilindros"));

            Assert.True(carro.HasProperty("Motor.Cilindros"));
            Assert.False(carro.HasProperty("Motor.Valvulas"));

            Assert.True(3.IsIn(1, 2, 3));
            Assert.False(4.IsIn(1, 2, 3));
            // The comparer decides the match: ignoring case, "ABC" matches "abc", while ordinal
            // comparison does not.
            Assert.True("ABC".IsIn(StringComparer.OrdinalIgnoreCase, "abc", "def"));
            Assert.False("ABC".IsIn(StringComparer.Ordinal, "abc", "def"));

            // Arguments are passed in order to the named method, so "V" + 8 gives "V8".
            Assert.Equal("V8", carro.InvokeMethod<string>("Descrever", "V", 8));
        }
    }

    public class IComparableExtensionsTests
    {
        [Fact]
        public void IsInRangeExcludesTheBoundsAndIsInRangeInclusiveIncludesThem()
        {
            // IsInRange excludes both bounds, so 1 and 10 fail. IsInRangeInclusive accepts them
            // and still rejects 11.
            Assert.True(5.IsInRange(1, 10));
            Assert.False(1.IsInRange(1, 10));
            Assert.False(10.IsInRange(1, 10));

            Assert.True(1.IsInRangeInclusive(1, 10));
            Assert.True(10.IsInRangeInclusive(1, 10));
            Assert.False(11.IsInRangeInclusive(1, 10));
        }
    }
}
