/*
 * Returns each view the core uses as an interface: the main view through GetMainView, and the
 * search, tag, modem, about, progress, report and plugin-list views through Create methods.
 */
namespace ApplicationCore
{
    using About;

    using CommandExecuting;

    using MainForm;

    using ModemConfigForm;

    using Report;

    using Search;

    public interface IViewFactory
    {
        IMainView GetMainView();

        ISearchView CreateSearchDialogView();

        ITagSearchDialog CreateSelectTagDialogView();

        IModemConfigView CreateModemConfigView();

        IAboutView CreateAboutView();

        IProgressView CreateProgressWindow();

        IReportView CreateReportView();

        IPluginListConfigView CreatePluginListConfigView();
    }
}
