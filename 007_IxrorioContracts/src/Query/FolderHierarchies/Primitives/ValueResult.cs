/*
 * Pairs a level number with a string value and gives the pair value equality with a matching hash.
 */
namespace Ixrorio.Contracts.Query.FolderHierarchies.Primitives
{
    public class ValueResult
    {
        public int Level { get; set; }

        public string Value { get; set; }

        /// <summary>
        /// The class does not declare IEquatable, so this typed overload runs only on direct calls,
        /// and collections go through Equals(object). Value compares by string content.
        /// </summary>
        public bool Equals(ValueResult other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            return other.Level == Level && Equals(other.Value, Value);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // Requires the exact same type, so an instance of a derived class is never equal here.
            if (obj.GetType() != typeof(ValueResult))
            {
                return false;
            }
            return Equals((ValueResult)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Worked example: Level 2 with a null Value hashes to 2 * 397 ^ 0 = 794.
                return (Level * 397) ^ (Value != null ? Value.GetHashCode() : 0);
            }
        }
    }
}
