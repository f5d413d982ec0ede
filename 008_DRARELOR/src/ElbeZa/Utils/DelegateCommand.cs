/*
 * Implements ICommand around an execute delegate and an optional predicate, plus a nullable
 * IsEnabled that overrides the predicate whenever it holds a value. CanExecuteChanged subscribers
 * are kept only as WeakReferences to the delegates themselves, so a handler lives on only while
 * something else references that delegate instance. Dead entries are dropped when a handler is
 * removed and when the event is raised. Raising happens at once through RaiseCanExecuteChanged or
 * IsEnabled. RaiseCanExecuteChangedAsync instead queues it once on the application dispatcher, and
 * a pending flag merges repeated requests until OnCanExecuteChanged runs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace ElbeZa.Utils;

#region DelegateCommand

/// <summary>
/// Delegate Command
/// </summary>
public partial class DelegateCommand : ICommand
{
    /// <summary>
    /// Disabled Command
    /// </summary>
    public static readonly DelegateCommand Disabled = new DelegateCommand(() => { }) { IsEnabled = false };

    /// <summary>
    /// Initialize a new instance of DelegateCommand class
    /// </summary>
    /// <param name="execute">Execute delegate</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DelegateCommand(Action<object> execute)
        : this(execute, null)
    {
    }

    /// <summary>
    /// Initialize a new instance of DelegateCommand class
    /// </summary>
    /// <param name="execute">Execute delegate</param>
    /// <param name="canExecute">CanExecute delegate</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DelegateCommand(Action<object> execute, Func<object, bool> canExecute)
    {
        // Only execute is required; a null canExecute is treated by CanExecute as always
        // executable.
        if (execute == null)
        {
            throw new ArgumentNullException(nameof(execute));
        }

        this.execute = execute;
        this.canExecute = canExecute;
    }

    #region ICommand Members

    /// <summary>
    /// Occurs when changes occur that affect whether the command should execute.
    /// </summary>
    public event EventHandler CanExecuteChanged
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        add
        {
            // The list is created lazily, and PurgeWeakHandlers sets it back to null once it is
            // empty, so a later add must create it again.
            if (weakHandlers == null)
            {
                weakHandlers = new List<WeakReference>(new[] { new WeakReference(value) });
            }
            else
            {
                weakHandlers.Add(new WeakReference(value));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        remove
        {
            if (weakHandlers != null)
            {
                // Walking backwards keeps indices valid while removing. Collected entries are
                // dropped along the way, and every entry equal to value is removed, so a handler
                // added twice disappears entirely.
                for (var i = weakHandlers.Count - 1; i >= 0; --i)
                {
                    var reference = weakHandlers[i];
                    var handler = reference.Target as EventHandler;
                    if (handler == null || handler == value)
                    {
                        weakHandlers.RemoveAt(i);
                    }
                }
            }
        }
    }

    #endregion

    /// <summary>
    /// Raises the CanExecuteChanged event.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [DebuggerStepThrough]
    public void RaiseCanExecuteChanged()
    {
        OnCanExecuteChanged();
    }

    /// <summary>
    /// Raises the CanExecuteChanged event (Async).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [DebuggerStepThrough]
    public void RaiseCanExecuteChangedAsync()
    {
        // Queues only when no raise is pending and the caller runs on the application's
        // dispatcher; calls from other threads raise nothing. For example, three calls before the
        // queued item runs produce one raise.
        if (raiseCanExecuteChangedPending == false && Dispatcher.CurrentDispatcher == Application.Current.Dispatcher)
        {
            // At Loaded priority the raise runs after pending data binding and render work on that
            // dispatcher.
            Dispatcher.CurrentDispatcher.BeginInvoke(new Action(OnCanExecuteChanged), DispatcherPriority.Loaded);
            raiseCanExecuteChangedPending = true;
        }
    }

    /// <summary>
    /// Raises the CanExecuteChanged event.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [DebuggerStepThrough]
    protected virtual void OnCanExecuteChanged()
    {
        // Cleared before the handlers run, so a RaiseCanExecuteChangedAsync call made from a
        // handler can queue a new raise.
        raiseCanExecuteChangedPending = false;

        PurgeWeakHandlers();
        if (weakHandlers == null)
        {
            return;
        }

        // Handlers run from a snapshot, so subscribing or unsubscribing during the raise does not
        // disturb the loop; a delegate collected after the purge is skipped below.
        var array = weakHandlers.ToArray();
        foreach (var item in array)
        {
            if (!(item.Target is EventHandler handler))
            {
                continue;
            }

            handler(this, EventArgs.Empty);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [DebuggerStepThrough]
    private void PurgeWeakHandlers()
    {
        if (weakHandlers == null)
        {
            return;
        }

        // IsAlive turns false once the delegate has been collected; an emptied list becomes null,
        // which the add accessor and OnCanExecuteChanged both test for.
        for (var i = weakHandlers.Count - 1; i >= 0; --i)
        {
            if (!weakHandlers[i].IsAlive)
            {
                weakHandlers.RemoveAt(i);
            }
        }

        if (weakHandlers.Count == 0)
        {
            weakHandlers = null;
        }
    }

    #region ICommand Members

    [MethodImpl(MethodImplOptions.NoInlining)]
    [DebuggerStepThrough]
    public bool CanExecute(object parameter)
    {
        // The ?? binds looser than ||, so any value in isEnabled wins and the predicate decides
        // only when it is null. For example, IsEnabled = false returns false even if canExecute
        // would return true.
        return isEnabled ?? canExecute == null || canExecute.Invoke(parameter);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [DebuggerStepThrough]
    public bool CanExecute()
    {
        return CanExecute(null);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [DebuggerStepThrough]
    public void Execute(object parameter)
    {
        // Calling Execute while CanExecute is false throws; TryExecute is the form that returns
        // false instead.
        if (!CanExecute(parameter))
        {
            throw new InvalidOperationException("Unable To Execute Command");
        }

        execute(parameter);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [DebuggerStepThrough]
    public void Execute()
    {
        Execute(null);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool TryExecute(object parameter)
    {
        if (!CanExecute(parameter))
        {
            return false;
        }

        // Execute checks CanExecute again, so the predicate runs twice for each successful
        // TryExecute.
        Execute(parameter);
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [DebuggerStepThrough]
    public bool TryExecute()
    {
        return TryExecute(null);
    }

    #endregion

    /// <summary>
    /// Is Command Enabled
    /// Used for Disabled command
    /// </summary>
    public bool? IsEnabled
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [DebuggerStepThrough]
        get
        {
            return isEnabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [DebuggerStepThrough]
        set
        {
            // Only a real change raises CanExecuteChanged, and it does so synchronously; setting
            // null hands the decision back to the canExecute delegate.
            if (isEnabled != value)
            {
                isEnabled = value;
                RaiseCanExecuteChanged();
            }
        }
    }

    #region Privates

    /// <summary>
    /// Execute Delegate
    /// </summary>
    private readonly Action<object> execute;

    /// <summary>
    /// CanExecute Delegate
    /// </summary>
    private readonly Func<object, bool> canExecute;

    /// <summary>
    /// Weak Event Handler Collection
    /// </summary>
    private List<WeakReference> weakHandlers;

    /// <summary>
    /// IsEnabled Nullable State
    /// Used for Disabled Command
    /// </summary>
    private bool? isEnabled;

    /// <summary>
    /// RaiseCanExecuteChanged Async Pending
    /// </summary>
    private bool raiseCanExecuteChangedPending;

    #endregion
}

#endregion
