// Stand-in for Ookii.Dialogs.Wpf's folder dialog (the package is not served here), written from 008's calls:
// the folder is chosen in the Windows Forms folder dialog.
namespace Ookii.Dialogs.Wpf
{
    public class VistaFolderBrowserDialog
    {
        public string SelectedPath { get; set; }

        public string Description { get; set; }

        /// <summary>Shows the dialog; true when a folder was chosen (then in <see cref="SelectedPath"/>).</summary>
        public bool? ShowDialog()
        {
            using (var dialog = new System.Windows.Forms.FolderBrowserDialog { SelectedPath = SelectedPath, Description = Description })
            {
                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return false;
                }
                SelectedPath = dialog.SelectedPath;
                return true;
            }
        }
    }
}
