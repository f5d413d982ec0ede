/*
 * Lets a WPF binding read and write a password box's text through an attached Password property,
 * because PasswordBox.Password is a plain CLR property and cannot be bound directly. For a
 * HandyControl box, setting Attach to true tags its inner ActualPasswordBox with its owner and
 * hooks that box's PasswordChanged event. Typing then copies the text into the owner's Password
 * property. A change to Password that comes from the binding flows the other way through
 * TriggerEvent.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using HandyControl.Controls;
using PasswordBox = HandyControl.Controls.PasswordBox;

namespace DRARELOR.Scan.Upload.Utils
{
    public static class PasswordBoxHelper
    {
        public static readonly DependencyProperty PasswordProperty = DependencyProperty.RegisterAttached("Password", typeof(string), typeof(PasswordBoxHelper), new FrameworkPropertyMetadata(string.Empty, OnPasswordPropertyChanged));

        public static readonly DependencyProperty AttachProperty = DependencyProperty.RegisterAttached("Attach", typeof(bool), typeof(PasswordBoxHelper), new PropertyMetadata(false, OnAttachPropertyChanged));

        /// <summary>
        /// This is set to true around the copy in PasswordChanged, so that TriggerEvent skips
        /// writing the same text back into the box.
        /// </summary>
        private static readonly DependencyProperty IsUpdatingProperty = DependencyProperty.RegisterAttached("IsUpdating", typeof(bool), typeof(PasswordBoxHelper));
        /// <summary>
        /// This field is static, so only the most recently attached box is tracked.
        /// </summary>
        private static PasswordBox currentPasswordBox;

        /// <summary>
        /// Set on an inner box to the HandyControl box that owns it.
        /// </summary>
        private static readonly DependencyProperty OwnerProperty = DependencyProperty.RegisterAttached("Owner", typeof(PasswordBox), typeof(PasswordBoxHelper));

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetAttach(DependencyObject dp, bool value) => dp.SetValue(AttachProperty, value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GetAttach(DependencyObject dp)
        {
            return (bool)dp.GetValue(AttachProperty);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetPassword(DependencyObject dp)
        {
            return (string)dp.GetValue(PasswordProperty);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetPassword(DependencyObject dp, string value) => dp.SetValue(PasswordProperty, value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool GetIsUpdating(DependencyObject dp)
        {
            return (bool)dp.GetValue(IsUpdatingProperty);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetIsUpdating(DependencyObject dp, bool value) => dp.SetValue(IsUpdatingProperty, value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnPasswordPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            // Handles either a HandyControl box or a plain WPF PasswordBox. For the plain box,
            // TriggerEvent is also where PasswordChanged gets hooked, because
            // OnAttachPropertyChanged ignores that kind of box.
            if (sender is PasswordBox passwordBox)
            {
                TriggerEvent(passwordBox, e);
            }

            if (sender is System.Windows.Controls.PasswordBox box)
            {
                TriggerEvent(box, e);
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void TriggerEvent(System.Windows.Controls.PasswordBox passwordBox, DependencyPropertyChangedEventArgs e)
        {
            if (passwordBox == null)
            {
                return;
            }

            // The handler is detached while Password is written, so the write does not echo back
            // into the attached property. Removing it and then adding it again keeps a single
            // subscription however often this runs.
            passwordBox.PasswordChanged -= PasswordChanged;
            if (!GetIsUpdating(passwordBox))
            {
                passwordBox.Password = (string)e.NewValue;
            }
            passwordBox.PasswordChanged += PasswordChanged;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetSelection(System.Windows.Controls.PasswordBox pBox, int position = -1)
        {
            // Example with the password "abc": position -1 becomes 3, which puts the caret after
            // the last character. Position 10 is clamped to 3. Any other negative value returns
            // without moving the caret.
            switch (position)
            {
                case -1:
                    {
                        position = pBox.Password.Length;
                        break;
                    }
                default:
                    {
                        if (position < 0)
                        {
                            return;
                        }
                        var maxLen = pBox.Password.Length;
                        if (position > maxLen)
                        {
                            position = maxLen;
                        }

                        break;
                    }
            }
            // Select is non-public on PasswordBox, so it is reached by reflection. The length
            // argument 0 places a caret instead of selecting text.
            pBox.GetType().GetMethod("Select", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(pBox, new object[] { position, 0 });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void TriggerEvent(PasswordBox passwordBox, DependencyPropertyChangedEventArgs e)
        {
            if (passwordBox == null)
            {
                return;
            }

            // Creates an inner box when the control has none, so the Owner tag and the handler
            // have a box to attach to.
            if (passwordBox.ActualPasswordBox == null)
            {
                passwordBox.ActualPasswordBox = new System.Windows.Controls.PasswordBox();
            }

            passwordBox.ActualPasswordBox.SetValue(OwnerProperty, passwordBox);
            passwordBox.ActualPasswordBox.PasswordChanged -= PasswordChanged;
            // IsUpdating is read from the HandyControl box itself, because that is the owner
            // PasswordChanged sets the flag on.
            if (!GetIsUpdating(passwordBox))
            {
                passwordBox.Password = (string)e.NewValue;
            }
            passwordBox.ActualPasswordBox.PasswordChanged += PasswordChanged;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnAttachPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (!(sender is PasswordBox passwordBox))
            {
                return;
            }

            currentPasswordBox = passwordBox;

            if (passwordBox.ActualPasswordBox == null)
            {
                passwordBox.ActualPasswordBox = new System.Windows.Controls.PasswordBox();
            }

            passwordBox.ActualPasswordBox.SetValue(OwnerProperty, passwordBox);

            // Unhooks the handler on a change from true to false and hooks it on a change from
            // false to true. WPF raises no change callback when the same value is set again, so
            // repeating true does not add the handler twice.
            if ((bool)e.OldValue)
            {
                passwordBox.ActualPasswordBox.PasswordChanged -= PasswordChanged;
            }

            if ((bool)e.NewValue)
            {
                passwordBox.ActualPasswordBox.PasswordChanged += PasswordChanged;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void PasswordChanged(object sender, RoutedEventArgs e)
        {
            var pBox = sender as System.Windows.Controls.PasswordBox;
            // Inner boxes tagged by this helper carry an Owner. A plain WPF box has none, so the
            // box itself receives the attached Password.
            var owner = (DependencyObject)pBox.GetValue(OwnerProperty) ?? pBox;
            // The flag brackets SetPassword, whose change callback then leaves the box's text
            // alone. It is cleared straight afterwards, so later values from the binding are
            // written into the box again.
            SetIsUpdating(owner, true);
            SetPassword(owner, pBox.Password);
            SetIsUpdating(owner, false);
            // Moves the caret to the end of the text after the copy.
            SetSelection(pBox);
        }
    }
}
