/*
 * A validation result built from child results. Its errors are the children's errors in order, and
 * it succeeds only when every child succeeds.
 */
using System.Collections.Generic;
using System.Linq;

namespace Meldemex.Core.Commands
{
    public class CompositeValidationResult : ValidationResult
    {
        private readonly List<ValidationResult> _composite = new List<ValidationResult>();

        public CompositeValidationResult() : base(new IValidationError[] {})
        {
        }

        public override IValidationError[] Errors
        {
            // Recomputed on each read, so results added later still count; children holding one,
            // zero and two errors yield three errors.
            get { return _composite.SelectMany(v => v.Errors).ToArray(); }
        }

        public override bool Successful
        {
            get { return _composite.All(v => v.Successful); }
        }
        
        /// <summary>
        /// Returns this so calls can chain, as the Aggregate in CompositeValidation relies on.
        /// </summary>
        public CompositeValidationResult Add(ValidationResult result)
        {
            _composite.Add(result);
            return this;
        }
        public CompositeValidationResult AddRange(IEnumerable<ValidationResult> results)
        {
            _composite.AddRange(results);
            return this;
        }
    }
}
