/*
 * Builds unsaved-changes guards. Each Create call takes a message box manager and localized
 * strings from their factories and pairs them with the caller's unsaved-changes check and save
 * action.
 */
using Meldemex.Core.Container;
using Meldemex.Core.Localization;
using Meldemex.Ui.Core.MVVM;

using System;

namespace Meldemex.Ui.Core.GuardAgainstUnsaved
{
	public class UnsavedChangesGuardFactory : IUnsavedChangesGuardFactory
	{
		private readonly IFactory<IMessageBoxManager> _messageBoxMgrFactory;
        private readonly IFactory<ILocalizedStrings> _localizedStrFactory;

		public UnsavedChangesGuardFactory(IFactory<IMessageBoxManager> messageBoxMgrFactory, IFactory<ILocalizedStrings> localizedStrFactory)
		{
			_messageBoxMgrFactory = messageBoxMgrFactory;
            _localizedStrFactory = localizedStrFactory;
		}
		
		/// <summary>
		/// Both factories are called on each Create. Whether a guard gets fresh or shared instances
		/// depends on what those factories return.
		/// </summary>
		public IUnsavedChangesGuard Create(Func<Boolean> hasUnsavedChangesfunc, SaveAction saveAction)
		{
			return new UnsavedChangesGuard(_messageBoxMgrFactory.Create(), _localizedStrFactory.Create(), hasUnsavedChangesfunc, saveAction);
		}
	}
}
