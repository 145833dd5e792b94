/*
 * Attached bool property that moves focus to the PasswordBox it is set on. A change of value casts
 * the target to PasswordBox and gives it both logical and keyboard focus.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Evdavex.Client.Office.Core.Behaviors
{
    public static class FocusExtension
    {
        public static readonly DependencyProperty IsFocusedProperty =
            DependencyProperty.RegisterAttached(
                "IsFocused", typeof(bool), typeof(FocusExtension),
                new UIPropertyMetadata(false, OnIsFocusedPropertyChanged));

        public static bool GetIsFocused(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsFocusedProperty);
        }

        public static void SetIsFocused(DependencyObject obj, bool value)
        {
            obj.SetValue(IsFocusedProperty, value);
        }

        /// <summary>
        /// Runs on every change of value, false as well as true, so binding it to a toggling flag
        /// refocuses the box each time.
        /// </summary>
        private static void OnIsFocusedPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var passwordBox = (PasswordBox)sender;

            if (passwordBox != null)
            {
                passwordBox.Focus();
                Keyboard.Focus(passwordBox);
            }
        }
    }
}
