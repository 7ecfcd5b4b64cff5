using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
namespace GenericPlugins.Tests
{
    public class ZzDebug
    {
        private readonly ITestOutputHelper o;
        public ZzDebug(ITestOutputHelper o) { this.o = o; }
        [Fact]
        public void Dbg()
        {
            var bus = new SimulatedBus();
            var gui = (Control)bus.Join(new HartCommonFunctionsPlugin.DevicePlugin()).Gui;
            o.WriteLine("pv " + bus.ReadBack(d => new HartUniversalCommandsLib.Command1(d)).PrimaryVariable);
            Application.ThreadException += (s, e) => o.WriteLine("TE: " + e.Exception);
            AppDomain.CurrentDomain.UnhandledException += (s, e) => o.WriteLine("UE: " + e.ExceptionObject);
            var t = new Timer { Interval = 100 };
            int n = 0;
            t.Tick += (s, e) => { o.WriteLine("forms: " + string.Join(",", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + ":" + f.Visible))); if (++n > 20) foreach (var f in Application.OpenForms.OfType<CommonWizard.WizardView>().ToList()) f.Close(); };
            t.Start();
            try { Ui.Click(gui, "btnSetPVZero"); } catch (Exception ex) { o.WriteLine("EX " + ex); }
            t.Stop();
            o.WriteLine("done");
        }
    }
}
