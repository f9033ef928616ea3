/*
 * A node in the menu hierarchy, identified by a name and a MenuNodeLevel. Its Parent and its
 * children are typed as the concrete MenuHierarchyNode rather than this interface, so every
 * implementation links to that class. Children are returned through a method rather than stored in
 * a property.
 */
using Caliburn.Micro;
using Meldemex.Core.Licensing.Contracts;
using Meldemex.Ui.Core.Controls.Buttons;
using Meldemex.Ui.Core.MVVM;
using Ixrorio.DataViewer.Menu.Builders;
using Ixrorio.DataViewer.Menu.Configuration;
using Ixrorio.DataViewer.Screens.Shell;
using Ixrorio.DataViewer.License;

namespace Ixrorio.DataViewer.Menu
{
    public interface IMenuHierarchyNode
    {
        string Name { get; }
        MenuNodeLevel MenuNodeLevel { get; }
        MenuHierarchyNode Parent { get; }
        System.Collections.Generic.IEnumerable<MenuHierarchyNode> GetChildren();
    }
}
