/*
 * Runs one edit-time rule as gate, check, then callback: Process calls ApplyRule and hands its
 * result to Respond only when OkToContinue returns true.
 */
using System;

namespace Ixrorio.Metadata.Rules
{
    public abstract class EditValueProcessor<T> : IEditValueProcessor
    {
        protected EditValueProcessor()
        {
            // This default gate lets Process always run the rule until a caller replaces it.
            OkToContinue = () => true;
        }

        public Func<bool> OkToContinue { get; set; }
        protected Func<EditValueResult<T>> ApplyRule { get; set; }
        public Action<EditValueResult<T>> Respond { get; set; }

        public void Process()
        {
            if (OkToContinue())
            {
                Respond(ApplyRule());
            }
        }
    }
}
