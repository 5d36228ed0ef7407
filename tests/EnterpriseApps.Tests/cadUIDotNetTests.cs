using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EnterpriseApps.Tests
{
    public class cadUIDotNetTests
    {
        [Fact]
        public void EveryEntryOpens()
        {
            var failed = new System.Collections.Generic.List<string>();
            foreach (var entry in CadHost.Program.Entries.Values.Where(e => e.Entry.Part == "009 cadUIDotNet"))
            {
                using (var owner = new Form())
                {
                    owner.Show();
                    try { CadHost.Program.Open(entry.Entry.Name, owner); Application.DoEvents(); }
                    catch (Exception ex) { failed.Add(entry.Entry.Name + ": " + (ex.InnerException ?? ex)); }
                    if (owner.IsDisposed) failed.Add(entry.Entry.Name + " disposed its owner");
                }
            }
            Assert.True(failed.Count == 0, string.Join("\n\n", failed));
        }
    }
}
