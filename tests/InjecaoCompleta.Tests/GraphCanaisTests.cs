/*
 * Checks the channels that hold timed sensor samples. It covers how each channel scales raw
 * values: by division, by an offset and then division, or as hundredths that depend on the module
 * version. It also checks that a query at any instant returns the sample in force at that time,
 * and that the analog channel passes on its change notifications.
 */
using System.Collections.Generic;
using System.Linq;
using Almeto.Wpf.Graph;
using InjecaoCompleta.Graph.Canais;
using Xunit;

namespace InjecaoCompleta.Tests
{
    public class GraphCanaisTests
    {
        [Fact]
        public void CanalAnalogicoAbove400AlphaReadsSignedSamplesInHundredths()
        {
            // From 4.1.0 the analog channel reads signed shorts as hundredths, so -250 is -2.5 and
            // 1234 is 12.34. A query at 0.7 returns the sample from 0.5.
            var canal = new CanalAnalogico("4.1.0");

            canal.Add(0.0, (short)-250);
            canal.Add(0.5, (short)1234);

            Assert.Equal(-2.5, canal[0.0]);
            Assert.Equal(12.34, canal[0.7]);
            Assert.Equal(12.34, canal.Max);
            Assert.Equal(-2.5, canal.Min);
        }

        [Fact]
        public void CanalAnalogicoUpTo400AlphaReadsUnsignedSamplesAndDropsSignedOnes()
        {
            // Up to 4.0.0-alpha samples are unsigned, so 65000 reads as 650.0. The signed sample
            // at 1.0 is dropped, so the query at 1.0 still returns the 0.0 sample, and MaxInst
            // stays 0.0.
            var canal = new CanalAnalogico("4.0.0-alpha");

            canal.Add(0.0, (ushort)65000);
            canal.Add(1.0, (short)5);

            Assert.Equal(650.0, canal[1.0]);
            Assert.Equal((ushort)65000, canal.GetRawValueOld(0.0));
            Assert.Equal(0.0, canal.MaxInst);
        }

        [Fact]
        public void OldNewCanalPassesOnTheNotificationsOfItsChannel()
        {
            var canal = new CanalAnalogico("5.0.0");
            var propriedades = new List<string>();
            int adicionados = 0;
            canal.PropertyChanged += (s, e) => propriedades.Add(e.PropertyName);
            // NewItems counts the samples in each notification, and one Add must yield exactly
            // one.
            canal.CollectionChanged += (s, e) => adicionados += e.NewItems.Count;

            canal.Add(0.0, (short)100);

            Assert.Equal(1, adicionados);
            Assert.Contains("Max", propriedades);
            Assert.Contains("MaxInst", propriedades);
        }

        [Fact]
        public void ChannelKeepsSamplesInInstantOrderAndHoldsTheLastValue()
        {
            // DivCanal(100) divides each raw sample by 100, so 100, 50 and -10 become 1.0, 0.5 and
            // -0.1.
            var canal = new DivCanal(100);

            canal.Add(1.0, 100);
            canal.Add(0.0, 50);
            canal.Add(2.0, -10);

            // The samples are added out of order but enumerate sorted by instant.
            IEnumerable<IGenericSensorData<double>> amostras = canal;
            Assert.Equal(new[] { 0.0, 1.0, 2.0 }, amostras.Select(n => n.Instante));
            // An instant before the first sample returns the first value, 0.5. The instant 1.5
            // falls between samples and holds the 1.0 value.
            Assert.Equal(0.5, canal[-1.0]);
            Assert.Equal(1.0, canal[1.5]);
            Assert.Equal(1.0, canal.Max);
            Assert.Equal(-0.1, canal.Min);
            Assert.Equal(0.0, canal.MinInst);
        }

        [Fact]
        public void SumDivCanalAddsBeforeDividing()
        {
            // (1500 + -1000) / 10 = 50: the offset is added before the division. Dividing first
            // would give 150 - 1000.
            var canal = new SumDivCanal(-1000, 10);

            canal.Add(0.0, 1500);

            Assert.Equal(50.0, canal[0.0]);
        }
    }
}
