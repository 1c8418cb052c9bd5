using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MobileSyncGuide;
using Xunit;

namespace Tests
{
    public class ExportAgentTests
    {
        [Fact]
        public void ExportListHoldsTheFlaggedTargetsInDeclarationOrder()
        {
            // The flags are combined in a different order from the expected array, so the order
            // must come from the enum's declaration order and not from the argument; zero gives an
            // empty list.
            Assert.Equal(new[] { ExportOption.CafeB2B, ExportOption.Mai360, ExportOption.CafeMai2 },
                new ExportList(ExportOption.CafeMai2 | ExportOption.CafeB2B | ExportOption.Mai360).ToArray());
            Assert.Empty(new ExportList(0));
        }

        static Thread RunMain(params string[] args)
        {
            // Main is a non-public static method, so it can only be reached through reflection.
            var main = typeof(MobileExportForm).Assembly.GetType("ExportAgent.Program")
                .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            // The thread is a background thread, so a Main that never returns does not keep the
            // test process alive.
            var t = new Thread(() => main.Invoke(null, new object[] { args })) { IsBackground = true };
            // WinForms windows need a single-threaded apartment.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            return t;
        }

        [Fact]
        public void MainShowsTheDialogOnlyForOneLayoutKeyPair()
        {
            foreach (var args in new[] { new string[0], new[] { "a|b|c" }, new[] { "abc" } })
            {
                // A shown dialog would block Main, so Main returning within 10 s means no dialog
                // was opened.
                Assert.True(RunMain(args).Join(10000));
                Assert.Empty(Application.OpenForms.OfType<MobileExportForm>());
            }
            // The pair split at spaces does open it, so the returns above are no swallowed fault.
            var shown = RunMain("LAYOUT", "01|KEY", "9");
            Form form = null;
            // Poll for up to 100 × 100 ms = 10 s for the form to appear.
            for (int i = 0; i < 100 && form == null; i++)
            {
                Thread.Sleep(100);
                form = Application.OpenForms.OfType<MobileExportForm>().FirstOrDefault();
            }
            Assert.NotNull(form);
            Assert.Equal(4, form.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<CheckBox>().Count());
            // The form belongs to Main's thread, so it is closed through Invoke.
            form.Invoke((Action)form.Close);
            Assert.True(shown.Join(10000));
        }
    }
}
