/*
 * Supplies change notification for models. SetProperty compares the stored value with the new one,
 * writes it, runs an optional callback and then raises PropertyChanged under the caller's property
 * name. OnPropertyChanged is public, so other code, such as the listeners, can raise the event for
 * names that are not properties of the instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DraveRa.Core.Models
{
    /// <summary>
    /// The abstract base model class. Implements base functionality to monitor properties and execution methods.
    /// </summary>
    /// <seealso cref="System.ComponentModel.INotifyPropertyChanged" />
    public abstract class BaseModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Occurs when a property has changed value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies this instance that the given property has changed value.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed value.</param>
        public void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Raising the event does nothing when there are no subscribers; without an argument,
            // the name is the calling member's name, supplied by CallerMemberName.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Sets the property reference of the given generic type with the given value. The value is checked to determine
        /// if it has changed from the current reference; the property changed event is then called with the given
        /// property name. If given an on-changed <see cref="Action" />, then the action is called prior to the
        /// property changed event when the storage value is changed.
        /// </summary>
        /// <typeparam name="T">The type of the property reference to be set and returned.</typeparam>
        /// <param name="storage">The property reference to be set and returned.</param>
        /// <param name="value">The value to be checked for change, assigned, and returned.</param>
        /// <param name="propertyName">The name of the property to be assigned.</param>
        /// <param name="onChanged">
        /// The on-changed <see cref="Action" /> taking a generic value parameter to be called right before the property
        /// changed event when the given value has changed from the property storage reference.
        /// </param>
        protected void SetProperty<T>(ref T storage, T value,
            [CallerMemberName] string propertyName = null, Action<object> onChanged = null)
        {
            // Uses the type's default equality, so assigning an equal value (the same string
            // contents, or 5 over 5) returns early with no callback and no event.
            if (EqualityComparer<T>.Default.Equals(storage, value))
            {
                return;
            }

            // The field is written before the callback and the event, so both read the new value
            // through the property getter.
            storage = value;
            // The callback receives the new value.
            onChanged?.Invoke(value);
            OnPropertyChanged(propertyName);
        }
    }
}
