/*
 * Relays change notifications from a collection and from its items through one listener. It
 * subscribes to the collection's CollectionChanged and keeps an item listener, made by
 * ListenerFactory.Create, for every item that notifies changes; items are matched by reference,
 * since an item's own equality may follow its mutable state. On every collection change the item
 * listeners are brought in step with the items (a Reset rebuilds them from the current contents)
 * and PropertyChanged is raised with propertyName. A change inside an item is raised under a
 * dotted path prefixed by propertyName. Unsubscribe detaches from the collection and disposes
 * every item listener.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;

namespace DraveRa.Core.Models
{
    /// <summary>
    /// The collection listener object class. Sets up subscriptions and monitoring of a collection and of every item
    /// going through it.
    /// </summary>
    /// <seealso cref="DraveRa.Core.Models.BaseListener" />
    internal class CollectionListener : BaseListener
    {
        /// <summary>
        /// The collection.
        /// </summary>
        private readonly INotifyCollectionChanged collection;

        /// <summary>
        /// The item listeners, keyed by item reference.
        /// </summary>
        private readonly Dictionary<object, BaseListener> listeners = new Dictionary<object, BaseListener>(ReferenceEqualityComparer.Instance);

        /// <summary>
        /// Initializes a new instance of the <see cref="CollectionListener" /> class.
        /// </summary>
        /// <param name="collection">The collection.</param>
        /// <param name="propertyName">The name of the property the collection is attached to the root object as.</param>
        /// <exception cref="ArgumentNullException">The given collection was null.</exception>
        public CollectionListener(INotifyCollectionChanged collection, string propertyName)
        {
            this.collection = collection ?? throw new ArgumentNullException(nameof(collection));
            this.propertyName = propertyName;
            collection.CollectionChanged += OnCollectionChanged;
            AddListeners(collection as IEnumerable);
        }

        /// <summary>
        /// Unsubscribes this instance from its collection changed event and all items.
        /// </summary>
        protected override void Unsubscribe()
        {
            collection.CollectionChanged -= OnCollectionChanged;
            ClearListeners();
        }

        /// <summary>
        /// Called when the collection has changed; keeps the item listeners in step and relays the change.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="NotifyCollectionChangedEventArgs" /> instance containing data about the event.</param>
        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // A Reset carries no items, so the listeners are rebuilt from the current contents.
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                ClearListeners();
                AddListeners(collection as IEnumerable);
            }
            else
            {
                RemoveListeners(e.OldItems);
                AddListeners(e.NewItems);
            }

            OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Called when a property of an item has changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs" /> instance containing data about the event.</param>
        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Same format as ChildListener: List.Entry, or only Entry when propertyName is null.
            OnPropertyChanged(string.Format("{0}{1}{2}",
                propertyName, propertyName != null ? "." : null, e.PropertyName));
        }

        /// <summary>
        /// Adds a listener for every given item that notifies changes and has none yet.
        /// </summary>
        /// <param name="items">The items.</param>
        private void AddListeners(IEnumerable items)
        {
            if (items == null)
            {
                return;
            }

            foreach (var item in items)
            {
                if (item == null || listeners.ContainsKey(item))
                {
                    continue;
                }

                var listener = ListenerFactory.Create(item, null);
                if (listener != null)
                {
                    listener.PropertyChanged += OnItemPropertyChanged;
                    listeners.Add(item, listener);
                }
            }
        }

        /// <summary>
        /// Detaches and disposes the listeners of the given items.
        /// </summary>
        /// <param name="items">The items.</param>
        private void RemoveListeners(IEnumerable items)
        {
            if (items == null)
            {
                return;
            }

            foreach (var item in items)
            {
                if (item != null && listeners.Remove(item, out var listener))
                {
                    listener.PropertyChanged -= OnItemPropertyChanged;
                    listener.Dispose();
                }
            }
        }

        /// <summary>
        /// Detaches and disposes every item listener.
        /// </summary>
        private void ClearListeners()
        {
            foreach (var listener in listeners.Values)
            {
                listener.PropertyChanged -= OnItemPropertyChanged;
                listener.Dispose();
            }

            listeners.Clear();
        }
    }
}
