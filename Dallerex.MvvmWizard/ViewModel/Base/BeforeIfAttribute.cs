/*
 * Validation attribute that fails when the annotated date is later than the date held in another
 * property of the same object, unless a named bool property switches the check off. IsValid asks
 * IsBeforeOrDisabled, then reports an error only when the value has non-empty text.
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
    public class BeforeIfAttribute : ValidationAttribute
    {
        public string PropertyName { get; set; }
        public string IsDisabledPropertyName { get; set; }

        public BeforeIfAttribute(string PropertyName, string isDisabledPropertyName)
        {
            this.PropertyName = PropertyName;
            this.IsDisabledPropertyName = isDisabledPropertyName;
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            bool isOk = true;

            if (validationContext != null)
            {
                isOk = IsBeforeOrDisabled(value, validationContext);
            }

            // Convert.ToString turns null into an empty string, so an unset date always passes,
            // even though comparing null with a set date gives false.
            if (!isOk && !string.IsNullOrEmpty(Convert.ToString(value)))
            {
                return new ValidationResult(this.ErrorMessage);
            }

            return ValidationResult.Success;
        }

        private bool IsBeforeOrDisabled(object value, ValidationContext validationContext)
        {
            // Both names must match public instance properties of the validated type, the second
            // of type bool; otherwise GetProperty returns null or the cast fails, and an exception
            // is thrown.
            var otherDate = validationContext.ObjectType.GetProperty(this.PropertyName).GetValue(validationContext.ObjectInstance, null);

            var isDisabled = (bool)validationContext.ObjectType.GetProperty(this.IsDisabledPropertyName).GetValue(validationContext.ObjectInstance, null);
            var toDate = otherDate as DateTime?;
            var fromDate = value as DateTime?;

            if (!toDate.HasValue || isDisabled)
                return true;

            // Lifted comparison: equal dates pass, while a value one day after the other date
            // fails.
            return (fromDate <= toDate);
        }
    }
}
