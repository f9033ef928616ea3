/*
 * Base for behaviours that move keyboard focus to their element when a supplied binding's path
 * matches a given property path. Derived classes choose when to call ConductFocusOnElement and
 * which binding and path to pass.
 */
namespace Meldemex.Ui.Core.Behaviors
{
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Windows.Interactivity;
    using System.Windows.Threading;

    /// <summary>
    /// Class FocusBehaviourBase.
    /// </summary>
    /// <seealso cref="System.Windows.Interactivity.Behavior{FrameworkElement}" />
    public abstract class FocusBehaviourBase : Behavior<FrameworkElement>
    {
        /// <summary>
        /// Conducts the focus on element.
        /// </summary>
        /// <param name="elementBinding">The element binding.</param>
        /// <param name="propertyPath">The property path.</param>
        /// <param name="isUsingDataWrappers">If set to <c>true</c> [is using data wrappers].</param>
        protected virtual void ConductFocusOnElement(Binding elementBinding, string propertyPath, bool isUsingDataWrappers)
        {
            if (elementBinding == null)
            {
                return;
            }

            // With data wrappers the binding path only has to contain the property path, so
            // "Wrapper.Name" matches "Name"; without them the two must be equal.
            if (isUsingDataWrappers)
            {
                if (!elementBinding.Path.Path.Contains(propertyPath))
                {
                    return;
                }
            }
            else
            {
                if (elementBinding.Path.Path != propertyPath)
                {
                    return;
                }
            }

            // Focus is queued at Background priority, not set at once. If Focus() returns false,
            // the element is made the focused element of its focus scope instead.
            AssociatedObject.Dispatcher.BeginInvoke(new System.Action(
                () =>
                {
                    if (!AssociatedObject.Focus())
                    {
                        FocusManager.SetFocusedElement(FocusManager.GetFocusScope(AssociatedObject), AssociatedObject);
                    }
                }), DispatcherPriority.Background);
        }
    }
}
