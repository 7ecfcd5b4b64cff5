using System;
using System.Linq;
using System.Windows.Forms;
using ApplicationCore.MainForm;
using Xunit;
namespace MainProgram.Tests
{
    public class Shot
    {
        [Fact]
        public void Take()
        {
            Ui.Settings(device: "14/122/100");
            string[] tabs = null;
            Ui.RunProgram(new DeviceManager(), (main, s) => s
                .Then(() => { main.WindowState = FormWindowState.Maximized; Ui.Menu(main, "identifyToolStripMenuItem"); })
                .WaitFor(() => Ui.Find<Control>(main, "textBoxFinalAssemblyNumber")?.Text == "12345" && Ui.Window("ProgressWindow") == null)
                .Then(() => tabs = Ui.All(main).OfType<TabPage>().Select(p => p.Text).ToArray())
                .Then(() => { var tc = Ui.All(main).OfType<TabControl>().First(); tc.SelectedIndex = Array.IndexOf(tabs, "Output table"); })
                .Then(() => System.Diagnostics.Process.Start("import", "-window root /tmp/h/main.png").WaitForExit()), 90);
            Console.WriteLine("TABS " + string.Join("|", tabs ?? new string[0]));
        }
    }
}
