/*
 * Runs the real main window through Ui.RunProgram and drives it with a Script. Each test first
 * writes or deletes the settings folder, then plays Then and WaitFor steps into the window thread,
 * and asserts once the program has closed. Values the steps capture are stored in locals, because
 * controls live on the UI thread and are gone after the run. The tests expect the simulated device
 * to answer 12345 as its final assembly number. All tests share one settings folder, the
 * open-forms list and one UI thread, so the class sits in the non-parallel "Ui" collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ApplicationCore.MainForm;
using ApplicationCore.ModemConfigForm;
using CommandTransactionLib;
using HartUniversalCommandsLib;
using Xunit;

namespace MainProgram.Tests
{
    /// <summary>
    /// The main window's jobs, run as Program.Main runs them (real views, loader and plug-ins),
    /// with the device simulator as the modem.
    /// </summary>
    [Collection("Ui")]
    public class MainProgramTests
    {
        /// <summary>
        /// Searches the whole control tree by name and returns null when no control has that name.
        /// </summary>
        private static Control Field(Form main, string name)
        {
            return Ui.Find<Control>(main, name);
        }

        /// <summary>
        /// Null-safe, so a WaitFor that runs before the generic tab exists simply returns false and
        /// retries.
        /// </summary>
        private static string FinalAssemblyNumber(Form main)
        {
            return Field(main, "textBoxFinalAssemblyNumber")?.Text;
        }

        /// <summary>
        /// Searches by address and waits until the generic tab shows what was read.
        /// </summary>
        private static Script Identified(Form main, Script script)
        {
            // The menu click is posted without waiting. The wait needs both 12345 in the field and
            // no ProgressWindow, so that later steps start only after the read has finished.
            return script.Then(() => Ui.Menu(main, "identifyToolStripMenuItem"))
                         .WaitFor(() => FinalAssemblyNumber(main) == "12345" && Ui.Window("ProgressWindow") == null);
        }

        [Fact]
        public void FirstStartAsksForTheModemAndOkKeepsTheChoice()
        {
            // Deleting the settings folder leaves no RaportConfig.xml, which makes the program ask
            // for a modem on start.
            Ui.NoSettings();
            Ui.RunProgram(new DeviceManager(), (main, s) => s
                .WaitFor(() => Ui.Window("ModemConfigView") != null)
                .Then(() =>
                {
                    var modems = Ui.Find<ComboBox>(Ui.Window("ModemConfigView"), "cmbModem");
                    // Single throws unless exactly one listed modem has the simulator's name,
                    // which fails the step.
                    modems.SelectedItem = modems.Items.Cast<ModemInfo>().Single(m => m.fullName == Ui.Simulator);
                })
                .WaitFor(() => Ui.Click("ModemConfigView", "btnOk")));

            // The program has closed by now, so the file holds what it saved when OK was pressed.
            string config = File.ReadAllText(Path.Combine(Ui.ConfigFolder, "RaportConfig.xml"));
            Assert.Contains("value=\"" + Ui.Simulator + "\"", config);
            Assert.Contains("key=\"protocol\" value=\"Hart\"", config);

            // Starts as true so that, if the step never ran, the assertion fails instead of
            // passing.
            bool asked = true;
            Ui.RunProgram(new DeviceManager(), (main, s) => s
                .WaitFor(() => main.Visible)
                .Then(() => asked = Ui.Window("ModemConfigView") != null));
            Assert.False(asked);
        }

        [Fact]
        public void SearchByAddressFindsTheDeviceAndReadsItIntoTheTabs()
        {
            // The device setting puts a SimulatedDevice entry for the simulator plug-in into
            // RaportConfig.xml.
            Ui.Settings(device: "14/122/100");
            var deviceManager = new DeviceManager();
            string[] tabs = null;
            Ui.RunProgram(deviceManager, (main, s) => Identified(main, s)
                .Then(() => tabs = Ui.All(main).OfType<TabPage>().Select(p => p.Text).ToArray()));

            // The cast throws if the manager holds a device of another type.
            var device = (HartUniversalDevice)deviceManager.GetDevice<IDevice>();
            Assert.Equal(14, device.ManufacturerIdentificationCode);
            Assert.Equal(122, device.ManufacturerDeviceTypeCode);
            Assert.Contains("Identification", tabs);
            Assert.Contains("Description", tabs);
        }

        [Fact]
        public void SearchByTagFindsTheDeviceWithTheTagAndSaysWhenNoneHasIt()
        {
            // Without a device setting the simulator uses its own device; the test expects it to
            // answer the tag SIMUL and not NOSUCH.
            Ui.Settings();
            var deviceManager = new DeviceManager();
            // Assigned inside a WaitFor condition, which also makes that step wait until a message
            // box is open.
            string message = null;
            Ui.RunProgram(deviceManager, (main, s) => s
                .Then(() => Ui.Menu(main, "tAGIdentifyToolStripMenuItem"))
                .WaitFor(() => Ui.Window("TagSearchDialog") != null)
                .Then(() => Ui.Find<TextBox>(Ui.Window("TagSearchDialog"), "txtTag").Text = "NOSUCH")
                .WaitFor(() => Ui.Click("TagSearchDialog", "btnOk"))
                .WaitFor(() => (message = Ui.MessageBoxText()) != null)
                .WaitFor(() => Ui.AnswerMessageBox("OK"))
                .Then(() => Assert.Null(deviceManager.GetDevice<IDevice>()))
                .Then(() => Ui.Menu(main, "tAGIdentifyToolStripMenuItem"))
                .WaitFor(() => Ui.Window("TagSearchDialog") != null)
                .Then(() => Ui.Find<TextBox>(Ui.Window("TagSearchDialog"), "txtTag").Text = "SIMUL")
                .WaitFor(() => Ui.Click("TagSearchDialog", "btnOk"))
                .WaitFor(() => FinalAssemblyNumber(main) == "12345" && Ui.Window("ProgressWindow") == null));

            // MessageBoxText returns caption and message joined by ": ", so only a part of the
            // text is checked.
            Assert.Contains("No device has been found", message);
            Assert.NotNull(deviceManager.GetDevice<IDevice>());
        }

        [Fact]
        public void DeviceListShowsTheDeviceAndOkTakesIt()
        {
            Ui.Settings();
            var deviceManager = new DeviceManager();
            string listed = null;
            Ui.RunProgram(deviceManager, (main, s) => s
                .Then(() => Ui.Menu(main, "newDeviceToolStripMenuItem"))
                .WaitFor(() => Ui.Window("SearchView") != null && Ui.Find<ListBox>(Ui.Window("SearchView"), "lbxDevices").Items.Count > 0)
                .Then(() =>
                {
                    var devices = Ui.Find<ListBox>(Ui.Window("SearchView"), "lbxDevices");
                    // The first list entry's text is kept so it can be compared with the chosen
                    // device's ToString after the program closes.
                    listed = (string)devices.Items[0];
                    devices.SelectedIndex = 0;
                })
                .WaitFor(() => Ui.Click("SearchView", "btnOk")));

            IDevice device = deviceManager.GetDevice<IDevice>();
            Assert.NotNull(device);
            Assert.Equal(device.ToString(), listed);
        }

        [Fact]
        public void ReadReplacesAnEditedFieldWithTheDevicesValue()
        {
            // If Read did not replace the edited 999, the last wait never holds and Play throws a
            // TimeoutException.
            Ui.Settings();
            Ui.RunProgram(new DeviceManager(), (main, s) => Identified(main, s)
                .Then(() => Field(main, "textBoxFinalAssemblyNumber").Text = "999")
                .Then(() => Ui.Menu(main, "readToolStripMenuItem"))
                .WaitFor(() => FinalAssemblyNumber(main) == "12345" && Ui.Window("ProgressWindow") == null));
        }

        [Fact]
        public void WriteChangesWhatTheDeviceAnswers()
        {
            // The edit to 777 is expected to enable the write menu. The write is confirmed with
            // Yes. The field is then set to 1, so only a read of the device's new value can make
            // it 777 again.
            Ui.Settings();
            Ui.RunProgram(new DeviceManager(), (main, s) => Identified(main, s)
                .Then(() => Field(main, "textBoxFinalAssemblyNumber").Text = "777")
                .WaitFor(() => Ui.MenuEnabled(main, "writeToolStripMenuItem"))
                .Then(() => Ui.Menu(main, "writeToolStripMenuItem"))
                .WaitFor(() => Ui.AnswerMessageBox("Yes"))
                .WaitFor(() => Ui.Window("ProgressWindow") == null)
                .Then(() => Field(main, "textBoxFinalAssemblyNumber").Text = "1")
                .Then(() => Ui.Menu(main, "readToolStripMenuItem"))
                .WaitFor(() => FinalAssemblyNumber(main) == "777" && Ui.Window("ProgressWindow") == null));
        }

        /// <summary>
        /// Types the file name into the open file dialog and confirms it.
        /// </summary>
        private static bool FileDialog(string fileName)
        {
            // The file dialog form is found by the full type name of the windowing library's
            // internal dialog form. Until it is visible the method returns false, so the WaitFor
            // retries.
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm");
            if (dialog == null)
                return false;
            // The file-name box is the one ComboBox in editable DropDown style; First throws if
            // there is none.
            ComboBox name = Ui.All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            name.Text = fileName;
            // The & mnemonic is stripped from the button texts, so one lookup serves both the save
            // and the open dialog.
            Ui.All(dialog).OfType<Button>().First(b => new[] { "Save", "Open" }.Contains(b.Text.Replace("&", ""))).PerformClick();
            return true;
        }

        [Fact]
        public void SaveWritesTheTabsToAFileAndOpenLoadsThemBack()
        {
            Ui.Settings();
            // ConfigHome is a temp folder named after the process id. The file is deleted first so
            // that File.Exists below waits for this run's save.
            string file = Path.Combine(Ui.ConfigHome, "saved.xml");
            File.Delete(file);
            Ui.RunProgram(new DeviceManager(), (main, s) => Identified(main, s)
                .Then(() => Ui.Menu(main, "saveConfigurationToolStripMenuItem"))
                .WaitFor(() => FileDialog(file))
                .WaitFor(() => File.Exists(file))
                .Then(() => Field(main, "textBoxFinalAssemblyNumber").Text = "4321")
                .Then(() => Ui.Menu(main, "openConfigurationToolStripMenuItem"))
                .WaitFor(() => FileDialog(file))
                .WaitFor(() => FinalAssemblyNumber(main) == "12345"));

            // The running program no longer exists, so the check is made on the saved file itself.
            Assert.Contains("12345", File.ReadAllText(file));
        }

        [Fact]
        public void SearchingAgainThenSavingKeepsTheDevicesIdentificationValues()
        {
            // The second search must produce a new device object carrying the same values; the
            // saved file is checked for the values the device answered, not the values left in the
            // tabs.
            Ui.Settings();
            string file = Path.Combine(Ui.ConfigHome, "searched-twice.xml");
            File.Delete(file);
            var deviceManager = new DeviceManager();
            IDevice first = null;
            Ui.RunProgram(deviceManager, (main, s) => Identified(main, s)
                .Then(() => first = deviceManager.GetDevice<IDevice>())
                .Then(() => Ui.Menu(main, "identifyToolStripMenuItem"))
                .WaitFor(() => deviceManager.GetDevice<IDevice>() is HartUniversalDevice again && again != first
                               && again.FinalAssemblyNumber == 12345 && Ui.Window("ProgressWindow") == null)
                // Nothing is marked changed (were it marked, the steps stop here and the test fails).
                .WaitFor(() => !((CommonControls.TextBox)Field(main, "textBoxFinalAssemblyNumber")).IsChanged
                               && !((CommonControls.TextBox)Field(main, "textBoxSensorSerialNumber")).IsChanged)
                .Then(() => Ui.Menu(main, "saveConfigurationToolStripMenuItem"))
                .WaitFor(() => FileDialog(file))
                .WaitFor(() => File.Exists(file)));

            string saved = File.ReadAllText(file);
            // Each element is matched up to its closing angle bracket, so a longer number that
            // only starts with these digits does not match.
            Assert.Contains("<finalAssemblyNumber>12345<", saved);
            Assert.Contains("<sensorSerialNumber>123456<", saved);
            Assert.Contains("<privateLabelDistributorCode>250<", saved);
        }

        [Fact]
        public void SearchingAgainWithTheTabStripScrolledToItsEndShowsTheTabsAgain()
        {
            // With this device the program is expected to show four tab pages, which the last wait
            // counts.
            Ui.Settings(device: "14/122/100");
            var deviceManager = new DeviceManager();
            IDevice first = null;
            // The last wait needs a new device, no progress window and four tab pages again, which
            // shows the strip was rebuilt after it had been scrolled.
            Ui.RunProgram(deviceManager, (main, s) => Identified(main, s)
                .Then(() => first = deviceManager.GetDevice<IDevice>())
                // Scrolled and searched in the steps themselves, so that their errors fail the test.
                .WaitFor(() => { ScrollTabStripToItsEnd(main); return true; })
                .WaitFor(() => { Ui.Menu(main, "identifyToolStripMenuItem"); return true; })
                .WaitFor(() => deviceManager.GetDevice<IDevice>() != first && Ui.Window("ProgressWindow") == null
                               && Ui.All(main).OfType<TabPage>().Count() == 4));
        }

        [Fact]
        public void TheMouseWheelScrollsTheTabStripAsItsArrowsDo()
        {
            Ui.Settings(device: "14/122/100");
            // Both the wheel and the arrows are driven inside one step, so an assertion failing
            // there ends the script through Ui.Error.
            Ui.RunProgram(new DeviceManager(), (main, s) => Identified(main, s)
                .WaitFor(() =>
                {
                    // Narrowing the window to 300 pixels makes the tab headers overflow, so the
                    // strip can scroll.
                    main.Width = 300;
                    var strip = TabStrip(main);
                    // The header rectangles are joined into one string, which changes whenever the
                    // strip scrolls.
                    Func<string> headers = () => string.Join(";", Enumerable.Range(0, strip.TabCount).Select(strip.GetTabRect));
                    // OnMouseWheel is protected, so it is called through reflection, as the tab
                    // strip would receive a wheel event.
                    var mouseWheel = typeof(Control).GetMethod("OnMouseWheel", BindingFlags.NonPublic | BindingFlags.Instance);
                    Action<int> wheel = delta =>
                    {
                        // One notch is sent per tab, in the same number as the arrow presses in
                        // ScrollTabStripToItsEnd.
                        for (int i = 0; i < strip.TabCount; i++)
                            mouseWheel.Invoke(strip, new object[] { new MouseEventArgs(MouseButtons.None, 0, 10, 10, delta) });
                    };
                    string start = headers();
                    wheel(-120);
                    string wheeledToTheEnd = headers();
                    wheel(120);
                    // Wheeling up by the same number of notches must bring the headers back to
                    // where they started.
                    Assert.Equal(start, headers());
                    ScrollTabStripToItsEnd(main);
                    // The arrow presses must end at the same header layout as wheeling down did.
                    Assert.Equal(wheeledToTheEnd, headers());
                    return true;
                }));
        }

        /// <summary>
        /// Picks the TabControl with the most tabs, so a smaller tab control elsewhere in the
        /// window is not taken for the device strip.
        /// </summary>
        private static TabControl TabStrip(Form main) => Ui.All(main).OfType<TabControl>().OrderByDescending(t => t.TabCount).First();

        /// <summary>
        /// Presses the right arrow of the tab strip (Mono's TabControl) until it goes no further.
        /// </summary>
        private static void ScrollTabStripToItsEnd(Form main)
        {
            main.Width = 300;
            var strip = TabStrip(main);
            const BindingFlags inside = BindingFlags.NonPublic | BindingFlags.Instance;
            // RightScrollButtonArea and CanScrollRight are non-public members of the TabControl,
            // so reflection is needed to reach them.
            var arrow = (System.Drawing.Rectangle)typeof(TabControl).GetProperty("RightScrollButtonArea", inside).GetValue(strip);
            var mouseDown = typeof(Control).GetMethod("OnMouseDown", inside);
            // Presses two pixels inside the arrow once per tab. The assertion after the loop then
            // checks that the strip can scroll no further right.
            for (int i = 0; i < strip.TabCount; i++)
                mouseDown.Invoke(strip, new object[] { new MouseEventArgs(MouseButtons.Left, 1, arrow.X + 2, arrow.Y + 2, 0) });
            Assert.False((bool)typeof(TabControl).GetProperty("CanScrollRight", inside).GetValue(strip));
        }

        [Fact]
        public void PrintShowsEachTabsSectionInTheReport()
        {
            Ui.Settings();
            string report = null;
            Ui.RunProgram(new DeviceManager(), (main, s) => Identified(main, s)
                .Then(() => Ui.Menu(main, "printToolStripMenuItem"))
                .WaitFor(() => Ui.Window("ReportView") != null)
                .Then(() => report = Ui.Find<TextBox>(Ui.Window("ReportView"), "txtReport").Text)
                .WaitFor(() => Ui.Click("ReportView", "btnClose")));

            Assert.Contains("Identification", report);
            Assert.Contains("12345", report);
        }

        [Fact]
        public void PluginListKeepsUncheckedPluginsFromLoadingOnTheNextStart()
        {
            Ui.Settings();
            // This is the generic plug-in's full type name, which is the text the plug-in list
            // shows and the name written to NotLoadPlugins.txt.
            const string generic = "HartUniversalDevicePlugin.DevicePlugin";
            Ui.RunProgram(new DeviceManager(), (main, s) => s
                .Then(() => Ui.Menu(main, "pluginListSettingsToolStripMenuItem"))
                .WaitFor(() => Ui.Window("PluginListConfigView") != null)
                .Then(() =>
                {
                    var list = Ui.Find<CheckedListBox>(Ui.Window("PluginListConfigView"), "clbPlugins");
                    list.SetItemChecked(list.Items.IndexOf(generic), false);
                })
                .WaitFor(() => Ui.Click("PluginListConfigView", "btnOk")));

            // The file must hold exactly one line, the unchecked plug-in, and nothing else.
            Assert.Equal(new[] { generic }, File.ReadAllLines(Path.Combine(Ui.ConfigFolder, "NotLoadPlugins.txt")));
            bool loaded = true;
            // The final assembly number field belongs to the generic plug-in's tab, so on the next
            // start it must be missing.
            Ui.RunProgram(new DeviceManager(), (main, s) => s
                .Then(() => loaded = Field(main, "textBoxFinalAssemblyNumber") != null));
            Assert.False(loaded);
        }

        [Fact]
        public void AboutListsThePluginFilesWithTheirVersions()
        {
            Ui.Settings();
            string[] files = null;
            Ui.RunProgram(new DeviceManager(), (main, s) => s
                .Then(() => Ui.Menu(main, "aboutToolStripMenuItem"))
                .WaitFor(() => Ui.Window("AboutForm") != null)
                .Then(() => files = Ui.Find<ListBox>(Ui.Window("AboutForm"), "lbxPlugins").Items.Cast<string>().ToArray())
                .WaitFor(() => Ui.Click("AboutForm", "btnOk")));

            // Each entry is the file name, a space and its version.
            Assert.Contains("HartDeviceSimulatorPlugin.dll 1.0.0.0", files);
        }

        [Fact]
        public void AnExceptionInAHandlerOpensTheErrorWindow()
        {
            Ui.Settings();
            // The program's private static thread-exception handler is called directly with a null
            // sender, as if an event handler had thrown.
            MethodInfo handler = Assembly.Load("Raport2").GetType("Raport2.Program")
                                         .GetMethod("Application_ThreadException", BindingFlags.NonPublic | BindingFlags.Static);
            string shown = null;
            Ui.RunProgram(new DeviceManager(), (main, s) => s
                .Then(() => handler.Invoke(null, new object[] { null, new ThreadExceptionEventArgs(new InvalidOperationException("handler broke")) }))
                .WaitFor(() => Ui.Window("ErrorWindow") != null)
                .Then(() => shown = Ui.Find<TextBox>(Ui.Window("ErrorWindow"), "txtMessage").Text)
                .WaitFor(() => Ui.Click("ErrorWindow", "btnContinue")));

            Assert.Contains("handler broke", shown);
        }
    }

    /// <summary>
    /// Every test class in this collection runs one at a time, because they all share Ui's single
    /// UI thread, its settings folder and the process environment.
    /// </summary>
    [CollectionDefinition("Ui", DisableParallelization = true)]
    public class UiCollection
    {
    }
}
