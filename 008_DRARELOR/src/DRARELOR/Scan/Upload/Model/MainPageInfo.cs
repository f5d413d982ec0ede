/*
 * Holds a visibility state and a link string, calling the base OnPropertyChanged only when a set
 * value differs from the stored one; new instances start hidden.
 */
using System.Windows;

namespace DRARELOR.Scan.Upload.Model
{
    public class MainPageInfo : BaseModel
    {
        private Visibility visiable;
        public Visibility Visiable
        {
            get => visiable;
            set
            {
                if (value == visiable)
                    return;
                visiable = value;
                OnPropertyChanged(nameof(Visiable));
            }
        }

        private string linkUrl;

        public string LinkUrl
        {
            get => linkUrl;
            set
            {
                // String == compares contents, so assigning equal text, or null twice, raises no
                // notification.
                if (value == linkUrl)
                    return;
                linkUrl = value;
                OnPropertyChanged(nameof(LinkUrl));
            }
        }

        public MainPageInfo()
        {
            // Assigning through the property fires a change call, because the default field value
            // is Visible.
            Visiable = Visibility.Hidden;
        }
    }
}
