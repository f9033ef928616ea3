/*
 * Static is 0 and Row is 1, so default(EvaluationLevel) is Static.
 */
namespace Ixrorio.Metadata.PropertySources
{
    public enum EvaluationLevel
    {
        Static = 0,
        Row = 1
    }
}
