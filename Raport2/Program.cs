/*
 * Starts a Windows Forms application. It attaches to the parent console, applies a configured UI
 * culture, hooks global exception handlers, builds the main presenter and view, and runs the
 * message loop. The first command-line argument, if present, goes to the presenter as a licence
 * path. A static DeviceManager is shared between startup and the error reporting, so crash reports
 * can name the current device. Missing assemblies are loaded from an x86 or x64 subfolder next to
 * the executable, and both exception handlers show an error window with exception details and
 * loaded assembly versions.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ApplicationCore;
using ApplicationCore.MainForm;
using CommandTransactionLib;
using Gui;
using ReflectionTypeLoadException = System.Reflection.ReflectionTypeLoadException;

namespace Raport2
{
    static class Program
    {
        [DllImport("kernel32.dll", EntryPoint = "AttachConsole")]
        private static extern bool AttachConsole(int dwProcessId);

        /// <summary>
        /// Passing -1 to AttachConsole selects the console of the parent process, so console output
        /// shows when the program is started from a command prompt.
        /// </summary>
        private const int ATTACH_PARENT_PROCESS = -1;

        /// <summary>
        /// Assigned in Main; readers use null-conditional access because an exception can be
        /// reported before it is set.
        /// </summary>
        private static DeviceManager _deviceManager;

        [STAThread]
        static void Main(string[] args)
        {
            AttachConsole();
            // Runs before any form is created so resources are loaded in the configured language.
            SetCurrentUiCulture();
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            Application.ThreadException += Application_ThreadException;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
                // An empty string means no licence path was given.
                string licencePath = "";
                if (args.Length > 0 && args[0] != null)
                {
                    licencePath = args[0];
                }
            _deviceManager = new DeviceManager();
            IViewFactory viewFactory = new ViewFactory();
            Version version = Version;
            var presenter = new MainPresenter(viewFactory, _deviceManager, licencePath);
            var mainForm = (Form) viewFactory.GetMainView();
            presenter.Version = version;

            // Registered after the presenter and view are constructed, so it only covers assembly
            // loads that fail from here on.
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;

            Application.Run(mainForm);
        }

        public static Version Version
        {
            get
            {
                var info = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                return new Version(info.FileMajorPart, info.FileMinorPart, info.FileBuildPart, info.FilePrivatePart);
            }
        }

        /// <summary>
        /// Yields the text "null" when there is no manager or no device.
        /// </summary>
        public static string Device => _deviceManager?.GetDevice<IDevice>()?.ToString() ?? "null";

        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one, so the subfolder matches
            // the process bitness.
            var arch = IntPtr.Size == 4 ? "x86" : "x64";

            string archPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                arch);

            AssemblyName assemblyName = new AssemblyName(args.Name);
            string dllName = Path.Combine(archPath, assemblyName.Name);

            if (!dllName.EndsWith(".dll"))
                dllName += ".dll";
            if (!File.Exists(dllName))
            {
                // Returning null lets the runtime carry on with its normal load failure.
                return null;
            }
            return Assembly.LoadFile(dllName);
        }

        private static void AttachConsole()
        {
            try
            {
                // The bool result is discarded.
                AttachConsole(ATTACH_PARENT_PROCESS);
            }
            catch (Exception)
            {
            }
        }

        private static void SetCurrentUiCulture()
        {
            try
            {
                // An empty setting keeps the operating system culture; an unknown culture name
                // throws and is swallowed below.
                if (!string.IsNullOrEmpty(Properties.Settings.Default.Language))
                {
                    var culture = CultureInfo.CreateSpecificCulture(Properties.Settings.Default.Language);
                    Thread.CurrentThread.CurrentUICulture = culture;
                    // Only the UI culture is set on the current thread, while new threads also get
                    // this culture for number and date formatting.
                    CultureInfo.DefaultThreadCurrentCulture = culture;
                    CultureInfo.DefaultThreadCurrentUICulture = culture;
                }
            }
            catch (Exception)
            {
            }
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // Starts as Abort so that the application still exits in finally if showing the dialog
            // throws.
            DialogResult result = DialogResult.Abort;
            try
            {
                result = DisplayErrorMessage(e.Exception);
            }
            finally
            {
                // Exit the application
                if (result == DialogResult.Abort)
                    Application.Exit();
            }
        }

        /// <summary>
        /// The application exits whatever the user chooses in the dialog.
        /// </summary>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                DisplayErrorMessage((Exception)e.ExceptionObject);
            }
            finally
            {
                Application.Exit();
            }
        }

        private static DialogResult DisplayErrorMessage(Exception e)
        {
            var errorWindow = new ErrorWindow
            {
                Email = Properties.Resources.raport2_at_email,
                Subject = Properties.Resources.AplicationErrorEmailSubject,
            };
            var device = _deviceManager?.GetDevice<IDevice>()?.ToString() ?? "null";
            errorWindow.ErrorMessage = FormatExceptionMessage(e) + "\r\n\r\nLoaded Assemblies:\r\n" +
                                       GetLoadedAssembliesVersions()+"\r\n\r\nDevice: "+device;
            return errorWindow.ShowDialog();
        }

        private static string GetLoadedAssembliesVersions()
        {
            var sb = new StringBuilder();
            Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
            foreach (Assembly assembly in assemblies)
            {
                try
                {
                    // Any assembly whose location or version lookup throws is left out of the
                    // list.
                    string fileVersion = MainPresenter.GetFileVersion(assembly.Location);
                    sb.AppendLine(assembly.GetName().Name + " " + fileVersion);
                }
                catch
                {
                    // ignored
                }
            }
            return sb.ToString();
        }

        private static string FormatExceptionMessage(Exception e)
        {
            var exceptionMessage = string.Empty;
            var typeLoadException = e as ReflectionTypeLoadException;
            if (typeLoadException != null)
            {
                // For type load failures, each loader exception's message, source and stack trace
                // replace the outer message and are joined with no separator.
                exceptionMessage = typeLoadException.LoaderExceptions.Select(loaderException=> "Exception message: " + loaderException.Message + "\r\n" +
                    "Source: " + loaderException.Source + "\r\n" + "Stack trace: " + loaderException.StackTrace)
                    .Aggregate(exceptionMessage, (current, loaderMessage) => current + loaderMessage);
            }
            else
            {
                exceptionMessage = "Exception message: " + e.Message + "\r\n" +
                    "Source: " + e.Source + "\r\n" + "Stack trace: " + e.StackTrace;
            }

            if (e.InnerException != null)
            {
                // Recursion walks the whole inner-exception chain, adding an "Inner " prefix at
                // each level.
                exceptionMessage += "\r\n\nInner " + FormatExceptionMessage(e.InnerException);
            }

            return exceptionMessage;
        }
    }
}
