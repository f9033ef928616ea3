namespace Ixrorio.Core.MatrixGeneration.MatrixProperties
{
    /// <summary>
    /// Marks a nested class of TraitType as a trait a matrix property can carry.
    /// </summary>
    public interface IPropertyTraitType
    {
    }
}
