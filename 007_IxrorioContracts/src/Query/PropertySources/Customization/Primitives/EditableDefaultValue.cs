/*
 * Holds an editable default value for a property, with a text label for it.
 */
namespace Ixrorio.Contracts.Query.PropertySources.Customization.Primitives
{
    public class EditableDefaultValue
    {
        public bool IsCustomValue { get; set; }
        public bool UseCurrentDateTime { get; set; }
        public object Value { get; set; }

        /// <summary>
        /// Checks in order: not custom gives the edit placeholder, then the current-date flag,
        /// otherwise Value's text, which needs Value to be non-null.
        /// </summary>
        public string DisplayName
        {
            get
            {
                if (!IsCustomValue) return "[Edit]";
                if (UseCurrentDateTime) return "Use Current Date/Time";
                return Value.ToString();
            }
        }
    }   
}
