/*
 * Holds the upload window's state as properties that raise change notifications, so WPF bindings
 * can follow them. BaseModel supplies the PropertyChanged event, and each MainModel setter stores
 * its value and then notifies by property name. Four settings (FileName, TimeTickRetry,
 * ExpiredDate, MaxUploadDate) also pass their new value to an Action field that the owner assigns.
 * They do this only once IsInitaled is true, so values loaded before then are stored and shown
 * without running those callbacks. The other properties only store and notify, with no range
 * checks.
 */
using System;
using System.ComponentModel;
using System.Windows;
using DRARELOR.Scan.ClientData.Common;

namespace DRARELOR.Scan.Upload.Model
{
    public class BaseModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name. The null check covers the case where nothing
        /// has subscribed yet, because the event field is null until then.
        /// </summary>
        public void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }

    public class MainModel : BaseModel
    {
        /// <summary>
        /// ActionType starts as ActionConstantStart, and ActionConstantStop is the other value
        /// defined here for it.
        /// </summary>
        public static string ActionConstantStart = "取派UP系统";
        public static string ActionConstantStop = "停止";
        /// <summary>
        /// These are the two texts that IsLoadingPicture holds. They spell WPF Visibility member
        /// names, and the field starts as HideLoadPictureType.
        /// </summary>
        public static string ShowLoadPictureType = "Visible";
        public static string HideLoadPictureType = "Hidden";

        private bool timeTickRetry = true;
        private string fileName;
        private int expiredDate;
        private string isLoadingPicture = HideLoadPictureType;
        private int failedCount = 0;
        private int successfulCount = 0;
        private int totalCount = 0;
        private int uploaded = 0;
        private int alreadyUploadCount = 0;
        private bool autoRetry = false;
        private string tips;
        private int maxUploadDate;
        /// <summary>
        /// The window state starts as minimized until something sets WinState.
        /// </summary>
        private WindowState winState = WindowState.Minimized;
        private string actionType = ActionConstantStart;
        /// <summary>
        /// Each callback is called from its matching setter with the new value, but only after
        /// IsInitaled has been set to true.
        /// </summary>
        public Action<string> ResetPathAction;
        public Action<bool> TimeTickRetryAction;
        public Action<int> ExpiredDateAction;
        public Action<int> MaxUploadDateAction;

        /// <summary>
        /// Gates the four callbacks: while this is false, setters only store and notify, so initial
        /// values can be loaded without triggering them.
        /// </summary>
        public bool IsInitaled { get; set; }

        public int Uploaded
        {
            get => uploaded;
            set
            {
                // An equal value returns early, so assigning the same number again raises no
                // notification.
                if (value == uploaded)
                {
                    return;
                }

                uploaded = value;
                OnPropertyChanged(nameof(Uploaded));
            }
        }
        public string ActionType
        {
            get => actionType;
            set
            {
                if (value == actionType)
                {
                    return;
                }

                actionType = value;
                OnPropertyChanged(nameof(ActionType));
            }
        }
        public string Tips
        {
            get => tips;
            set
            {
                if (value == tips)
                {
                    return;
                }

                tips = value;
                OnPropertyChanged(nameof(Tips));
            }
        }
        public string FileName
        {
            get => fileName;
            set
            {
                if (fileName == value)
                {
                    return;
                }

                fileName = value;
                // The callback runs before the notification, so its handler already sees the new
                // fileName. With IsInitaled false or no callback assigned, only the notification
                // is raised.
                if (ResetPathAction != null && IsInitaled)
                {
                    ResetPathAction(fileName);
                }

                OnPropertyChanged(nameof(FileName));
            }
        }
        public int FailedCount
        {
            get => failedCount;
            // There is no equality check here, so assigning the same count still raises
            // PropertyChanged, unlike Uploaded or Tips.
            set
            {
                failedCount = value;
                OnPropertyChanged(nameof(FailedCount));
            }
        }
        public int SuccessfulCount
        {
            get => successfulCount;
            set
            {
                successfulCount = value;
                OnPropertyChanged(nameof(SuccessfulCount));
            }
        }
        public int TotalCount
        {
            get => totalCount;
            set
            {
                totalCount = value;
                OnPropertyChanged(nameof(TotalCount));
            }
        }
        public bool AutoRetry
        {
            get => autoRetry;
            set
            {
                autoRetry = value;
                OnPropertyChanged(nameof(AutoRetry));
            }
        }
        public bool TimeTickRetry
        {
            get => timeTickRetry;
            set
            {
                // Example: the field starts true, so setting true again returns here without
                // calling TimeTickRetryAction or notifying. Setting false stores it, passes false
                // to the callback when initialised, and then notifies.
                if (timeTickRetry == value)
                {
                    return;
                }

                timeTickRetry = value;
                if (TimeTickRetryAction.IsNotNull() && IsInitaled)
                {
                    TimeTickRetryAction(timeTickRetry);
                }
                OnPropertyChanged(nameof(TimeTickRetry));
            }
        }

        public int AlreadyUploadCount
        {
            get => alreadyUploadCount;
            set
            {
                alreadyUploadCount = value;
                OnPropertyChanged(nameof(AlreadyUploadCount));
            }
        }

        public string IsLoadingPicture
        {
            get => isLoadingPicture;
            set
            {
                isLoadingPicture = value;
                OnPropertyChanged(nameof(IsLoadingPicture));
            }
        }
        public int ExpiredDate
        {
            get => expiredDate;
            set
            {
                if (expiredDate == value)
                {
                    return;
                }

                expiredDate = value;
                // Same order as TimeTickRetry: store the value, hand it to the callback if one is
                // assigned and the model is initialised, then notify.
                if (ExpiredDateAction.IsNotNull() && IsInitaled)
                {
                    ExpiredDateAction(expiredDate);
                }

                OnPropertyChanged(nameof(ExpiredDate));
            }
        }

        public int MaxUploadDate
        {
            get => maxUploadDate;
            set
            {
                if (maxUploadDate == value)
                {
                    return;
                }

                maxUploadDate = value;
                if (MaxUploadDateAction.IsNotNull() && IsInitaled)
                {
                    MaxUploadDateAction(maxUploadDate);
                }

                OnPropertyChanged(nameof(MaxUploadDate));
            }
        }

        public WindowState WinState
        {
            get => winState;
            set
            {
                winState = value;
                OnPropertyChanged(nameof(WinState));
            }
        }
    }
}
