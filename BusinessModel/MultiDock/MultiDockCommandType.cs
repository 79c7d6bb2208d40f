/*
 * Update, confirm and cancel commands for multi-docks, numbered from 1.
 */
using BusinessModel.MultiDock;
using Entities;

namespace BusinessModel.MultiDock
{
    public enum MultiDockCommandType
    {
        Update = 1,
        ConfirmUpdate = 2,
        CancelUpdate = 3,
    }
}
