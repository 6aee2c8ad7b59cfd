/*
 * Chooses the listener kind for a value. A value that implements INotifyCollectionChanged gets a
 * CollectionListener, any other INotifyPropertyChanged object gets a ChildListener, and anything
 * else gets null. The one-argument overload creates a root listener with no property name, so the
 * names it raises carry no prefix.
 */
using System.Collections.Specialized;
using System.ComponentModel;

namespace DraveRa.Core.Models
{
    /// <summary>
    ///     The listener factory static calls to handle instantiation of <see cref="BaseListener" /> objects given an
    ///     object instance.
    /// </summary>
    public static class ListenerFactory
    {
        /// <summary>
        ///     Creates a new <see cref="BaseListener" /> instance from the given <see cref="INotifyPropertyChanged" />
        ///     implemented instance.
        /// </summary>
        /// <param name="value">The <see cref="INotifyPropertyChanged" /> implemented instance.</param>
        /// <returns>
        ///     A <see cref="BaseListener" /> object instance; otherwise, null if the given value was not compatible.
        /// </returns>
        public static BaseListener Create(INotifyPropertyChanged value)
        {
            // With a null property name, a ChildListener raises bare names such as City instead of
            // Address.City.
            return Create(value, null);
        }

        /// <summary>
        ///     Creates a new <see cref="BaseListener" /> instance from the given object and its assigned property name; when a
        ///     given, is given.
        /// </summary>
        /// <param name="value">The object value.</param>
        /// <param name="propertyName">Name of the property as in the parent object.</param>
        /// <returns>
        ///     A <see cref="BaseListener" /> object instance; otherwise, null if the given value was not compatible.
        /// </returns>
        public static BaseListener Create(object value, string propertyName)
        {
            // Checked before INotifyPropertyChanged, so a value that implements both, such as an
            // ObservableCollection, is treated as a collection.
            if (value is INotifyCollectionChanged collection)
            {
                return new CollectionListener(collection, propertyName);
            }

            if (value is INotifyPropertyChanged notify)
            {
                return new ChildListener(notify, propertyName);
            }

            // Plain objects and null both give null, so callers must check the result before
            // subscribing to it or disposing it.
            return null;
        }
    }
}
