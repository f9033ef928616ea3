namespace Ixrorio.DataViewer.Core.Dsl
{
    using Ixrorio.Core.Dsl;

    /// <summary>
    /// Parser for the field computer expression language (ReverseFieldComputerExpressionGrammar).
    /// </summary>
    public interface IDataViewerDslParser : IDslParser
    {
    }
}
