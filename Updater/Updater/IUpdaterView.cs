namespace Updater
{
    /// <summary>
    /// The updater's window.
    /// </summary>
    public interface IUpdaterView : IProgressView
    {
    }
}
