using System;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Serialization;
using Meldemex.Core.Commands;
using Meldemex.Core.Container;
using Meldemex.Core.Helpers;
using Meldemex.Core.Localization;
using Meldemex.Core.ProxyGeneration;
using Caliburn.Micro;

namespace Ixrorio.DataViewer.Domain.Tracking
{
    /// <summary>
    ///     Provides a mostly automatic implementation to an objects IDirtyTracker, IValidationError, and INotifyPropertyChanged functionality.
    /// </summary>
    [Serializable]
    public abstract class AutoTrackSimpleModel : PropertyChangedBase, IAutoNotifyPropertyChanged, IActivatorInterceptable, IAutoTrackDirtyData, IAutoDataErrorInfo
    {
        /// <summary>
        /// The flag is per instance, so suppressing on one model suppresses TriggerPropertyChanged
        /// only on that model until the returned handle is disposed.
        /// </summary>
        [NonSerialized]
        private bool _suppressTriggerPropertyChanged;

        /// <summary>
        ///     Gets the original values based on properties of the derived class.
        /// </summary>
        [XmlIgnore]
        public virtual OriginalAutoTrackValue Original { get; private set; }

        /// <summary>
        ///     Gets or sets the localized strings dictionary.
        /// </summary>
        [XmlIgnore]
        [DoNotTrackDirtyData]
        public ILocalizedStrings LocalizedStrings { get; set; }

        /// <summary>
        /// Gets a message that describes any validation errors for this object.
        /// </summary>
        /// <returns>A message that describes any validation errors for this object.</returns>
        public string Error
        {
            // Joins every message with a trailing newline; with no errors the result is empty,
            // which is what IsValid tests for.
            get { return _errorList.Values.Aggregate(string.Empty, (current, error) => current + error + Environment.NewLine); }
        }

        /// <summary>
        /// Gets the validation error for the specified property inside of an object.
        /// </summary>
        /// <param name="columnName">The property name that can contain an error message.</param>
        /// <returns>A message that describes any validation errors for the specified property.</returns>
        public string this[string columnName]
        {
            get
            {
                // Binding can ask with a null name; returning null means "no error", and the null
                // check also avoids a Dictionary lookup with a null key.
                if (columnName == null)
                {
                    return null;
                }

                return _errorList.ContainsKey(columnName) ? _errorList[columnName] : null;
            }
        }

        private System.Collections.Generic.Dictionary<string, string> _errorList = new System.Collections.Generic.Dictionary<string, string>();

        /// <summary>
        ///     Initializes a new instance of the <see cref="AutoTrackSimpleModel" /> class.
        /// </summary>
        protected AutoTrackSimpleModel(ILocalizedStrings localizedStrings)
        {
            LocalizedStrings = localizedStrings;
            // Original is built last so that it sees LocalizedStrings already set.
            Original = new OriginalAutoTrackValue(this);
        }

        /// <summary>
        ///     Clears the validation error.
        /// </summary>
        /// <param name="property">The property.</param>
        public void ClearValidationError(string property)
        {
            if (string.IsNullOrEmpty(property))
            {
                return;
            }

            if (_errorList.ContainsKey(property))
            {
                _errorList.Remove(property);
            }
        }

        /// <summary>
        ///     Adds the validation error.
        /// </summary>
        /// <param name="property">The property.</param>
        /// <param name="validationResult">The validation result.</param>
        public void AddValidationError(string property, ValidationResult validationResult)
        {
            if (string.IsNullOrEmpty(property))
            {
                return;
            }

            if (_errorList.ContainsKey(property))
            {
                // At most one entry per property: a new result replaces the earlier messages
                // instead of adding to them.
                _errorList[property] = validationResult.ErrorMessages;
            }
            else
            {
                _errorList.Add(property, validationResult.ErrorMessages);                
            }
        }

        /// <summary>
        /// Triggers the property changed.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        public void TriggerPropertyChanged(string propertyName)
        {
            if (_suppressTriggerPropertyChanged)
            {
                return;
            }
            NotifyOfPropertyChange(propertyName);
        }

        /// <summary>
        /// Triggers the property changes.
        /// </summary>
        /// <typeparam name="TProperty">The type of the property.</typeparam>
        /// <param name="property">The property.</param>
        public virtual void TriggerPropertyChanged<TProperty>(Expression<Func<TProperty>> property)
        {
            TriggerPropertyChanged(property.GetMemberInfo().Name);
        }

        /// <summary>
        /// Checks if the object is valid
        /// </summary>
        /// <returns><c>true</c> if there are no validation errors.</returns>
        public virtual bool IsValid()
        {
            return string.IsNullOrEmpty(Error);
        }

        /// <summary>
        /// Checks if any properties have changed based off of their original values.
        /// </summary>
        /// <returns><c>true</c> if any tracked property has changed.</returns>
        public bool IsDirty()
        {
            return ((ITrackDirtyData)this).IsDirty();
        }

        /// <summary>
        /// If any of the properties on the object are dirty, end call will set the objects internal dirty flag to false and reset the original values.
        /// </summary>
        public void Clean()
        {
            ((ITrackDirtyData)this).Clean();
        }


        /// <summary>
        /// Call to suppress raising property changed events
        /// </summary>
        /// <remarks>
        /// The use of this method will result in triggering propery notifications not being fired until the call is disposed of.  To ensure all properties are triggered make
        /// sure TriggerPropertyChanged is called after the using statement.
        /// </remarks>
        /// <example>
        /// This sample shows how to properly call the SuppressTriggerPropertyChanged within a using statement.  
        /// This will ensure that the TriggerPropertyChanged call to trigger all of propertes is fired after model is set.
        /// using(SuppressTriggerPropertyChanged())
        /// {
        ///     Model.SomeProperty = input.SomeProperty;
        /// }
        /// 
        /// TriggerPropertyChanged(TriggerALLProperties);
        /// </example>
        public IDisposable SuppressTriggerPropertyChanged()
        {
            _suppressTriggerPropertyChanged = true;
            // Disposing resets the flag to false, not to its earlier value, so nested
            // suppressions end as soon as the inner one is disposed.
            return new DisposableActionInvoker(() => { _suppressTriggerPropertyChanged = false; });
        }
    }
}
