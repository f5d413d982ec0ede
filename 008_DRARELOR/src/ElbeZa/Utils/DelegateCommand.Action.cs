using System;

namespace ElbeZa.Utils;

/// <summary>
/// The constructor for a command that takes no parameter (the Disabled command's).
/// </summary>
public partial class DelegateCommand
{
    public DelegateCommand(Action execute)
        : this(_ => execute())
    {
    }
}
