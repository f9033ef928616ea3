namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
    /// <summary>
    /// Builds number masks for decimal fields.
    /// </summary>
    public interface IDecimalMask
    {
        /// <summary>  
        /// Creates the specific TextFormat string to be sent to the DataGrid.  
        /// </summary>  
        string Mask(decimal? length, decimal? decimals);
    }
}
