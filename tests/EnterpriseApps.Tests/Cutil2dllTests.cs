/*
 * Checks OsWrapLocale: inside it, "." is the decimal separator, and leaving it gives the thread
 * back its culture.
 */
using System;
using System.Globalization;
using System.Threading;
using CadHost;
using Xunit;

namespace EnterpriseApps.Tests
{
    [Collection("Cutil")]
    public class Cutil2dllTests
    {
        /// <summary>
        /// Program.Start runs before each test.
        /// </summary>
        public Cutil2dllTests() => Program.Start();

        [Fact]
        public void LocaleWrapperSetsASafeCultureAndRestoresIt()
        {
            var before = Thread.CurrentThread.CurrentCulture;
            // de-DE uses "," as its decimal separator, so a "." inside the block shows the wrapper
            // changed the culture.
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
