/*
 * Update-check contract made of a CheckUpdates method and an UpdatesChecked event.
 */
using System;

namespace InterfacesLib
{
    public interface IUpdater
    {
        void CheckUpdates();
        
        event EventHandler UpdatesChecked;
    }
}
