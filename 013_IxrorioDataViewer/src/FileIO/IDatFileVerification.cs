namespace Ixrorio.DataViewer.FileIO
{
    /// <summary>
    ///   Verifies whether the incoming file is a valid .dat file.
    /// </summary>
    public interface IDatFileVerification
    {
        /// <summary>
        /// Determines whether the file at the provided path is a valid dat file.
        /// </summary>
        /// <param name="filePath">The path of the file to verify.</param>
        /// <returns><c>true</c> if the file at the provided <paramref name="filePath"/> is a valid .dat file.; <c>false</c> if otherwise.</returns>
        bool IsDatFile(string filePath);
    }
}
