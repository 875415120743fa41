/*
 * Checks that GetEnumValues filters enum members by the static module version, using their
 * attributes. A minimum version hides a member from older firmware. A not-implemented mark hides a
 * member always, or from its own version onwards.
 */
using System.Collections.Generic;
using InjecaoCompleta.Common;
using Xunit;

namespace InjecaoCompleta.Tests
{
    // ModelViewModel.VersaoModulo is static: the tests that set it stay in one collection.
    [Collection("VersaoModulo")]
    public class ModelViewModelTests
    {
        public enum Opcao
        {
            Sempre,
            [EnumValueMinVersion(Version = "6.2.0-beta.1")]
            DesdeSeis,
            [EnumNotImplemented]
            NuncaImplementada,
            [EnumNotImplemented(Version = "7.0.0")]
            RetiradaNaSete
        }

        private class OpcaoViewModel : ModelViewModel<object>
        {
            public OpcaoViewModel() : base(null)
            {
                Opcoes = GetEnumValues<Opcao>();
            }

            public IEnumerable<Opcao> Opcoes { get; private set; }
        }

        [Fact]
        public void EnumValuesFollowTheModuleVersion()
        {
            try
            {
                // With no version set, every member is listed except the one marked not
                // implemented without a version.
                ModelViewModel.VersaoModulo = null;
                Assert.Equal(new List<Opcao> { Opcao.Sempre, Opcao.DesdeSeis, Opcao.RetiradaNaSete }, new OpcaoViewModel().Opcoes);

                // 6.2.0-alpha is below 6.2.0-beta.1, so DesdeSeis drops out while RetiradaNaSete
                // is still offered.
                ModelViewModel.VersaoModulo = "6.2.0-alpha";
                Assert.Equal(new List<Opcao> { Opcao.Sempre, Opcao.RetiradaNaSete }, new OpcaoViewModel().Opcoes);

                // From 7.0.0, RetiradaNaSete is hidden and DesdeSeis returns.
                ModelViewModel.VersaoModulo = "7.0.0";
                Assert.Equal(new List<Opcao> { Opcao.Sempre, Opcao.DesdeSeis }, new OpcaoViewModel().Opcoes);
            }
            finally
            {
                // Resetting here keeps the shared static value from leaking into later tests.
                ModelViewModel.VersaoModulo = null;
            }
        }
    }
}
