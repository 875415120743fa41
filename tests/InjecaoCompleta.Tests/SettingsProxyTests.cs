/*
 * Checks that SettingsProxy raises PropertyChanged for Settings only when the value changes.
 * Assigning the same instance twice gives one notification, and the getter returns that instance.
 */
using System.Collections.Generic;
using System.Configuration;
using ALMETO.Core;
using Xunit;

namespace InjecaoCompleta.Tests
{
    public class SettingsProxyTests
    {
        /// <summary>
        /// An empty settings class is enough, because only the reference is checked.
        /// </summary>
        private class Configuracoes : ApplicationSettingsBase
        {
        }

        [Fact]
        public void SettingSettingsRaisesOnceAndTheSameValueRaisesNothing()
        {
            var proxy = new SettingsProxy();
            var raised = new List<string>();
            proxy.PropertyChanged += (s, e) => raised.Add(e.PropertyName);
            var settings = new Configuracoes();

            proxy.Settings = settings;
            proxy.Settings = settings;

            Assert.Equal(new[] { "Settings" }, raised);
            Assert.Same(settings, proxy.Settings);
        }
    }
}
