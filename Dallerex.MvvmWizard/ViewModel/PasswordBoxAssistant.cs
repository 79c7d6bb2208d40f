/*
 * Attached properties that keep a PasswordBox's Password, which cannot be bound directly, in step
 * with a bindable string. Setting BindPassword to true subscribes HandlePasswordChanged, so typing
 * is copied into BoundPassword; a new BoundPassword from a binding is written into the box by
 * OnBoundPasswordChanged. The UpdatingPassword flag and the temporary unsubscribe keep the two
 * directions from feeding each other, and HasPassword tracks whether the text is non-empty.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Dallerex.MvvmWizard.ViewModel
{
    public class PasswordBoxAssistant : DependencyObject
    {
        /// <summary>
        /// The default is an empty string, so the change callback runs only once a different value
        /// arrives.
        /// </summary>
        public static readonly DependencyProperty BoundPasswordProperty =
            DependencyProperty.RegisterAttached("BoundPassword",
                typeof(string), typeof(PasswordBoxAssistant),
                new PropertyMetadata(string.Empty, OnBoundPasswordChanged));

        public static readonly DependencyProperty BindPassword =
            DependencyProperty.RegisterAttached("BindPassword",
                typeof(bool), typeof(PasswordBoxAssistant),
                new PropertyMetadata(false, OnBindPasswordChanged));

        public static readonly DependencyProperty HasPasswordProperty =
            DependencyProperty.RegisterAttached("HasPassword",
                typeof(bool), typeof(PasswordBoxAssistant),
                new PropertyMetadata(false));

        /// <summary>
        /// Per-box flag, true only while HandlePasswordChanged pushes the box's text into
        /// BoundPassword.
        /// </summary>
        private static readonly DependencyProperty UpdatingPassword =
            DependencyProperty.RegisterAttached("UpdatingPassword",
                typeof(bool), typeof(PasswordBoxAssistant),
                new PropertyMetadata(false));

        private static void OnBoundPasswordChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            // BindPassword must already be true; a BoundPassword set earlier is not copied into
            // the box later.
            PasswordBox box = d as PasswordBox;

            // only handle this event when the property is attached to a PasswordBox
            // and when the BindPassword attached property has been set to true
            if (box == null || !GetBindPassword(d))
            {
                return;
            }

            // avoid recursive updating by ignoring the box's changed event
            box.PasswordChanged -= HandlePasswordChanged;

            string newPassword = (string)e.NewValue;

            // When the change came from typing, the box already holds this text, so writing it
            // back is skipped.
            if (!GetUpdatingPassword(box))
            {
                box.Password = newPassword;
                box.SetValue(HasPasswordProperty, !String.IsNullOrEmpty(newPassword));
            }
            // update the handler to handle future changes to the property value in the view model
            box.PasswordChanged += HandlePasswordChanged;
        }

        private static void OnBindPasswordChanged(DependencyObject dp, DependencyPropertyChangedEventArgs e)
        {
            // when the BindPassword attached property is set on a PasswordBox,
            // start listening to its PasswordChanged event

            PasswordBox box = dp as PasswordBox;

            if (box == null)
            {
                return;
            }

            // Old and new values decide the steps: true to false only unsubscribes, false to true
            // only subscribes.
            bool wasBound = (bool)(e.OldValue);
            bool needToBind = (bool)(e.NewValue);

            if (wasBound)
            {
                box.PasswordChanged -= HandlePasswordChanged;
            }

            if (needToBind)
            {
                box.PasswordChanged += HandlePasswordChanged;
            }
        }

        private static void HandlePasswordChanged(object sender, RoutedEventArgs e)
        {
            // The handler is only ever attached to PasswordBox instances, so this cast finds a
            // box.
            var box = sender as PasswordBox;

            // set a flag to indicate that we're updating the password
            SetUpdatingPassword(box, true);
            // push the new password into the BoundPassword property
            SetBoundPassword(box, box.Password);
            // Cleared after the push so later changes from the binding are written into the box
            // again.
            SetUpdatingPassword(box, false);
        }

        public static void SetBindPassword(DependencyObject dp, bool value)
        {
            dp.SetValue(BindPassword, value);
        }

        public static bool GetBindPassword(DependencyObject dp)
        {
            return (bool)dp.GetValue(BindPassword);
        }

        public static string GetBoundPassword(DependencyObject dp)
        {
            return (string)dp.GetValue(BoundPasswordProperty);
        }

        public static void SetBoundPassword(DependencyObject dp, string value)
        {
            dp.SetValue(BoundPasswordProperty, value);
            // HasPassword is updated here as well as in OnBoundPasswordChanged, so it stays right
            // for both directions.
            dp.SetValue(HasPasswordProperty, !String.IsNullOrEmpty(value));
        }

        /// <summary>
        /// Reads the value on this assistant object itself, not on a PasswordBox; GetHasPassword
        /// reads it from a box.
        /// </summary>
        public bool HasPassword
        {
            get { return (bool)GetValue(HasPasswordProperty); }
        }

        public static bool GetHasPassword(DependencyObject dp)
        {
            return (bool)dp.GetValue(HasPasswordProperty);
        }

        public static void SetHasPassword(DependencyObject dp, bool value)
        {
            dp.SetValue(HasPasswordProperty, value);
        }

        private static bool GetUpdatingPassword(DependencyObject dp)
        {
            return (bool)dp.GetValue(UpdatingPassword);
        }

        private static void SetUpdatingPassword(DependencyObject dp, bool value)
        {
            dp.SetValue(UpdatingPassword, value);
        }
    }
}
