/*
 * Abstract base exposing a PropertyChanged event for property change notification.
 */
using System.ComponentModel;

namespace CalroVex.PrismUtility
{
    public abstract class NotificationObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
