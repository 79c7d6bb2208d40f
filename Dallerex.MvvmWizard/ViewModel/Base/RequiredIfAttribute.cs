/*
 * Validation attribute that makes a value required only while another property of the same object
 * equals one of the listed values. IsValid lets IsRequired decide, then rejects null or empty
 * text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Dallerex.MvvmWizard.ViewModel.Base
{
    /// <summary>
    /// Implements a Validation Attribute that accepts dependent properties for validate itself
    /// The validation must depend of the value of the dependent properties :)    
    /// </summary>
    public sealed class RequiredIfAttribute : ValidationAttribute
    {
        public string PropertyName { get; set; }
        public object[] Values { get; private set; }

        public RequiredIfAttribute(string PropertyName, params object[] equalsValues)
        {
            this.PropertyName = PropertyName;
            Values = equalsValues;
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            bool isRequired = false;

            if (validationContext != null)
            {
                isRequired = IsRequired(validationContext);
            }

            // Only null and empty strings fail; whitespace passes. Example: RequiredIf("Mode", 1,
            // 2) with Mode equal to 2 and a null value returns the error message.
            if (isRequired && String.IsNullOrEmpty(Convert.ToString(value)))
            {
                return new ValidationResult(ErrorMessage);
            }

            return ValidationResult.Success;
        }

        private bool IsRequired(ValidationContext validationContext)
        {
            var propertyValue =
                validationContext.ObjectType.GetProperty(PropertyName).GetValue(validationContext.ObjectInstance, null);

            // Contains compares the boxed values with Equals, so listed values must have the
            // property's exact type; an int 1 does not match a long 1.
            return Values.Contains(propertyValue);
        }
    }
}
