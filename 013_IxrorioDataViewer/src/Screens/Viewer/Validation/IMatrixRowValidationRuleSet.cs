namespace Ixrorio.DataViewer.Screens.Viewer.Validation
{
    /// <summary>
    /// Rule set over matrix rows.
    /// </summary>
    public interface IMatrixRowValidationRuleSet
    {
    }
}
