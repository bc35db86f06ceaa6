/*
 * Abstract serializable base for objects that notify listeners of property changes; subclasses
 * call OnPropertyChanged with the changed property's name.
 */
using System;
using System.ComponentModel;

namespace Welvatro.Data
{
    [Serializable]

    public abstract class INotifyPropertyChangedWelvatro : INotifyPropertyChanged
    {

        /// <summary>
        /// Keeps subscribers out of serialized data, so their handlers need not be serializable.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the event is null.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }
}
