/*
 * Holds a mutable per-command flag recording that cancellation was requested.
 */
namespace Meldemex.Core.Data
{
    public class DbCommandCancelState
    {
        public bool Canceled { get; set; }
    }
}
