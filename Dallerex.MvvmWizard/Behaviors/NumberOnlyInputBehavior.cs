/*
 * Keeps a TextBox to the ASCII digits 0-9 by filtering typed text, the space key and pasted text,
 * hooking the handlers on attach and removing the same three on detach.
 */
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;
namespace Dallerex.MvvmWizard.Behaviors
{
    /// <summary>
    /// TextBox behavior that only allows a number to be input.
    /// </summary>
    public class NumberOnlyInputBehavior : Behavior<TextBox>
    {
        protected override void OnAttached()
        {
            AssociatedObject.PreviewTextInput += OnPreviewTextInput;
            AssociatedObject.PreviewKeyDown += OnPreviewKeyDown;
            DataObject.AddPastingHandler(AssociatedObject, OnPasting);
        }
        protected override void OnDetaching()
        {
            AssociatedObject.PreviewTextInput -= OnPreviewTextInput;
            AssociatedObject.PreviewKeyDown -= OnPreviewKeyDown;
            DataObject.RemovePastingHandler(AssociatedObject, OnPasting);
        }

        private readonly Regex NonDigitsRegex = new Regex("[^0-9]+", RegexOptions.Compiled);
        private void OnPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Any non-digit character rejects the whole composition, so "57" passes and "5a" is
            // blocked; empty text has nothing to match and passes.
            e.Handled = NonDigitsRegex.IsMatch(e.Text);
        }
        private void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Only Space is blocked here; every other key passes through.
            e.Handled = e.Key == Key.Space;
        }
        private void OnPasting(object sender, DataObjectPastingEventArgs e)
        {
            var pastedText = e.DataObject.GetData(typeof(string)) as string;

            // Missing or non-string data gives null and cancels the paste; "12 3" is cancelled
            // whole, never trimmed to digits.
            if (pastedText == null || NonDigitsRegex.IsMatch(pastedText))
            {
                e.CancelCommand();
            }
        }
    }
}
