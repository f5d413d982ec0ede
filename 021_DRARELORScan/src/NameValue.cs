/*
 * Holds one entry's name, description and two untyped values, plus a selection flag; only the
 * selection flag raises PropertyChanged, and only when its value actually changes, while the other
 * setters store their value without notifying.
 */
using System.ComponentModel;

/// <summary>
/// 名称-值对
/// </summary>
public class NameValue : INotifyPropertyChanged
{
    public bool IsSelected
    {
        get
        {
            return _IsSelected;
        }
        set
        {
            // Comparing before assigning means setting the same value again fires no event, so
            // bound views are not refreshed needlessly.
            bool changed = _IsSelected != value;
            _IsSelected = value;
            if (changed)
            {
                OnPropertyChanged("IsSelected");
            }
        }
    }
    private bool _IsSelected;
    public string Description
    {
        get { return description; }
        set
        {
            description = value;
        }
    }

    public string Name
    {
        get { return name; }
        set
        {
            name = value;
        }
    }
    public object Value
    {
        set
        {
            this.value = value;
        }
        get
        {
            return this.value;
        }
    }
    public object Value2
    {
        get { return tz; }
        set
        {
            tz = value;
        }
    }
    private string name;
    private string description;
    private object value;
    private object tz;

    public event PropertyChangedEventHandler PropertyChanged;
    protected void OnPropertyChanged(string name)
    {
        // This null check skips raising when no handler is subscribed.
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
    }
}
