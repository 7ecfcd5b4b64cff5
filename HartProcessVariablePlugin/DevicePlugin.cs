/*
 * Shows a HART device's process variables in a chart GUI and connects its presenter to the host's
 * command pipeline. A one-shot refresh sends commands 2 and 3 through the host and redraws when
 * they finish. Continuous reading builds a CommandsLoopExecutor whose executed and error events
 * update the main presenter, and also the separate window's presenter once that window has loaded.
 * The host's end-of-read and end-of-write events also trigger a redraw. GetReadCommands picks up
 * the device and modem current at call time, so the Device setter and SetPluginHost must run
 * before any read.
 */
using System;
using System.Windows.Forms;

using CommandExeLib;
using CommandTransactionLib;
using InterfacesLib;
using Progress;

using HartUniversalCommandsLib;

using System.Collections.Generic;
using HartProcessVariablePlugin.ChartOxyPlot;

namespace HartProcessVariablePlugin
{
    /// <summary>
    /// The assignment keys name the protocol, generic flag, manufacturer id, excluded device types
    /// and priority attached to this plugin class.
    /// </summary>
    [PluginAssignment("Protocol", "Hart")]
    [PluginAssignment("Generic", false)]
    [PluginAssignment("ManufacturerId", (byte)14)]
    [PluginAssignment("DeviceIsNotType", new byte[] { 30, 31 })]
    [PluginAssignment("Priority", 4)]
    public class DevicePlugin : IDevicePlugin, IHartProcessVariablePluginAPI, IConfigurableDecimalPointPlugin
    {
        // Null when the assigned device is not a HartUniversalDevice, because the Device setter
        // casts with as.
        HartUniversalDevice device;
        IPluginHost host;
        PluginGui myGUI;
        Presenter presenter;
        Dictionary<string, string> lConfigValues;
        // Replaced by a new loop executor each time continuous reading is switched on, and set to
        // null when it is switched off.
        CommandsLoopExecutor executor;
        // Set once the separate window loads and never reset here, so every later loop also feeds
        // that window.
        bool IsSeparateWindowLoaded;
        bool continousReading;
        // Starts true, and LoadConfig can turn it off. When it is false, the public DecimalPoint
        // setter ignores visitors.
        bool allowSetDecimalPointByVisitors = true;
        
        // The GUI and presenter are created together. Disposing the GUI also disposes its plot
        // control through the Disposed handler.
        public DevicePlugin()
        {           
            myGUI = new PluginGui();
            presenter = new Presenter(myGUI, myGUI.oxyPlotControl1);
            myGUI.Disposed += new EventHandler((object sender, EventArgs args) =>
            {
                myGUI.oxyPlotControl1.Dispose();
            });

            presenter.RefreshClicked += new EventHandler(presenter_RefreshClicked);
            presenter.OdczytCiaglyClicked += new EventHandler(presenter_OdczytCiaglyClicked);
            presenter.SeparateWindowLoad += new EventHandler(presenter_SeparateWindowLoad);

            lConfigValues = new Dictionary<string, string>();
        }
        // If a loop is already running, the separate window's handlers are attached to it now.
        // Otherwise the flag makes the next loop attach them.
        void presenter_SeparateWindowLoad(object sender, EventArgs e)
        {
            IsSeparateWindowLoaded = true;
            if (executor != null)
            {
                executor.OnCommandExecuted += new EventHandler<CommandExecutedEventArgs>(separateWindow_OnExecutedCommand);
                executor.OnCommandError += new EventHandler<CommandExeEventArgs>(separateWindow_OnCommandsError);
            }
        }

        // The sender is cast to CheckBox, and a null sender does nothing. Ticking the box starts a
        // fresh loop over newly built read commands. Clearing it resets the flag, marks the
        // separate window inactive and drops the executor reference.
        void presenter_OdczytCiaglyClicked(object sender, EventArgs e)
        {
            ICollection<ICommand> commands = GetReadCommands();
            
            if (sender != null)
            {
                if (((CheckBox)sender).Checked == true)
                {
                    continousReading = true;
                    executor = new CommandsLoopExecutor(myGUI, commands);
                    executor.OnCommandExecuted += new EventHandler<CommandExecutedEventArgs>(OnCommandsExecuted);
                    executor.OnCommandError += new EventHandler<CommandExeEventArgs>(OnCommandsError);
                    if (IsSeparateWindowLoaded == true)
                    {
                        executor.OnCommandExecuted += new EventHandler<CommandExecutedEventArgs>(separateWindow_OnExecutedCommand);
                        executor.OnCommandError += new EventHandler<CommandExeEventArgs>(separateWindow_OnCommandsError);
                        // Passing false tells the separate window that continuous reading is now
                        // active.
                        presenter.separatePresenter.ContinousReadingIsCurrentlyInactive(false);
                    }
                    executor.Execute();
                }
                else
                {
                    continousReading = false;
                    if (IsSeparateWindowLoaded == true)
                    {
                        presenter.separatePresenter.ContinousReadingIsCurrentlyInactive(true);
                    }
                    executor = null;
                }
            }
        }

        void separateWindow_OnCommandsError(object sender, CommandExeEventArgs e)
        {
            presenter.separatePresenter.UpdateView(e);
        }

        void OnCommandsError(object sender, CommandExeEventArgs e)
        {
            presenter.UpdateView(e);
        }

        void OnCommandsExecuted(object sender, CommandExecutedEventArgs e)
        {
            presenter.UpdateView();
            
        }
        void separateWindow_OnExecutedCommand(object sender, CommandExecutedEventArgs e)
        {
            presenter.separatePresenter.UpdateView();
        }

        // Needs SetPluginHost to have run first. presenter.UpdateView is passed as the completion
        // callback.
        void presenter_RefreshClicked(object sender, EventArgs e)
        {
            host.DoCommands(GetReadCommands(), new InterfacesLib.MethodInvoker(presenter.UpdateView));
        }

        // Null when no host is set, and read transactions are then built with a null modem.
        IModem modem { get { return host == null ? null : host.Modem; } }

        private void DataChange()
        {
            if (DataChanged != null)
                DataChanged(this, new EventArgs());
        }

        #region IDevicePlugin Members

        // Each key is applied only when it is present and parses. For example, "DecimalPoint"="3"
        // sets 3, while "abc" leaves the old value. These values go straight to the presenter and
        // are not copied into the dictionary that SaveConfig returns.
        public void LoadConfig(Dictionary<string, string> dValues)
        {
            int newDecimalPoint;
            if (dValues.ContainsKey("DecimalPoint") && int.TryParse(dValues["DecimalPoint"], out newDecimalPoint))
            {
                presenter.DecimalPoint = newDecimalPoint;
            }

            int newCurrentDecimalPoint;
            if (dValues.ContainsKey("CurrentDecimalPoint") && int.TryParse(dValues["CurrentDecimalPoint"], out newCurrentDecimalPoint))
            {
                presenter.CurrentDecimalPoint = newCurrentDecimalPoint;
            }

            bool newAllowSetDecimalPointByVisitors;
            if (dValues.ContainsKey("AllowSetDecimalPointByVisitors") && bool.TryParse(dValues["AllowSetDecimalPointByVisitors"], out newAllowSetDecimalPointByVisitors))
            {
                allowSetDecimalPointByVisitors = newAllowSetDecimalPointByVisitors;
            }
        }
        // Returns the dictionary created in the constructor, which LoadConfig does not write to.
        public Dictionary<string, string> SaveConfig()
        {
            return lConfigValues;
        }

        public string Name { get { return "HartProcessVariablePlugin"; } }

        public IDevice Device
        {
            set
            {
                device = value as HartUniversalDevice;
                presenter.Device = device;
                myGUI.End();
            }
        }

        // Each call builds new transactions for commands 2 and 3, using the modem and device as
        // they are at that moment.
        public ICollection<ICommand> GetReadCommands()
        {
            return new ICommand[]
            {
                new HartLongCommandTransaction(modem, device, new Command2(device)),
                new HartLongCommandTransaction(modem, device, new Command3(device)),
            };
        }

        public ICollection<ICommand> GetWriteCommands()
        {
            return CommandsCollection.Empty;
        }

        // Removing handlers with new delegates works because delegate equality compares target and
        // method. A null argument detaches from the old host but keeps the old host reference.
        public void SetPluginHost(IPluginHost pluginHost)
        {
            if (host != null)
            {
                host.OnEndRead -= new EndReadHandler(UpdateView);
                host.OnEndWrite -= new EndWriteHandler(UpdateView);
            }
            if (pluginHost != null)
            {
                host = pluginHost;
                host.OnEndRead += new EndReadHandler(UpdateView);
                host.OnEndWrite += new EndWriteHandler(UpdateView);
            }
        }

        private void UpdateView(object sender)
        {
            presenter.UpdateView();
        }

        public event EventHandler DataChanged;

        public bool IsDataValid { get { return true; } }

        public bool IsDataChanged { get { return false; } }

        #endregion

        #region IPlugin Members

        public ReportSection GetReportSection() { return default(ReportSection); }

        #endregion

        #region IAcceptable Members

        // A visitor that implements both interfaces is visited twice, first as a process-variable
        // visitor and then as a decimal-point visitor.
        public void Accept(PluginVisitor visitor)
        {
            if (visitor is IHartProcessVariablePluginVisitor)
                ((IHartProcessVariablePluginVisitor)visitor).Visit(this);

            if (visitor is IConfigurableDecimalPointPluginVisitor)
                ((IConfigurableDecimalPointPluginVisitor)visitor).Visit(this);
        }

        #endregion

        #region IHartProcessVariablePluginAPI Members

        public object Gui { get { return myGUI; } }
        // Always returns null, and assignments are ignored.
        public object DeviceProxy { get { return null; } set { } }

        public bool ContinousReading { get { return continousReading; } }

        public string PVName { get { return myGUI.PVName;} set { myGUI.PVName = value; } }
        public string SVName { get { return myGUI.SVName; } set { myGUI.SVName = value; } }
        public string TVName { get { return myGUI.TVName; } set { myGUI.TVName = value; } }
        public string FVName { get { return myGUI.FVName; } set { myGUI.FVName = value; } }

        // The setter changes and redraws only when the value differs and visitors are allowed.
        // LoadConfig writes presenter.DecimalPoint directly and bypasses this check.
        public int DecimalPoint
        {
            get { return presenter.DecimalPoint; }
            set 
            {
                if (presenter.DecimalPoint != value && allowSetDecimalPointByVisitors)
                {
                    presenter.DecimalPoint = value;
                    presenter.UpdateView();
                }
            }
        }

        #endregion
        #region IDisposable Members

        public void Dispose()
        {
            myGUI.Dispose();
        }

        #endregion
    }
}
