/*
 * Decides whether a navigation may go ahead when the caller has unsaved changes. The caller
 * supplies the unsaved-changes check and a save action. The navigate callback receives true when
 * it runs through a successful save and false when nothing was saved. Guard asks the user to save,
 * discard or cancel and returns false only on cancel. GuardWithoutPrompt saves without asking.
 */
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Localization;

using System;

namespace Meldemex.Ui.Core.GuardAgainstUnsaved
{
    /// <summary>
    /// Instances are built by UnsavedChangesGuardFactory, which supplies the delegates for each
    /// call.
    /// </summary>
    [ExcludeFromScan]
	public class UnsavedChangesGuard : IUnsavedChangesGuard
	{
		private readonly Func<Boolean> _hasUnsavedChangesfunc;
		private readonly SaveAction _saveAction;
		private readonly MVVM.IMessageBoxManager _messageBoxManager;
        private readonly ILocalizedStrings _localizedStrings;

        public UnsavedChangesGuard(MVVM.IMessageBoxManager messageBoxManager, ILocalizedStrings localizedStrings, Func<Boolean> hasUnsavedChangesfunc, SaveAction saveAction)
		{
			_hasUnsavedChangesfunc = hasUnsavedChangesfunc;
			_saveAction = saveAction;
			_messageBoxManager = messageBoxManager;
            _localizedStrings = localizedStrings;
		}
		
		public Boolean Guard(NavigateAction navigateAction, Action unsuccessfulSaveAction = null, Action cancelAction = null)
		{
			if (!_hasUnsavedChangesfunc())
			{
				navigateAction(false);
				return true;
			}

			// The answer selects the path: Cancel runs cancelAction and returns false, Yes
			// navigates only once the save action invokes its success callback, and No navigates
			// with false. Any other result navigates nowhere but still returns true.
			MVVM.YesNoCancel yesNoCancel = _messageBoxManager.ConfirmWithCancel(_localizedStrings["you_have_unsaved_changes_would_you_like_to_save_before_continuing"], _localizedStrings["save_changes"]);

			if (yesNoCancel == MVVM.YesNoCancel.Cancel)
			{
				if (cancelAction != null)
				{
					cancelAction();
				}

				return false;
			}

			if (yesNoCancel == MVVM.YesNoCancel.Yes)
			{
				// unsuccessfulSaveAction is handed to the save action unchanged, and it may be
				// null.
				_saveAction(() => navigateAction(true), unsuccessfulSaveAction);
			}
			else if (yesNoCancel == MVVM.YesNoCancel.No)
			{
				navigateAction(false);
			}

			return true;
		}

		/// <summary>
		/// A null navigateAction skips both the navigation and the save. Every path returns true.
		/// </summary>
		public Boolean GuardWithoutPrompt(NavigateAction navigateAction, Action unsuccessfulSaveAction = null)
		{
			if (!_hasUnsavedChangesfunc())
			{
				if (navigateAction != null)
				{ 
					navigateAction(false);
				}
				return true;
			}

			if (navigateAction != null)
			{ 
				_saveAction(() => navigateAction(true), unsuccessfulSaveAction);
			}

			return true;
		}
	}
}
