/*
 * Splits the query part of an absolute URL into name/value pairs. Only strings that
 * Uri.IsWellFormedUriString accepts as absolute are parsed; anything else yields an empty
 * collection. Values are not URL-decoded.
 */
using System;
using System.Collections.Specialized;

namespace Ixrorio.Core.Services
{
    public class UrlEncodingParser : IUrlEncodingParser
    {
        public NameValueCollection Parse(string query)
        {
            var collection = new NameValueCollection();

            if (!Uri.IsWellFormedUriString(query, UriKind.Absolute)) // invalid
            {
                return collection;
            }

            var index = query.IndexOf('?');

                // Without a '?', query stays the whole URL and is split unchanged.
                if (index > -1)
                {
                    if (query.Length >= (index + 1)) // make sure we don't have an exception being thrown if the url ends in a question mark.
                    query = query.Substring(index + 1);
                }

                // For "a=1&b=&=x&c&a=2", a gets "1" and "2" and b gets an empty value. "=x" is
                // dropped because its name is empty, and "c" is dropped because it has no '='. Add
                // keeps repeated names, and the indexer returns their values joined by commas.
                string[] paramList = query.Split('&');

                foreach (var param in paramList)
                {
                    int idx = param.IndexOf('=');

                    if (idx <= 0)
                    {
                        continue;
                    }

                    collection.Add(param.Substring(0, idx), param.Substring(idx + 1));
                }
                return collection;
            
        }
    }
}
