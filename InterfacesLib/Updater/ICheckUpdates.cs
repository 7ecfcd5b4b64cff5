/*
 * Update-check contract with two events: UpdatesEnable also passes a list of update strings, while
 * UpdateEnable uses plain EventArgs.
 */
using System;
using System.Collections.Generic;

namespace Updater
{
    public delegate void UpdatesEnableHandler( object sender, EventArgs e, List<String> lUpdates );

    public interface ICheckUpdates
    {
        void CheckUpdates();

        event UpdatesEnableHandler UpdatesEnable;

        event EventHandler UpdateEnable;
    }
}
