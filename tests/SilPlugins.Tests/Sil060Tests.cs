using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SilPlugins.Tests
{
    /// <summary>
    /// 060: the SIL proof test of the SIL pressure transmitter (14/118, HART 7).
    /// </summary>
    public class Sil060Tests
    {
        internal static void ClickLink(Control root, string name)
        {
            var link = Ui.Find<LinkLabel>(root, name);
            typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links.Count > 0 ? link.Links[0] : new LinkLabel.Link()) });
        }

        [Fact]
        public void CurrentLoopTestRunsToItsSummary()
        {
            var bus = new SimulatedBus("14/118/16");
            var plugin = bus.Join(new SilProofTestPlugin.Plugin());
            bus.Host.Read(plugin);
            var gui = (Control)plugin.Gui;

            var script = new Script()
                .Next()                 // HART 7 warning
                .Next()                 // start
                .Enter("20.66").NextWhenEnabled()
                .Enter("3.28").NextWhenEnabled()
                .Shot("WizardView", "/tmp/sil/060_cl_summary.png")
                .Next()
                .Answer("No");          // write protection back on?
            script.Run(() => ClickLink(gui, "linkCurrentLoopAnalogOutputTest"));
            Assert.Equal(SilProofTestPlugin.TestStatus.Success, GetModel(plugin).CurrentLoopAnalogOutputTest);
        }

        internal static SilProofTestPlugin.ProofTestModel GetModel(SilProofTestPlugin.Plugin plugin)
        {
            var presenter = (SilProofTestPlugin.Presenter)typeof(SilProofTestPlugin.Plugin)
                .GetField("_presenter", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(plugin);
            return presenter.ProofTestModel;
        }
    }
}
