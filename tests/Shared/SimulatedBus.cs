using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CommandTransactionLib;
using HartDeviceSimulator;
using HartUniversalCommandsLib;
using InterfacesLib;
using Progress;

// The test support code that the plug-in test projects share: each links this file in.
namespace PluginTests
{
    /// <summary>
    /// A plug-in host on the simulated device's modem: it runs the commands it is given at once, in
    /// order, and then calls the update method, as the program's host does after its progress dialog.
    /// </summary>
    internal class TestHost : IPluginHost
    {
        public TestHost(IModem modem)
        {
            Modem = modem;
        }

        public IModem Modem { get; }
        public IntPtr WindowPtr => IntPtr.Zero;
        public List<ICommand> Executed { get; } = new List<ICommand>();

        public event StartReadHandler OnStartRead;
        public event EndReadHandler OnEndRead;
        public event StartWriteHandler OnStartWrite;
        public event EndWriteHandler OnEndWrite;

        public void DoCommands(ICollection<ICommand> commands) => Run(commands);

        public void DoCommands(ICollection<ICommand> commands, InterfacesLib.MethodInvoker updateMethod)
        {
            Run(commands);
            updateMethod?.Invoke();
        }

        public void DoCommands(ICollection<ICommand> commands, InterfacesLib.MethodInvoker updateMethod, MethodInvokerAfterFailure updateAfterFailure)
        {
            if (Run(commands)) updateMethod?.Invoke(); else updateAfterFailure?.Invoke();
        }

        public void DoCommands(ICollection<ICommand> commands, InterfacesLib.MethodInvoker updateMethod, IProgressCallback view)
        {
            Run(commands);
            updateMethod?.Invoke();
        }

        public void DoCommandsInBackground(IProgressCallback view, ICollection<ICommand> commands, InterfacesLib.MethodInvoker updateMethod)
        {
            Run(commands);
            updateMethod?.Invoke();
        }

        /// <summary>
        /// The host's read of all plug-ins (the Read button of the main window).
        /// </summary>
        public void Read(params IDevicePlugin[] plugins)
        {
            OnStartRead?.Invoke(this);
            Run(plugins.SelectMany(p => p.GetReadCommands()).ToList());
            OnEndRead?.Invoke(this);
        }

        /// <summary>
        /// The host's write of all plug-ins (the Write button of the main window).
        /// </summary>
        public void Write(params IDevicePlugin[] plugins)
        {
            OnStartWrite?.Invoke(this);
            Run(plugins.SelectMany(p => p.GetWriteCommands()).ToList());
            OnEndWrite?.Invoke(this);
        }

        private bool Run(ICollection<ICommand> commands)
        {
            bool ok = true;
            foreach (var command in commands ?? new ICommand[0])
            {
                command.Execute();
                Executed.Add(command);
                ok &= !command.Status.IsError;
            }
            return ok;
        }
    }

    /// <summary>
    /// A test host that also passes published events to its subscribers, as the program's host does
    /// (056 subscribes to the host).
    /// </summary>
    internal class AggregatingTestHost : TestHost, IEventAggregator
    {
        private readonly List<object> subscribers = new List<object>();

        public AggregatingTestHost(IModem modem) : base(modem)
        {
        }

        public IDisposable Subscribe(object item)
        {
            subscribers.Add(item);
            return null;
        }

        public void Publish<TEventType>(TEventType item, object publisher = null)
        {
            foreach (var subscriber in subscribers.OfType<ISubscriber<TEventType>>().ToList())
                subscriber.OnEventHandler(item);
        }

        public Task PublishAsync<TEventType>(TEventType item)
        {
            Publish(item);
            return Task.FromResult(0);
        }
    }

    /// <summary>
    /// Where the universal device plug-in that finds the device stays once it has found it.
    /// </summary>
    internal enum IdentificationHost
    {
        /// <summary>On the bus's host: it takes part in the host's reads and writes, as the program's identification tab does.</summary>
        Shared,
        /// <summary>Found through the bus's host, then taken off it: it takes no part in the reads.</summary>
        Detached,
        /// <summary>On a host of its own: neither its commands nor its tab touch the bus's host.</summary>
        Own,
    }

    /// <summary>
    /// A simulated device on its modem, found the way the program finds it (command 0 on polling
    /// address 0 through the universal device plug-in), with a host for the plug-ins.
    /// </summary>
    internal class SimulatedBus
    {
        /// <param name="eventAggregator">The hosts are also event aggregators (<see cref="AggregatingTestHost"/>).</param>
        public SimulatedBus(string identityKey = "14/122/100", IdentificationHost identificationHost = IdentificationHost.Shared,
                            bool eventAggregator = false)
        {
            Device = new SimulatedDevice(DeviceIdentity.Find(identityKey));
            Modem = new SimulatedModem(Device);
            Func<TestHost> newHost = () => eventAggregator ? new AggregatingTestHost(Modem) : new TestHost(Modem);
            Host = newHost();
            Identification = new HartUniversalDevicePlugin.DevicePlugin();
            var host = identificationHost == IdentificationHost.Own ? newHost() : Host;
            ((IDevicePlugin)Identification).SetPluginHost(host);
            var identify = (IDeviceIdentificationPlugin)Identification;
            host.DoCommands(identify.GetIdentificationCommands(new[] { 0 }));
            HartDevice = (HartUniversalDevice)identify.Device;
            if (identificationHost == IdentificationHost.Detached)
                ((IDevicePlugin)Identification).SetPluginHost(null);
        }

        public SimulatedDevice Device { get; }
        public SimulatedModem Modem { get; }
        public TestHost Host { get; }
        public HartUniversalDevicePlugin.DevicePlugin Identification { get; }
        public HartUniversalDevice HartDevice { get; }

        /// <summary>
        /// A plug-in joined to the host and the device, as the program's plug-in loader joins it.
        /// </summary>
        public T Join<T>(T plugin) where T : IDevicePlugin
        {
            plugin.SetPluginHost(Host);
            plugin.Device = HartDevice;
            // The tab sits in the main window, whose binding context fills its lists.
            if (plugin.Gui is Control gui)
            {
                var window = new Form { Width = 1000, Height = 700 };
                window.Controls.Add(gui);
                window.Show();
            }
            return plugin;
        }

        /// <summary>
        /// Runs commands on the device, as another program on the loop would.
        /// </summary>
        public void Send(HartCommand command)
        {
            var transaction = new HartLongCommandTransaction(Modem, HartDevice, command);
            transaction.Execute();
            Xunit.Assert.False(transaction.Status.IsError, transaction.Status.ToString());
        }

        /// <summary>
        /// Puts bytes into the transmitter-specific status the device reports with command 48, as a
        /// fault of the device would (offset 0..5).
        /// </summary>
        public void SetTransmitterStatus(int offset, params byte[] bytes)
        {
            var fields = (Dictionary<string, byte[]>)typeof(SimulatedDevice)
                .GetField("_fields", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Device);
            bytes.CopyTo(fields["status48"], offset);
        }

        /// <summary>
        /// Runs one command on a new device object of the same address and returns that device:
        /// what the simulated device holds, independent of the plug-ins' device.
        /// </summary>
        public HartUniversalDevice ReadBack(Func<HartUniversalDevice, HartCommand> command) => ReadBack(d => d, command);

        /// <summary>
        /// The same on a device-specific object that <paramref name="wrap"/> makes of the new device.
        /// </summary>
        public TDevice ReadBack<TDevice>(Func<HartUniversalDevice, TDevice> wrap, Func<TDevice, HartCommand> command)
        {
            var universal = new HartUniversalDevice();
            new HartShortCommandTransaction(Modem, universal, new Command0(universal, Device.PollingAddress)).Execute();
            var device = wrap(universal);
            var transaction = new HartLongCommandTransaction(Modem, universal, command(device));
            transaction.Execute();
            Xunit.Assert.False(transaction.Status.IsError, transaction.Status.ToString());
            return device;
        }
    }

    /// <summary>
    /// Finds controls of a plug-in's view by name, as a user finds them on the tab.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// The control <paramref name="name"/> below <paramref name="root"/>. A wizard shows its next step
        /// once the device has answered: a control not there yet is waited for up to <paramref name="waitMs"/>.
        /// </summary>
        public static T Find<T>(Control root, string name, int waitMs = 10000) where T : Control
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            var found = root.Controls.Find(name, true).OfType<T>().FirstOrDefault();
            while (found == null && watch.ElapsedMilliseconds < waitMs)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
                found = root.Controls.Find(name, true).OfType<T>().FirstOrDefault();
            }
            if (found == null)
                throw new InvalidOperationException("No control " + name + " in " + root.Name);
            return found;
        }

        public static void Type(Control root, string name, string text) => Find<Control>(root, name).Text = text;

        public static string Text(Control root, string name) => Find<Control>(root, name).Text;

        /// <summary>
        /// Types the file name into a file dialog and confirms it (its Save or Open button).
        /// </summary>
        public static void AnswerFileDialog(Form dialog, string file)
        {
            All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            All(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save" || b.Text.Replace("&", "") == "Open").PerformClick();
        }

        /// <summary>
        /// Clicks the control <paramref name="name"/>: a button is pressed as the user presses it (nothing
        /// happens where it is disabled or hidden). <paramref name="mustBeEnabled"/>: a disabled control is
        /// an error, and the click runs directly on any control.
        /// </summary>
        public static void Click(Control root, string name, bool mustBeEnabled = false)
        {
            var control = Find<Control>(root, name);
            if (!mustBeEnabled)
            {
                Click(control);
                return;
            }
            if (!control.Enabled)
                throw new InvalidOperationException(name + " is disabled");
            OnClick(control);
        }

        public static void Click(Control control)
        {
            if (control is Button b) b.PerformClick();
            else OnClick(control);
        }

        private static void OnClick(Control control) =>
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                           .Invoke(control, new object[] { EventArgs.Empty });

        /// <summary>
        /// Runs <paramref name="onShown"/> on the next modal form of type T that opens while
        /// <paramref name="open"/> runs (a timer of the modal loop finds it); <paramref name="onlyNew"/>:
        /// not one of the forms that were open before.
        /// </summary>
        public static void WithDialog<T>(Action open, Action<T> onShown, bool onlyNew = true) where T : Form
        {
            var before = onlyNew ? Application.OpenForms.Cast<Form>().ToList() : new List<Form>();
            WithDialog(f => f is T && !before.Contains(f), open, f => onShown((T)f), "No " + typeof(T).Name + " was shown");
        }

        /// <summary>
        /// Runs <paramref name="onShown"/> on the next modal form that <paramref name="find"/>
        /// accepts while <paramref name="open"/> runs (a timer of the modal loop finds it).
        /// </summary>
        public static void WithDialog(Func<Form, bool> find, Action open, Action<Form> onShown) =>
            WithDialog(find, open, onShown, "No dialog was shown");

        private static void WithDialog(Func<Form, bool> find, Action open, Action<Form> onShown, string notShown)
        {
            var timer = new Timer { Interval = 100 };
            bool done = false;
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && find(f));
                if (form == null || done) return;
                done = true;
                timer.Stop();
                onShown(form);
            };
            timer.Start();
            try { open(); }
            finally { timer.Stop(); timer.Dispose(); }
            Xunit.Assert.True(done, notShown);
        }

        /// <summary>
        /// Answers a message box with the button whose text is <paramref name="answer"/>.
        /// </summary>
        public static void AnswerMessageBox(Action open, string answer)
        {
            WithDialog(f => f.GetType().Name.Contains("MessageBox"), open, box =>
            {
                var button = All(box).OfType<Button>().First(b => b.Text.Replace("&", "") == answer);
                button.PerformClick();
            });
        }

        /// <summary>
        /// The ticked entries of a status list.
        /// </summary>
        public static string[] Checked(Control root, string name) =>
            Find<Control>(root, name).Controls.Find("checkedListBox1", true).OfType<CheckedListBox>().First()
                .CheckedItems.Cast<object>().Select(o => o.ToString()).ToArray();

        /// <summary>
        /// Types a value into a cell of a grid and leaves the cell, as the user edits a table.
        /// </summary>
        public static void EditCell(Control root, string gridName, int row, int column, string text)
        {
            var grid = Find<DataGridView>(root, gridName);
            grid.Rows[row].Cells[column].Value = text;
            typeof(DataGridView).GetMethod("OnCellEndEdit", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });
        }

        public static IEnumerable<Control> All(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (var d in All(c))
                    yield return d;
            }
        }

        /// <summary>
        /// Lets the message loop run until <paramref name="condition"/> holds (work that other
        /// threads hand to the window with Invoke); <paramref name="failOnTimeout"/>: the test fails
        /// when it does not hold within <paramref name="timeoutMs"/>.
        /// </summary>
        public static void PumpUntil(Func<bool> condition, int timeoutMs = 5000, bool failOnTimeout = false)
        {
            var end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                if (DateTime.Now >= end)
                {
                    Xunit.Assert.False(failOnTimeout, "timed out");
                    return;
                }
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
