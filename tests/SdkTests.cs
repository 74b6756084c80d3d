// Tests of the SDK (part 005) as the host's native-side stand-in joins it.
using System;
using System.IO;
using ALVIMEX.SDK;
using Xunit;

namespace ALVIMEX.Tests
{
    public class SdkTests
    {
        [Fact]
        public void AppliAllocatesAndReusesTheFirstSession()
        {
            using (Appli host = new Appli("SDK_default_kdsqlite"))
            using (Appli plugin = new Appli())
            {
                Assert.NotEqual(0, host.SessionId);
                Assert.True(host.IsValid());
                Assert.Equal(host.SessionId, plugin.SessionId);
                Assert.Equal(host.SessionId, plugin.Scene.SessionId);
            }
        }
    }
}
