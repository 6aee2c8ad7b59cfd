/*
 * Checks change notification, how listeners relay it, and the range operations of the observable
 * collections. ValidatableObject raises HasChanged and Entry when its value changes. A listener
 * from ListenerFactory.Create passes these on with dotted names through a list, rebuilds its item
 * listeners on Reset, and stops once an item is removed or the listener is disposed. Last come the
 * report parameter types, whose equality rests on Name alone.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using DraveRa.Core.Models;
using DraveRa.Core.Models.Validations;
using Xunit;

namespace DraveRa.Core.Tests
{
    public class ModelTests
    {
        [Fact]
        public void ChangeNotification_SetProperty()
        {
            var events = new List<string>();
            var field = new ValidatableObject<string>();
            field.Prepare("a", "Name", onChangedEntry: value => events.Add("callback:" + value));
            field.PropertyChanged += (sender, e) => events.Add(e.PropertyName);
            // Clearing here means only what the setter calls raise is counted.
            events.Clear();

            // Setting the value the field already has raises nothing and skips the callback.
            field.Entry = "a";
            Assert.Empty(events);

            field.Entry = "b";
            // A new value raises HasChanged first, then runs the callback, then raises Entry.
            Assert.Equal(new[] { "HasChanged", "callback:b", "Entry" }, events);
        }

        [Fact]
        public void ChangeRelay_ThroughObjectGraph()
        {
            var names = new List<string>();
            var field = new ValidatableList<string, ValidatableObject<string>>();
            var item = new ValidatableObject<string>();
            var listener = ListenerFactory.Create(field);
            listener.PropertyChanged += (sender, e) => names.Add(e.PropertyName);

            field.List.Add(item);
            // Adding an item raises the list's own IsListPopulated, then the collection change
            // relayed under the name List.
            Assert.Equal(new[] { "IsListPopulated", "List" }, names);

            names.Clear();
            item.Entry = "x";
            // The item's own changes come through with the list's name and a dot in front of them.
            Assert.Equal(new[] { "List.HasChanged", "List.Entry" }, names);

            // A null name (every property changed) is relayed as an empty one.
            names.Clear();
            field.OnPropertyChanged(null);
            Assert.Equal(new[] { string.Empty }, names);

            // Removing the item drops its listener, and disposing the root listener detaches
            // everything, so neither later change is relayed.
            field.List.Remove(item);
            names.Clear();
            item.Entry = "y";
            Assert.Empty(names);

            listener.Dispose();
            field.List.Add(item);
            item.Entry = "z";
            Assert.Empty(names);
        }

        [Fact]
        public void ChangeRelay_ResetRebuildsItemListeners()
        {
            var names = new List<string>();
            var first = new ValidatableObject<string>();
            var second = new ValidatableObject<string>();
            var third = new ValidatableObject<string>();
            var collection = new ObservableRangeCollection<ValidatableObject<string>>(new[] { first });
            var listener = ListenerFactory.Create(collection);
            listener.PropertyChanged += (sender, e) => names.Add(e.PropertyName);

            // Adding with a Reset action raises one change whose name is null, and afterwards both
            // the old item and the added one are listened to.
            collection.AddRange(new[] { second }, NotifyCollectionChangedAction.Reset);
            Assert.Equal(new string[] { null }, names);

            // A root listener has no name, so item changes arrive bare.
            names.Clear();
            first.Entry = "a";
            second.Entry = "b";
            Assert.Equal(new[] { "HasChanged", "Entry", "HasChanged", "Entry" }, names);

            // ReplaceRange also resets, so the replaced items lose their listeners and only the
            // new item relays.
            collection.ReplaceRange(new[] { third });
            names.Clear();
            first.Entry = "c";
            second.Entry = "c";
            Assert.Empty(names);
            third.Entry = "d";
            Assert.Equal(new[] { "HasChanged", "Entry" }, names);
        }

        [Fact]
        public void RangeCollections_AddRemoveReplace()
        {
            var collection = new ObservableRangeCollection<string>(new[] { "a" });
            var events = new List<NotifyCollectionChangedEventArgs>();
            collection.CollectionChanged += (sender, e) => events.Add(e);

            // A single Add event covers the whole range, starting at the old count of 1.
            collection.AddRange(new[] { "b", "c" });
            Assert.Equal(NotifyCollectionChangedAction.Add, events[0].Action);
            Assert.Equal(1, events[0].NewStartingIndex);
            Assert.Equal(new[] { "b", "c" }, events[0].NewItems.Cast<string>());

            collection.AddRange(new[] { "d" }, NotifyCollectionChangedAction.Reset);
            // AddNewRange skips a, which is already present, and the new items land as f then e.
            collection.AddNewRange(new[] { "a", "e", "f" }, NotifyCollectionChangedAction.Reset);
            Assert.Equal(new[] { "a", "b", "c", "d", "f", "e" }, collection);

            var names = new List<string>();
            ((System.ComponentModel.INotifyPropertyChanged)collection).PropertyChanged += (sender, e) => names.Add(e.PropertyName);
            // Removing raises Count and then Item[] through PropertyChanged.
            collection.RemoveRange(new[] { "b", "d" });
            Assert.Equal(new[] { "a", "c", "f", "e" }, collection);
            Assert.Equal(new[] { "Count", "Item[]" }, names);

            // Replace and ReplaceRange swap out all contents, and every event after the first Add
            // is a Reset.
            collection.Replace("z");
            Assert.Equal(new[] { "z" }, collection);
            collection.ReplaceRange(new string[0]);
            Assert.Empty(collection);
            Assert.All(events.Skip(1), e => Assert.Equal(NotifyCollectionChangedAction.Reset, e.Action));

            var group = new GroupedCollection<string, string>("letters", new[] { "x", "y" });
            Assert.Equal("letters", group.Key);
            Assert.Equal(new[] { "x", "y" }, group);
        }

        [Fact]
        public void RangeCollections_EmptyRangeRaisesNothingAndNullThrows()
        {
            var collection = new ObservableRangeCollection<string>();
            var raised = 0;
            collection.CollectionChanged += (sender, e) => raised++;

            // An empty range raises nothing, while a null range throws for adding, removing and
            // replacing.
            collection.AddRange(new string[0]);
            Assert.Equal(0, raised);
            Assert.Throws<System.ArgumentNullException>(() => collection.AddRange(null));
            Assert.Throws<System.ArgumentNullException>(() => collection.RemoveRange(null));
            Assert.Throws<System.ArgumentNullException>(() => collection.ReplaceRange(null));
        }

        [Fact]
        public void ReportParameters_NameValueAndContent()
        {
            var start = new RenderNameValue { Name = "START_DATE", Value = "2024|2025||" };

            // Equality and hashing follow Name alone, with case: a different Value still matches,
            // a lower-case Name does not, and the set keeps one of the two.
            Assert.Equal(start, new RenderNameValue { Name = "START_DATE", Value = "2023" });
            Assert.NotEqual(start, new RenderNameValue { Name = "start_date", Value = "2024|2025||" });
            Assert.Single(new HashSet<RenderNameValue> { start, new RenderNameValue { Name = "START_DATE" } });
            // Values splits Value at each bar and drops the empty pieces; a blank Value gives
            // none.
            Assert.Equal(new[] { "2024", "2025" }, start.Values);
            Assert.Empty(new RenderNameValue { Name = "END_DATE", Value = " " }.Values);

            // Content counts as valid only with at least one byte; an empty array or no array is
            // invalid.
            Assert.True(new RenderedContent { Content = new byte[] { 1 } }.IsValid);
            Assert.False(new RenderedContent { Content = new byte[0] }.IsValid);
            Assert.False(new RenderedContent().IsValid);
        }
    }
}
