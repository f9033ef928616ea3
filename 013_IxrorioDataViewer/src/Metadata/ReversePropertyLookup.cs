/*
 * Maps a display caption back to the MetaPropertyKey of the column that carries it, rebuilding the
 * caption dictionary from the provider on every call.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Metadata
{
    public class ReversePropertyLookup : IReversePropertyLookup
    {
        private readonly IColumnDescriptorProviderModel _cdpm;

        public ReversePropertyLookup(IColumnDescriptorProviderModel cdpm)
        {
            _cdpm = cdpm;
        }

        public MetaPropertyKey GetMetaPropertyKey(string caption)
        {
            var columnDescriptors = _cdpm.GetColumnDescriptors();

            var captionDictionary = new System.Collections.Generic.Dictionary<string, MetaPropertyKey>();

            foreach (var cd in columnDescriptors)
            {
                // ExpressionCaption wins over Caption, and the first column with a given caption
                // is kept while later duplicates are ignored; the lookup is case-sensitive, and an
                // unknown caption gives null.
                var key = cd.ExpressionCaption ?? cd.Caption;
                if (!captionDictionary.ContainsKey(key))
                {
                    captionDictionary.Add(key, cd.MetaPropertyKey);
                }
            }

            if (!captionDictionary.ContainsKey(caption))
                return null;

            return captionDictionary[caption];
        }
    }
}
