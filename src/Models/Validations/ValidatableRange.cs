/*
 * Keeps a comparable entry inside minimum and maximum bounds that stretch to include it, and picks
 * a display format according to whether the entry has a value. The object listens to its own
 * PropertyChanged: when Entry changes, the bounds and FormatEntry are recomputed. Setting a bound
 * or a format source also triggers a recompute through the SetProperty callbacks. A bound equal to
 * default(T), such as 0 for int, is never moved.
 */
using System;

namespace DraveRa.Core.Models.Validations
{
    /// <summary>
    /// Class ValidatableRange
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <seealso cref="DraveRa.Core.Models.Validations.BaseValidatableObject{T}" />
    public class ValidatableRange<T> : BaseValidatableObject<T>
    where T: IComparable<T>
    {
        /// <summary>
        /// The minimum entry
        /// </summary>
        private T minimumEntry;
        /// <summary>
        /// The maximum entry
        /// </summary>
        private T maximumEntry;
        /// <summary>
        /// The format entry
        /// </summary>
        private string formatEntry;
        /// <summary>
        /// The format default
        /// </summary>
        private string formatDefault;
        /// <summary>
        /// The format empty
        /// </summary>
        private string formatEmpty;

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidatableRange{T}" /> class.
        /// </summary>
        public ValidatableRange()
        {
            // Subscribes to its own event because the Entry setter is in the base class; this
            // handler runs after EntryOnChanged and OnChangedEntry have fired.
            PropertyChanged += OnPropertyChanged;
        }

        /// <summary>
        /// Gets the minimum entry.
        /// </summary>
        /// <value>The minimum entry.</value>
        public T MinimumEntry
        {
            get => minimumEntry;
            // Setting a bound runs RangeOnChanged again, so a minimum set above the current entry
            // is pulled back to it: with Entry 25, setting MinimumEntry to 30 leaves it at 25.
            set => SetProperty(ref minimumEntry, value, onChanged: RangeOnChanged);
        }

        /// <summary>
        /// Gets the maximum entry.
        /// </summary>
        /// <value>The maximum entry.</value>
        public T MaximumEntry
        {
            get => maximumEntry;
            // Likewise, with Entry 25, setting MaximumEntry to 20 ends with MaximumEntry at 25.
            set => SetProperty(ref maximumEntry, value, onChanged: RangeOnChanged);
        }

        /// <summary>
        /// Gets or sets the format entry.
        /// </summary>
        /// <value>The format entry.</value>
        public string FormatEntry
        {
            get => formatEntry;
            // FormatOnChanged derives this whenever the entry or a format source changes, so a
            // value set here directly lasts only until then.
            set => SetProperty(ref formatEntry, value);
        }

        /// <summary>
        /// Gets or sets the format default.
        /// </summary>
        /// <value>The format default.</value>
        public string FormatDefault
        {
            get => formatDefault;
            // A new default format takes effect at once when the entry has a value.
            set => SetProperty(ref formatDefault, value, onChanged: FormatOnChanged);
        }

        /// <summary>
        /// Gets or sets the format empty.
        /// </summary>
        /// <value>The format empty.</value>
        public string FormatEmpty
        {
            get => formatEmpty;
            // A new empty format takes effect at once when the entry has no value.
            set => SetProperty(ref formatEmpty, value, onChanged: FormatOnChanged);
        }

        /// <summary>
        /// Called when [property changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="T:System.ComponentModel.PropertyChangedEventArgs" /> instance containing the event data.</param>
        private void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Ordinal match on the name Entry; every other change, including FormatEntry set by
            // FormatOnChanged, is ignored, so the handler does not loop.
            if (e.PropertyName.Equals(nameof(Entry), StringComparison.Ordinal))
            {
                RangeOnChanged(null);
                FormatOnChanged(null);
            }
        }

        /// <summary>
        /// Ranges the on changed.
        /// </summary>
        /// <param name="value">The value.</param>
        private void RangeOnChanged(object value)
        {
            // The minimum moves down to the entry only when the bound is null or not default and
            // the entry has a value: with MinimumEntry 10, an entry of 5 sets it to 5; with
            // MinimumEntry 0 for int, an entry of -3 leaves it at 0.
            if ((MinimumEntry == null || !MinimumEntry.Equals(default(T))) && HasValue && Entry.CompareTo(MinimumEntry) < 0)
            {
                // This assignment runs RangeOnChanged again through the setter; the entry now
                // equals the minimum, so that pass leaves the minimum unchanged.
                MinimumEntry = Entry;
            }

            // The same rule applies to the maximum: with MaximumEntry 20, an entry of 25 sets it
            // to 25, while an entry of 0 has no value and moves neither bound.
            if ((MaximumEntry == null || !MaximumEntry.Equals(default(T))) && HasValue && Entry.CompareTo(MaximumEntry) > 0)
            {
                MaximumEntry = Entry;
            }
        }
        /// <summary>
        /// Formats the on changed.
        /// </summary>
        /// <param name="value">The value.</param>
        private void FormatOnChanged(object value)
        {
            // HasValue compares against default(T), so an int entry of 0 gets FormatEmpty.
            if (HasValue)
            {
                FormatEntry = FormatDefault;
                return;
            }

            FormatEntry = FormatEmpty;
        }
    }
}
