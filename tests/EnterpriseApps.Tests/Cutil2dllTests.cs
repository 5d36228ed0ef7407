using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using CadHost;
using Cutil2dll;
using Xunit;

namespace EnterpriseApps.Tests
{
    [Collection("Cutil")]
    public class Cutil2dllTests
    {
        public Cutil2dllTests() => Program.Start();

        [Fact]
        public void EditionFlagsFollowTheHostSettings()
        {
            Assert.Equal(bool.Parse(HostSettings.Get("IsBim2Cost")), SystemUtil.IsBim2Cost());
            Assert.Equal(bool.Parse(HostSettings.Get("IsBimConnect")), SystemUtil.IsBimConnect());
            var hostSetting = NativeHost.Setting;
            var edition = new Dictionary<string, string> { { "IsBim2Cost", "true" }, { "IsBimConnect", "false" }, { "IsGbr", "True" } };
            NativeHost.Setting = key => edition.TryGetValue(key, out string value) ? value : null;
            try
            {
                Assert.Equal(new[] { true, false, true }, new[] { SystemUtil.IsBim2Cost(), SystemUtil.IsBimConnect(), SystemUtil.IsGbr() });
            }
            finally
            {
                NativeHost.Setting = hostSetting;
            }
        }

        [Fact]
        public void LocaleWrapperSetsASafeCultureAndRestoresIt()
        {
            var before = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (new CutilDotNet.OsSpecific.OsWrapLocale())
                    Assert.Equal(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                Assert.Equal("de-DE", Thread.CurrentThread.CurrentCulture.Name);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = before;
            }
        }
    }
}
