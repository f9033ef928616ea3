/*
 * Supplies the column menu for read-only grids by taking every menu item handler the factory
 * returns and keeping only those marked available to read-only views.
 */
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container;

namespace Ixrorio.DataViewer.Screens.Controls.Grid
{
    public class ReadOnlyDynaColumnMenuProvider : IReadOnlyDynaColumnMenuProvider
    {
        private readonly IFactory<IDynaMenuItemHandler> _dynaMenuItemHandlerFactory;

        public ReadOnlyDynaColumnMenuProvider(IFactory<IDynaMenuItemHandler> dynaMenuItemHandlerFactory)
        {
            _dynaMenuItemHandlerFactory = dynaMenuItemHandlerFactory;
        }

        public IEnumerable<IDynaMenuItemHandler> GetMenuItems()
        {
            // Where is lazy, so IsAvailableToReadOnly is checked again each time the result is
            // enumerated.
            return _dynaMenuItemHandlerFactory.GetAll().Where(x => x.IsAvailableToReadOnly);
        }

        public bool CanHandleReadOnly => true;
    }
}
