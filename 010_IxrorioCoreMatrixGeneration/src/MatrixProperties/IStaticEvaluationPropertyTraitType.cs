namespace Ixrorio.Core.MatrixGeneration.MatrixProperties
{
    /// <summary>
    /// Marks a trait whose value is evaluated statically, from hardcoded columns.
    /// </summary>
    public interface IStaticEvaluationPropertyTraitType : IPropertyTraitType
    {
    }
}
