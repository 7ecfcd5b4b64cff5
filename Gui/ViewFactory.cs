/*
 * The Create methods build a new instance on each call and keep no reference to it. Only the main
 * view is kept, in a field, and it is built on first use.
 */
using ApplicationCore;
using ApplicationCore.About;
using ApplicationCore.CommandExecuting;
using ApplicationCore.MainForm;
using ApplicationCore.ModemConfigForm;
using ApplicationCore.Report;
using ApplicationCore.Search;
using Gui.About;
using Gui.MainForm;
using Gui.ModemConfig;
using Gui.PluginList;
using Gui.CommandExecuting;
using Gui.Report;
using Gui.Search;

namespace Gui
{
    /// <summary>
    /// Creates the program's windows: one main window for the whole run, a new dialog on every
    /// other call.
    /// </summary>
    public class ViewFactory : IViewFactory
    {
        private MainView _mainView;

        public IMainView GetMainView()
        {
            // Returns the stored view; only while the field is null is a MainView built, stored
            // and returned.
            return _mainView ?? (_mainView = new MainView());
        }

        public ISearchView CreateSearchDialogView()
        {
            // A new SearchView per call starts with its aborting flag cleared; a used one keeps
            // the flag set after Cancel or closing.
            return new SearchView();
        }

        public ITagSearchDialog CreateSelectTagDialogView()
        {
            return new TagSearchDialog();
        }

        public IModemConfigView CreateModemConfigView()
        {
            return new ModemConfigView();
        }

        public IAboutView CreateAboutView()
        {
            return new AboutForm();
        }

        public IProgressView CreateProgressWindow()
        {
            return new ProgressWindow();
        }

        public IReportView CreateReportView()
        {
            return new ReportView();
        }

        public IPluginListConfigView CreatePluginListConfigView()
        {
            return new PluginListConfigView();
        }
    }
}
