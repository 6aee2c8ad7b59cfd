/*
 * An observable collection tagged with a Key object that identifies its group.
 */
namespace DraveRa.Core.Models
{
    using System.Collections.Generic;

    public class GroupedCollection<TKey, TItem> : ObservableRangeCollection<TItem> where TKey : class where TItem : class
    {
        #region Constructors
        public GroupedCollection(TKey key, IEnumerable<TItem> items)
        {
            Key = key;

            if (items != null)
            {
                foreach (TItem item in items)
                {
                    // Adding to Items directly raises no change notifications. A null items
                    // sequence leaves the group empty.
                    Items.Add(item);
                }
            }
        }
        #endregion

        #region Properties
        public TKey Key { get; private set; }
        #endregion
    }
}
