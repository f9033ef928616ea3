namespace Ixrorio.Contracts.Domain.Matrix
{
    /// <summary>
    /// Deleting a Master also removes its Details in both modes.
    /// </summary>
    public enum MiniGridDeletionType
    {
        /// <summary>
        /// The current grid row should be deleted, alone (if Master is selected, Details under every Master is deleted. If Detail is selected, only that detail is deleted)
        /// </summary>
        CurrentRow = 0,

        /// <summary>
        /// The current grid row should be deleted, and all of its equivalent siblings as well. If Master is selected, every Master row is deleted (and Details are cascade-deleted).
        /// if a Detail is selected, every detail within the same parent is deleted as well.
        /// </summary>
        CurrentRowWithSiblings = 1
    }
}
