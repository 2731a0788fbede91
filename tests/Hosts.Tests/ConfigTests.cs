using System;
using HyperServer.Service;
using Xunit;

namespace Hosts.Tests
{
    public class ConfigTests
    {
        [Fact]
        public void UpdatedValue_ReadAfterRefresh()
        {
            Config config = Config.GetInstance();
            // A new value on every run keeps the assert from passing on a value stored earlier.
            string dir = "/srv/wu-" + Guid.NewGuid().ToString("N");

            Assert.True(config.UpdateConfigData("server", "wu_offline_dir", dir));
            // The update is read only after Refresh. Keys join the section and the name with "-".
            config.Refresh();

            string value = "";
            Assert.True(config.GetConfigData("server-wu_offline_dir", ref value));
            Assert.Equal(dir, value);
            // A miss returns false and leaves the ref value as it was.
            Assert.False(config.GetConfigData("server-none", ref value));
            Assert.Equal(dir, value);
        }
    }
}
