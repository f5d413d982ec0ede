/*
 * Text box taking a bare Tab keystroke as input instead of moving focus.
 */
using System.Windows.Forms;

namespace App.Controls;

internal partial class TabAcceptingTextBox : TextBox
{
    protected override bool IsInputKey(Keys keyData)
    {
        // Shift+Tab includes a modifier flag, so it reaches base handling.
        return keyData switch
        {
            Keys.Tab => true, 
            _ => base.IsInputKey(keyData), 
        };
    }

    public TabAcceptingTextBox()
    {
        InitializeTextBox(this);
    }
}
