namespace Meldemex.Ui.Core.Commands
{
    /// <summary>
    /// Process-wide static flag that raises no change notification, so readers see only its value
    /// when they read it.
    /// </summary>
    public static class ControlThemeManager
    {
        /// <summary>
        /// Gets or sets a value indicating whether the application that
        /// contains this ControlThemeManager is being used on a touch-enabled device.
        /// This causes your controls to have one ControlTemplate for mouse input,
        /// and another for touch input.
        /// </summary>
        public static bool IsTouchEnabled { get; set; } = false;
    }
}
