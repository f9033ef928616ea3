/*
 * Contracts for guarding navigation against unsaved changes: a factory pairs an unsaved-changes
 * test with a save delegate, and the guard takes a navigate delegate told whether a save was
 * performed.
 */
namespace Meldemex.Ui.Core.GuardAgainstUnsaved
{
    using System;

    /// <summary>
    /// Reports its outcome by calling one of the two callbacks rather than by returning a value.
    /// </summary>
    public delegate void SaveAction(Action callbackIfSuccessful, Action callbackIfUnsuccessful);

    public interface IUnsavedChangesGuardFactory
    {
        IUnsavedChangesGuard Create(Func<bool> hasUnsavedChangesfunc, SaveAction saveAction);
    }

    public delegate void NavigateAction(bool performedSave);

    public interface IUnsavedChangesGuard
    {
        bool Guard(NavigateAction navigateAction, Action unsuccessfulSaveAction = null, Action cancelAction = null);
        bool GuardWithoutPrompt(NavigateAction navigateAction, Action unsuccessfulSaveAction = null);
    }
}
