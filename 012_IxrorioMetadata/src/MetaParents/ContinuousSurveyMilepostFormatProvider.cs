/*
 * Loads, on first request, every survey Id and its LocationFormat text from the tables behind the
 * survey-folder format columns, then answers lookups from that in-memory map. The column keys are
 * fetched from the folders helper at construction. No database work happens until
 * GetFormatForSurveyId first reads the Lazy value, which runs Initialize inside the transaction
 * boundary and queries one table per format column.
 */
namespace Ixrorio.Metadata.MetaParents
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Meldemex.Core;
    using Meldemex.Core.Container;
    using Meldemex.Core.Data;
    using Meldemex.Core.Extensions;
    using Ixrorio.Core.Primitives;

    public class ContinuousSurveyMilepostFormatProvider : IContinuousSurveyMilepostFormatProvider
    {
        private readonly ITransactionBoundary _transactionBoundary;
        private readonly MetaPropertyKey[] _formatColumns;
        /// <summary>
        /// With Lazy's default thread-safety mode, Initialize runs at most once, and concurrent
        /// first callers wait for that single run and share the result.
        /// </summary>
        private readonly Lazy<Dictionary<Guid, string>> _surveyToFormat;

        public ContinuousSurveyMilepostFormatProvider(
            IContinuousSurveyFoldersHelper surveyFoldersHelper,
            ITransactionBoundary transactionBoundary)
        {
            this._transactionBoundary = transactionBoundary;
            this._formatColumns = surveyFoldersHelper.GetMilepostFormatColumns();
            this._surveyToFormat = new Lazy<Dictionary<Guid, string>>(this.Initialize);
        }

        public string GetFormatForSurveyId(Guid surveyId)
        {
            // FirstOrDefault scans the pairs linearly and yields a null string for an unknown Id,
            // where the dictionary indexer would throw.
            return this._surveyToFormat.Value.FirstOrDefault(x => x.Key == surveyId).Value;
        }

        private Dictionary<Guid, string> Initialize()
        {
            var answer = new Dictionary<Guid, string>();
            this._transactionBoundary.Execute((c, a) =>
                {
                    foreach (var format in this._formatColumns)
                    {
                        using (var command = c.Get<IDbCommandFactory>().CreateNew())
                        {
                            // The table name comes from the format property's parent key, and each
                            // such table must have Id and LocationFormat columns, which are read
                            // by position below.
                            command.CommandText = "SELECT Id, LocationFormat FROM {0}".FormatWith(format.ParentKey.ParentName);
                            // The connection is opened only when the factory returns one that is
                            // not already open.
                            if (command.Connection.State != ConnectionState.Open)
                            {
                                command.Connection.Open();
                            }

                            using (var reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    // GetGuid and GetString throw on a database null, and Add
                                    // throws if the same Id appears twice in any of the tables,
                                    // which aborts the whole load.
                                    answer.Add(reader.GetGuid(0), reader.GetString(1));
                                }
                            }
                        }
                    }
                });
            return answer;
        }
    }
}
