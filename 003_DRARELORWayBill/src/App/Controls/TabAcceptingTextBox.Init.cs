namespace App.Controls;

internal partial class TabAcceptingTextBox
{
    /// <summary>Construction hook: the text box needs no further set-up.</summary>
    private static void InitializeTextBox(TabAcceptingTextBox textBox)
    {
    }
}
