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

namespace MpcPlugins.Tests
{
    /// <summary>
    /// A plug-in host on the simulated device's modem: it runs the commands it is given at once, in
    /// order, and then calls the update method, as the program's host does after its progress dialog.
    /// It also passes published events to its subscribers (056 subscribes to the host).
    /// </summary>
    internal class TestHost : IPluginHost, IEventAggregator
    {
        private readonly List<object> subscribers = new List<object>();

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
    /// A simulated device on its modem, found the way the program finds it (command 0 on polling
    /// address 0 through the universal device plug-in), with a host for the plug-ins.
    /// </summary>
    internal class SimulatedBus
    {
        public SimulatedBus(string identityKey)
        {
            Device = new SimulatedDevice(DeviceIdentity.Find(identityKey));
            Modem = new SimulatedModem(Device);
            Host = new TestHost(Modem);
            var identification = new HartUniversalDevicePlugin.DevicePlugin();
            ((IDevicePlugin)identification).SetPluginHost(Host);
            var identify = (IDeviceIdentificationPlugin)identification;
            Host.DoCommands(identify.GetIdentificationCommands(new[] { 0 }));
            HartDevice = (HartUniversalDevice)identify.Device;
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
            var fields = (System.Collections.Generic.Dictionary<string, byte[]>)typeof(SimulatedDevice)
                .GetField("_fields", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Device);
            bytes.CopyTo(fields["status48"], offset);
        }

        public SimulatedDevice Device { get; }
        public SimulatedModem Modem { get; }
        public TestHost Host { get; }
        public HartUniversalDevice HartDevice { get; }

        /// <summary>
        /// A plug-in joined to the host and the device, as the program's plug-in loader joins it;
        /// a tab is shown in a window.
        /// </summary>
        public T Join<T>(T plugin) where T : IDevicePlugin
        {
            plugin.SetPluginHost(Host);
            plugin.Device = HartDevice;
            if (plugin.Gui is Control gui)
            {
                var window = new Form { Width = 1000, Height = 700 };
                window.Controls.Add(gui);
                window.Show();
            }
            return plugin;
        }

        /// <summary>
        /// Runs one command on a new device object of the same address and returns that device:
        /// what the simulated device holds, independent of the plug-ins' device.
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
        public static T Find<T>(Control root, string name) where T : Control
        {
            var found = root.Controls.Find(name, true).OfType<T>().FirstOrDefault();
            if (found == null)
                throw new InvalidOperationException("No control " + name + " in " + root.Name);
            return found;
        }

        public static void Type(Control root, string name, string text) => Find<Control>(root, name).Text = text;

        public static string Text(Control root, string name) => Find<Control>(root, name).Text;

        public static void Click(Control root, string name) => Click(Find<Control>(root, name));

        public static void Click(Control control)
        {
            if (control is Button b) b.PerformClick();
            else typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                                .Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Runs <paramref name="onShown"/> on the next modal form that <paramref name="find"/>
        /// accepts while <paramref name="open"/> runs (a timer of the modal loop finds it).
        /// </summary>
        public static void WithDialog(Func<Form, bool> find, Action open, Action<Form> onShown)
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
            Xunit.Assert.True(done, "No dialog was shown");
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
        /// threads hand to the window with Invoke).
        /// </summary>
        public static void PumpUntil(Func<bool> condition, int timeoutMs = 5000)
        {
            var end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
