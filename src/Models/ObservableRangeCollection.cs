namespace DraveRa.Core.Models
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;

    public class ObservableRangeCollection<T> : ObservableCollection<T>
    {
        #region Constructors
        public ObservableRangeCollection()
        {
        }

        public ObservableRangeCollection(IEnumerable<T> collection) : base(collection)
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Adds the specified collection of items to the end of the ObservableCollection(Of T) and optionaly notify using specified notification mode of the changed collection.
        /// </summary>
        /// <param name="collection">The items to add</param>
        /// <param name="notificationMode">One time notification mode can be 0) Add - Notify using NotifyCollectionChanged 1) Reset - Notify using NotifyCollectionChanged NotifyCollectionChangedAction.Reset</param>
        /// <exception cref="ArgumentNullException">Throws when collection object is null</exception>
        /// <seealso cref="NotifyCollectionChangedAction"/>
        public void AddRange(IEnumerable<T> collection, NotifyCollectionChangedAction notificationMode = NotifyCollectionChangedAction.Add)
        {
            if (collection == null)
            {
                throw new ArgumentNullException("collection");
            }

            if (!collection.Any())
            {
                return;
            }

            CheckReentrancy();

            if (notificationMode == NotifyCollectionChangedAction.Reset)
            {
                foreach (T i in collection)
                {
                    Items.Add(i);
                }

                OnPropertyChanged(new PropertyChangedEventArgs("Count"));
                OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));

                return;
            }

            var startIndex = Count;
            var itemsAsList = (collection as List<T>) ?? new List<T>(collection);

            foreach (var i in itemsAsList)
            {
                Items.Add(i);
            }

            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, itemsAsList, startIndex));
        }

        public void AddNewRange(IEnumerable<T> collection, NotifyCollectionChangedAction notificationMode = NotifyCollectionChangedAction.Add, bool doReverse = true)
        {
            var newItems = collection.Except(Items);

            AddRange(doReverse ? newItems.Reverse() : newItems, notificationMode);
        }

        /// <summary>
        /// Removes the first occurence of each item in the specified collection from ObseravableCollection(Of T) and notifies using NotifyCollectionChangedAction.Reset.
        /// </summary>
        /// <param name="collection">The items to remove</param>
        /// <exception cref="ArgumentNullException">Throws when collection object is null</exception>
        /// <seealso cref="NotifyCollectionChangedEventArgs"/>
        public void RemoveRange(IEnumerable<T> collection)
        {
            if (collection == null)
            {
                throw new ArgumentNullException("collection");
            }

            // Remove
            foreach (T item in collection)
            {
                Items.Remove(item);
            }

            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <summary>
        /// Clears the current collection and replaces it with the specified item.
        /// </summary>
        public void Replace(T item)
        {
            ReplaceRange(new T[] { item });
        }

        /// <summary>
        /// Clears the current collection and replaces it with the specified collection, using NotifyCollectionChangedAction.Reset.
        /// </summary>
        public void ReplaceRange(IEnumerable<T> collection)
        {
            if (collection == null)
            {
                throw new ArgumentNullException("collection");
            }

            Items.Clear();

            if (!collection.Any())
            {
                OnPropertyChanged(new PropertyChangedEventArgs("Count"));
                OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
            else
            {
                AddRange(collection, NotifyCollectionChangedAction.Reset);
            }
        }
        #endregion
    }
}
