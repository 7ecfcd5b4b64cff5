using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ApplicationCore.MainForm;
using Gui;

namespace MainProgram.Tests
{
    /// <summary>
    /// Runs the program's windows for the tests on one UI thread: a fresh settings folder, the
    /// plug-in folder set to the test output (which holds the device simulator and the generic
    /// HART plug-in), and a script of steps that a timer plays into the open windows, modal
    /// dialogs included.
    /// </summary>
    internal static class Ui
    {
        public const string Simulator = "HartDeviceSimulator.SimulatedModemPlugin";

        private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

        public static readonly string ConfigHome = Path.Combine(Path.GetTempPath(), "MainProgramTests" + Process.GetCurrentProcess().Id);

        public static string ConfigFolder => Path.Combine(ConfigHome, "Raport2");

        /// <summary>
        /// An exception that escaped a window's event handler while a script played.
        /// </summary>
        public static Exception Error;

        static Ui()
        {
            Directory.CreateDirectory(ConfigHome);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", ConfigHome);
            Environment.SetEnvironmentVariable("MONO_IOMAP", "all");
            PointPluginFolderAtTestOutput();
            Application.ThreadException += (s, e) => Error = e.Exception;
            var thread = new Thread(() =>
            {
                foreach (Action action in Work.GetConsumingEnumerable())
                {
                    action();
                }
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// The program looks for plug-ins in its start folder plus the pluginsSubFolder setting; under
        /// the test host the start folder is the host's, so the setting leads from there to here.
        /// </summary>
        private static void PointPluginFolderAtTestOutput()
        {
            string start = Path.GetFullPath(Application.StartupPath).TrimEnd('/') + "/";
            string output = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
            string relative = Uri.UnescapeDataString(new Uri(start).MakeRelativeUri(new Uri(output)).ToString());
            string file = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings>"
                                    + "<add key=\"pluginsSubFolder\" value=\"" + relative + "\" /></appSettings></configuration>");
            System.Configuration.ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// Settings as a previous run left them: the modem (with the simulator's device), the
        /// protocol and the plug-ins not to load.
        /// </summary>
        public static void Settings(string modem = Simulator, string protocol = "Hart", string device = null, params string[] notLoad)
        {
            Directory.CreateDirectory(ConfigFolder);
            string plugin = device == null ? "" : "<Plugin name=\"HART device simulator\" pluginName=\"" + Simulator + "\"><add key=\"SimulatedDevice\" value=\"" + device + "\" /></Plugin>";
            File.WriteAllText(Path.Combine(ConfigFolder, "RaportConfig.xml"),
                              "<?xml version=\"1.0\" encoding=\"UTF-8\"?><configuration><AppSettings>"
                              + "<add key=\"current_modem\" value=\"" + modem + "\" />"
                              + "<add key=\"protocol\" value=\"" + protocol + "\" />"
                              + "<add key=\"autoActualization\" value=\"False\" /><add key=\"logViewerEnabled\" value=\"False\" />"
                              + "<add key=\"logToFileEnabled\" value=\"False\" /><add key=\"language\" value=\"en-US\" />"
                              + "</AppSettings><Plugins>" + plugin + "</Plugins></configuration>");
            string notLoadFile = Path.Combine(ConfigFolder, "NotLoadPlugins.txt");
            if (notLoad.Length > 0)
                File.WriteAllLines(notLoadFile, notLoad);
            else
                File.Delete(notLoadFile);
        }

        public static void NoSettings()
        {
            if (Directory.Exists(ConfigFolder))
                Directory.Delete(ConfigFolder, true);
        }

        /// <summary>
        /// Runs <paramref name="action"/> on the UI thread and waits for it.
        /// </summary>
        public static void Invoke(Action action)
        {
            Exception failure = null;
            using (var done = new ManualResetEventSlim())
            {
                Work.Add(() =>
                {
                    try { action(); }
                    catch (Exception e) { failure = e; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            if (failure != null)
                throw new Exception(failure.Message, failure);
        }

        /// <summary>
        /// Starts the program as Program.Main does (device manager, view factory, presenter, main
        /// window) and plays the steps the script adds until they are all done.
        /// </summary>
        public static void RunProgram(DeviceManager deviceManager, Action<Form, Script> script, int seconds = 60)
        {
            Invoke(() =>
            {
                var steps = new Script();
                steps.Play(() =>
                {
                    var viewFactory = new ViewFactory();
                    var presenter = new MainPresenter(viewFactory, deviceManager, "");
                    var mainForm = (Form)viewFactory.GetMainView();
                    script(mainForm, steps);
                    steps.Then(() => mainForm.Close());
                    return mainForm;
                }, seconds);
            });
        }

        public static Form Window(string name)
        {
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => (f.Name == name || f.GetType().Name == name) && f.Visible);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return parent.Controls.Find(name, true).OfType<T>().FirstOrDefault();
        }

        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control child in All(control))
                    yield return child;
            }
        }

        /// <summary>
        /// Clicks a button of a window once that window is open.
        /// </summary>
        public static bool Click(string window, string button)
        {
            Form form = Window(window);
            var target = form == null ? null : Find<Button>(form, button);
            if (target == null || !target.Enabled)
                return false;
            target.PerformClick();
            return true;
        }

        /// <summary>
        /// Clicks a menu entry of the main window.
        /// </summary>
        public static void Menu(Form mainForm, string item)
        {
            MenuStrip menu = mainForm.MainMenuStrip;
            ToolStripMenuItem found = Items(menu.Items).First(i => i.Name == item);
            found.PerformClick();
        }

        private static IEnumerable<ToolStripMenuItem> Items(ToolStripItemCollection items)
        {
            foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
            {
                yield return item;
                foreach (ToolStripMenuItem child in Items(item.DropDownItems))
                    yield return child;
            }
        }

        public static bool MenuEnabled(Form mainForm, string item)
        {
            return Items(mainForm.MainMenuStrip.Items).First(i => i.Name == item).Enabled;
        }

        /// <summary>
        /// The texts of the open message box (caption and message), or null when there is none.
        /// </summary>
        public static string MessageBoxText()
        {
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
            if (box == null)
                return null;
            var field = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            return box.Text + ": " + field?.GetValue(box);
        }

        /// <summary>
        /// Answers the open message box with the button of the given text (for example "Yes", "OK").
        /// </summary>
        public static bool AnswerMessageBox(string answer)
        {
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
            if (box == null)
                return false;
            Button button = All(box).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == answer);
            if (button == null)
                return false;
            button.PerformClick();
            return true;
        }
    }

    /// <summary>
    /// Steps played from a driver thread into the window thread, each after the one before it is
    /// done; the steps after an action run inside the modal dialog it opens.
    /// </summary>
    internal class Script
    {
        private readonly List<Func<bool>> _steps = new List<Func<bool>>();
        private Control _invoker;

        /// <summary>
        /// Runs the action without waiting for it, so that the steps after it can answer a modal
        /// dialog it opens.
        /// </summary>
        public Script Then(Action action)
        {
            _steps.Add(() => { _invoker.BeginInvoke(action); return true; });
            return this;
        }

        /// <summary>
        /// Waits until the condition holds (it may act, for example click, and say whether it did).
        /// </summary>
        public Script WaitFor(Func<bool> condition)
        {
            _steps.Add(condition);
            return this;
        }

        /// <summary>
        /// Builds the main window, runs it and plays the steps; at the time limit every window is
        /// closed.
        /// </summary>
        public void Play(Func<Form> mainForm, int seconds)
        {
            Ui.Error = null;
            _invoker = new Control();
            IntPtr handle = _invoker.Handle;
            string failure = null;
            int done = 0;
            var driver = new Thread(() =>
            {
                var watch = Stopwatch.StartNew();
                while (done < _steps.Count && Ui.Error == null && watch.Elapsed.TotalSeconds < seconds)
                {
                    Thread.Sleep(50);
                    try
                    {
                        if ((bool)_invoker.Invoke(_steps[done]))
                            done++;
                    }
                    catch (Exception e)
                    {
                        Ui.Error = e.InnerException ?? e;
                    }
                }
                if (done < _steps.Count)
                {
                    _invoker.Invoke(new Action(() =>
                    {
                        failure = "Step " + done + " of " + _steps.Count + " not done after " + seconds + " s; open: "
                                  + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.Name + "/" + f.GetType().Name + "/" + f.Text))
                                  + " " + Ui.MessageBoxText();
                        foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList())
                            form.Dispose();
                    }));
                }
            }) { IsBackground = true };
            Form main = mainForm();
            driver.Start();
            Application.Run(main);
            driver.Join(5000);
            _invoker.Dispose();
            if (Ui.Error != null)
                throw new Exception("Step failed: " + Ui.Error.Message, Ui.Error);
            if (failure != null)
                throw new TimeoutException(failure);
        }
    }
}
