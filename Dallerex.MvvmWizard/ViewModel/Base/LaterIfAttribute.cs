/*
 * Validation attribute that fails when the annotated date is earlier than the date in another
 * property of the same object, unless a named bool property disables the check. IsValid relies on
 * IsLaterOrDisabled and turns a failure into an error only for a value with non-empty text.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Dallerex.MvvmWizard.ViewModel.Base
{
    /// <summary>
    /// Validation Attribute to be used in a class implementing INotifyDataErrorInfo.
    /// In the constructor it acepts a string value representing a property name to validate
    /// against the property this attribute is used for.
    /// </summary>
    public class LaterIfAttribute : ValidationAttribute
    {
        public string PropertyName
        {
            get;
            set;
        }
        public string IsDisabledPropertyName
        {
            get;
            set;
        }

        public LaterIfAttribute(string PropertyName, string isDisabledProperty)
        {
            this.PropertyName = PropertyName;
            IsDisabledPropertyName = isDisabledProperty;
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            bool isOk = true;

            if (validationContext != null)
            {
                isOk = IsLaterOrDisabled(value, validationContext);
            }

            // A null value becomes an empty string here, so leaving the date unset never produces
            // an error.
            if (!isOk && !string.IsNullOrEmpty(Convert.ToString(value)))
            {
                return new ValidationResult(ErrorMessage);
            }

            return ValidationResult.Success;
        }

        private bool IsLaterOrDisabled(object value, ValidationContext validationContext)
        {
            // PropertyName and IsDisabledPropertyName must name public instance properties on the
            // validated type, the second of type bool, or the reflection call or the cast throws.
            var otherDate = validationContext.ObjectType.GetProperty(PropertyName).GetValue(validationContext.ObjectInstance, null);

            var isDisabled = (bool)validationContext.ObjectType.GetProperty(IsDisabledPropertyName).GetValue(validationContext.ObjectInstance, null);

            var toDate = otherDate as DateTime?;
            var fromDate = value as DateTime?;

            if (!toDate.HasValue || isDisabled)
                return true;

            // A value equal to the other date passes; a value one day earlier fails.
            return (fromDate >= toDate);
        }
    }
}
