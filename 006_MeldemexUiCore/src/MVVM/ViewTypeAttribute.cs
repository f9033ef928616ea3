using System;

namespace Meldemex.Ui.Core.MVVM
{
    /// <summary>
    /// Names the view of a view model when it does not follow the naming convention; read by
    /// CaliburnConventions.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class ViewTypeAttribute : Attribute
    {
        public ViewTypeAttribute(Type viewType)
        {
            ViewType = viewType;
        }

        public Type ViewType { get; }
    }
}
