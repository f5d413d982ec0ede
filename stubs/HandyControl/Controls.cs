// Stand-in for HandyControl's WPF controls (the package is not served here), written from 008's calls:
// the themed Window, Badge and PasswordBox as plain WPF controls, and MessageBox over WPF's own.
using System.Windows;

[assembly: System.Windows.Markup.XmlnsDefinition("https://handyorg.github.io/handycontrol", "HandyControl.Controls")]

namespace HandyControl.Controls
{
    /// <summary>A WPF window (the themed window of the library).</summary>
    public class Window : System.Windows.Window
    {
    }

    /// <summary>A content control that shows a count beside its content.</summary>
    public class Badge : System.Windows.Controls.ContentControl
    {
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(int), typeof(Badge), new PropertyMetadata(0));

        public int Value
        {
            get => (int)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }
    }

    /// <summary>A password box wrapping a WPF PasswordBox, whose text it reads and writes.</summary>
    public class PasswordBox : System.Windows.Controls.ContentControl
    {
        private System.Windows.Controls.PasswordBox actualPasswordBox;

        public PasswordBox()
        {
            ActualPasswordBox = new System.Windows.Controls.PasswordBox();
        }

        public System.Windows.Controls.PasswordBox ActualPasswordBox
        {
            get => actualPasswordBox;
            set { actualPasswordBox = value; Content = value; }
        }

        public string Password
        {
            get => ActualPasswordBox?.Password;
            set { if (ActualPasswordBox != null) ActualPasswordBox.Password = value; }
        }
    }

    /// <summary>Message boxes, shown by WPF's own MessageBox.</summary>
    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText) => System.Windows.MessageBox.Show(messageBoxText);

        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon) =>
            System.Windows.MessageBox.Show(messageBoxText, caption, button, icon);
    }
}
