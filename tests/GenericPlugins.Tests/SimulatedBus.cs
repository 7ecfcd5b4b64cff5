using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommandTransactionLib;
using HartDeviceSimulator;
using HartUniversalCommandsLib;
using InterfacesLib;
using Progress;

namespace GenericPlugins.Tests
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
    /// A simulated device on its modem, found the way the program finds it (command 0 on polling
    /// address 0 through the universal device plug-in), with a host for the plug-ins.
    /// </summary>
    internal class SimulatedBus
    {
        public SimulatedBus(string identityKey = "14/122/100")
        {
            Device = new SimulatedDevice(DeviceIdentity.Find(identityKey));
            Modem = new SimulatedModem(Device);
            Host = new TestHost(Modem);
            Identification = new HartUniversalDevicePlugin.DevicePlugin();
            ((IDevicePlugin)Identification).SetPluginHost(Host);
            var identify = (IDeviceIdentificationPlugin)Identification;
            Host.DoCommands(identify.GetIdentificationCommands(new[] { 0 }));
            HartDevice = (HartUniversalDevice)identify.Device;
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
        /// Runs one command on a new device object of the same address and returns that device:
        /// what the simulated device holds, independent of the plug-ins' device.
        /// </summary>
        public HartUniversalDevice ReadBack(Func<HartUniversalDevice, HartCommand> command)
        {
            var device = new HartUniversalDevice();
            var identify = new HartShortCommandTransaction(Modem, device, new Command0(device, Device.PollingAddress));
            identify.Execute();
            var transaction = new HartLongCommandTransaction(Modem, device, command(device));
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
            // A wizard shows its next step once the device has answered: wait for it.
            var watch = System.Diagnostics.Stopwatch.StartNew();
            var found = root.Controls.Find(name, true).OfType<T>().FirstOrDefault();
            while (found == null && watch.ElapsedMilliseconds < 10000)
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

        public static void Click(Control root, string name)
        {
            var button = Find<Control>(root, name);
            if (!button.Enabled)
                throw new InvalidOperationException(name + " is disabled");
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                           .Invoke(button, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Runs <paramref name="onShown"/> on the next modal form of type T that opens while
        /// <paramref name="open"/> runs (a timer of the modal loop finds it).
        /// </summary>
        public static void WithDialog<T>(Action open, Action<T> onShown) where T : Form
        {
            var before = Application.OpenForms.Cast<Form>().ToList();
            var timer = new Timer { Interval = 100 };
            bool done = false;
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && !before.Contains(f));
                if (form == null || done) return;
                done = true;
                timer.Stop();
                onShown(form);
            };
            timer.Start();
            try { open(); }
            finally { timer.Stop(); timer.Dispose(); }
            Xunit.Assert.True(done, "No " + typeof(T).Name + " was shown");
        }
    }
}
