/*
 * Relays change notifications from an object graph through one listener. It subscribes to the
 * watched instance and, for every public instance property whose declared type implements
 * INotifyPropertyChanged, keeps a nested listener in a dictionary keyed by property name: a
 * CollectionListener for collections, otherwise another ChildListener. Changes from the instance
 * and from any nested listener are raised again on this listener under a dotted path prefixed by
 * propertyName. When a tracked property is reassigned, its old nested listener is disposed and a
 * new one is built for the new value; Unsubscribe detaches from the instance and disposes every
 * nested listener.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace DraveRa.Core.Models
{
    /// <summary>
    /// The child listener object class. Sets up subscriptions and monitoring of any element going through the current
    /// instance.
    /// </summary>
    /// <seealso cref="DraveRa.Core.Models.BaseListener" />
    internal class ChildListener : BaseListener
    {
        /// <summary>
        /// The instance.
        /// </summary>
        private readonly INotifyPropertyChanged instance;

        /// <summary>
        /// The listeners.
        /// </summary>
        private readonly Dictionary<string, BaseListener> listeners = new Dictionary<string, BaseListener>();

        /// <summary>
        /// The type.
        /// </summary>
        private readonly Type type;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChildListener" /> class.
        /// </summary>
        /// <param name="instance">The instance.</param>
        /// <exception cref="ArgumentNullException">The given instance was null.</exception>
        public ChildListener(INotifyPropertyChanged instance)
        {
            // A null instance is rejected before any subscription, so instance and type are always
            // set afterward.
            this.instance = instance ?? throw new ArgumentNullException(nameof(instance));
            // Property discovery uses the runtime type, so properties declared only on a subclass
            // are tracked as well.
            type = instance.GetType();
            // Subscribing inside the constructor builds nested listeners for the current property
            // values right away.
            Subscribe();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChildListener" /> class.
        /// </summary>
        /// <param name="instance">The instance.</param>
        /// <param name="propertyName">The name of the property the instance is attached to the root object as.</param>
        public ChildListener(INotifyPropertyChanged instance, string propertyName) : this(instance)
        {
            // Runs after the chained constructor has already subscribed; propertyName is read only
            // when a change is raised, so setting it here still prefixes every event.
            this.propertyName = propertyName;
        }

        /// <summary>
        /// Unsubscribes this instance from its property changed event and all children.
        /// </summary>
        protected override void Unsubscribe()
        {
            // Detaching from the instance's event stops further relays and drops the instance's
            // reference to this listener.
            instance.PropertyChanged -= OnPropertyChanged;

            // An entry is null when its property value was null, and the check skips it.
            foreach (var key in listeners.Keys)
            {
                if (listeners.TryGetValue(key, out var listener) && listener != null)
                {
                    listener.Dispose();
                }
            }

            listeners.Clear();
        }

        /// <summary>
        /// Called when the current instance property has changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs" /> instance containing data about the event.</param>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The nested listener is rebuilt before the change is relayed, so the new value is
            // already watched when handlers run.
            ResetChildListener(e.PropertyName);
            RaisePropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Determines whether [on child property changed] [the specified sender].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs" /> instance containing data about the event.</param>
        private void OnChildPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A nested listener already prefixes names with its own property name, so this adds
            // the outer prefix: Address.City from a nested listener, passed through a listener
            // attached as Supplier, becomes Supplier.Address.City.
            RaisePropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Raises the property changed event with the given name as <em>]current-property-name].[child-property-name]</em>.
        /// </summary>
        /// <param name="name">The name.</param>
        private void RaisePropertyChanged(string name)
        {
            // With propertyName Address and name City the result is Address.City; when
            // propertyName is null, no dot is added and only City is raised.
            OnPropertyChanged(string.Format("{0}{1}{2}",
                propertyName, propertyName != null ? "." : null, name));
        }

        /// <summary>
        ///     Gets the <see cref="PropertyInfo" /> in the <see cref="type" /> for the given property name; if found, then
        ///     sets up the child listener for this method.
        /// </summary>
        /// <param name="name">The property name.</param>
        /// <exception cref="InvalidOperationException">
        ///     Unable to get 'name' property information from Type
        ///     '" + type.Name + "'
        /// </exception>
        private void ResetChildListener(string name)
        {
            // Only properties registered in Subscribe are in the dictionary, so changes to any
            // other property end here.
            if (name == null || !listeners.ContainsKey(name))
            {
                return;
            }

            // The old nested listener is detached and disposed first, so events from the replaced
            // value no longer reach this listener.
            if (listeners.TryGetValue(name, out var listener) && listener != null)
            {
                listener.PropertyChanged -= OnChildPropertyChanged;
                listener.Dispose();
                listeners[name] = null;
            }

            var property = type.GetProperty(name);
            if (property == null)
            {
                throw new InvalidOperationException($"Unable to get 'name' property information from Type '{type.Name}'");
            }

            var value = property.GetValue(instance, null);
            if (value != null)
            {
                // Collections are checked first, so a value that implements both interfaces gets a
                // CollectionListener.
                if (value is INotifyCollectionChanged collection)
                {
                    listeners[name] = new CollectionListener(collection, name);
                }
                else
                {
                    if (value is INotifyPropertyChanged notify)
                    {
                        listeners[name] = new ChildListener(notify, name);
                    }
                }

                if (listeners[name] != null)
                {
                    // Events from the new nested listener are routed to OnChildPropertyChanged,
                    // which adds this listener's prefix.
                    listeners[name].PropertyChanged += OnChildPropertyChanged;
                }
            }
        }

        /// <summary>
        /// Subscribes this instance to listen for property changed notification and sets up all child methods.
        /// </summary>
        private void Subscribe()
        {
            var notifyType = typeof(INotifyPropertyChanged);
            instance.PropertyChanged += OnPropertyChanged;

            // Only public instance properties whose declared type is assignable to
            // INotifyPropertyChanged are tracked; a property declared as object is skipped even
            // when its value raises notifications.
            foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(property =>
                notifyType.IsAssignableFrom(property.PropertyType)))
            {
                // The null placeholder is what lets the ContainsKey check in ResetChildListener
                // pass for this name.
                listeners.Add(property.Name, null);
                ResetChildListener(property.Name);
            }
        }
    }
}
