namespace Ixrorio.Contracts.Domain.Matrix
{
    /// <summary>
    /// Neither mode shows the missing-item picker.
    /// </summary>
    public enum MiniGridAdditionType
    {
        /// <summary>
        /// The current hierarchy leaf's item(s) are used when making new child items. User is not presented with a missing picker.
        /// </summary>
        CurrentRow = 0,

        /// <summary>
        /// The currently-selected missing items are added as children of the affected parent. User is not presented with a missing picker.
        /// </summary>
        CurrentRowAndMissing = 1
    }
}
