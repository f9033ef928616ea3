namespace Ixrorio.DataViewer.Ui.Core.Matrix
{
    /// <summary>
    /// Marks the nested classes of MatrixTraitType; each is used only through its type name.
    /// </summary>
    public interface IMatrixTraitProperty
    {
    }
}
