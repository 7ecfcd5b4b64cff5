/*
 * Window that takes the main version and plugin names, then shows.
 */
namespace ApplicationCore.About
{
    using System;

    public interface IAboutView
    {
        void AddItemToPluginsList(string item);

        Version MainAppVersion { set; }

        void Show();
    }
}
