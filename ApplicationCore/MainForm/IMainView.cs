/*
 * Main window driven by events and setters. User actions reach subscribers as events: the search
 * variants, read, write, open, save, print, settings, plugin list, about, closing and update
 * checks. State goes back through write-only enabled or visible flags, the Modified flag and
 * status setters. Plugin GUIs are passed as plain objects to add, remove or mark as changed.
 * SelectedIdentyficationIndex is its only readable property besides the handle it gets from
 * IWin32Window.
 */
using System;
using System.Windows.Forms;

namespace ApplicationCore.MainForm
{
    public interface IMainView : IWin32Window
    {
        event EventHandler AddressSearch;

        event EventHandler SearchButton;

        event EventHandler TagSearch;

        event EventHandler SearchListDevices;

        event EventHandler Read;

        event EventHandler Write;

        event EventHandler OpenFile;

        event EventHandler Save;

        event EventHandler Print;

        event EventHandler Settings;

        event EventHandler PluginList;

        /// <summary>
        /// FormClosingEventArgs has a Cancel flag, so a subscriber can keep the window open.
        /// </summary>
        event FormClosingEventHandler Closing;

        event EventHandler AboutProgram;

        bool SearchEnabled { set; }

        bool SaveEnabled { set; }
        bool ReadEnabled { set; }
        bool WriteEnabled { set; }

        int SelectedIdentyficationIndex { get; }

        void SetStatus(string status);

        void SetDeviceName(string status);

        void SetDeviceStatus(string status);

        void SetDeviceLongStatus(string status);
        void SetModemStatus(string modemStatus);

        bool Modified { set; }

        void AddPluginGui(object gui);

        void RemovePluginGui(object gui);

        void MarkAsChanged(object gui, bool changed);

        event EventHandler ViewShown;

        /// <summary>
        /// Подписка c автообновлением
        /// </summary>
        event EventHandler AutoUpdateClicked;

        /// <summary>
        /// Функция нажатия проверки наличия обновлений
        /// </summary>
        event EventHandler CheckForUpdatesClicked;

        bool AutoUpdateEnabled { set; }

        /// <summary>
        /// Кнопка "Проверить в обновления"
        /// </summary>
        bool CheckUpdateEnabled { set; }

        bool AvailableUpdatesVisible { set; }

        void BeginUpdate();

        void EndUpdate();
    }
}
