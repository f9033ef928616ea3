/*
 * Carries the result a canceled query still returns after rollback.
 */
namespace Meldemex.Core.Queries
{
    public class AiQueryCanceledException : AiException
    {
        public object Result { get; set; }
	}
}
