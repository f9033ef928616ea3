/*
 * Contract that parses a query string into a name/value collection.
 */
using System.Collections.Specialized;

namespace Ixrorio.Core.Services {
    public interface IUrlEncodingParser {
        NameValueCollection Parse(string query);
    }
}
