/*
 * Wraps one form value of type T together with its rules and validation state. Prepare must run
 * first: it installs the callbacks, stores the entry and label, marks the object valid and
 * enabled, and clears HasChanged, so later assignments to Entry count as edits. Each change to
 * Entry sets HasChanged and invokes OnChangedEntry. Validate runs every rule, collects one
 * prefixed message for each failing rule in Errors and sets IsValid. Failures of rules marked
 * DoCheckChangedOnly are reported only after such an edit, while RequiredRule failures are
 * reported from the first call.
 */
using System;
using System.Linq;
using static DraveRa.Core.Utility;

namespace DraveRa.Core.Models.Validations
{
    /// <summary>
    ///     The abstract validatable object class; implements a property representing a value or object and a generic being
    ///     applied to <see cref="ValidatableObject{T}.Entry" />, plus a list of
    ///     <see cref="ValidatableObject{T}.Rules" /> represented in implementations of validation.
    /// </summary>
    public abstract class BaseValidatableObject<T> : BaseModel, IValidity, IEquatable<BaseValidatableObject<T>>
    {
        /// <summary>
        ///     The label.
        /// </summary>
        private string label;

        /// <summary>
        /// The has changed flag to indicate whether the entry value has changed.
        /// </summary>
        private bool hasChanged;

        /// <summary>
        ///     The entry.
        /// </summary>
        private T entry;

        /// <summary>
        ///     The is updatable.
        /// </summary>
        private bool isUpdatable = true;

        /// <summary>
        ///     The is valid.
        /// </summary>
        private bool isValid;

        /// <summary>
        /// The on-changed entry <see cref="Action" /> to be called when the property entry is changed.
        /// </summary>
        private Action<object> onChangedEntry;

        /// <summary>
        /// The on-updatable <see cref="Func{Bool}" /> to be called when discovering if the current value is a candidate
        /// for updating.
        /// </summary>
        private Func<bool> onUpdatable;

        /// <summary>
        ///     Gets the label.
        /// </summary>
        /// <value>The label.</value>
        public string Label
        {
            get => label;
            // Set only through Prepare in this class; Validate uses it to build the prefix for
            // every error.
            protected set => SetProperty(ref label, value);
        }

        /// <summary>
        ///     Gets or sets the entry.
        /// </summary>
        /// <value>The entry.</value>
        public T Entry
        {
            get => entry;
            // A different value runs EntryOnChanged before PropertyChanged, so HasChanged is
            // already true when handlers run; an equal value changes nothing.
            set => SetProperty(ref entry, value, onChanged: EntryOnChanged);
        }

        /// <summary>
        ///     Gets or sets the on-changed entry.
        /// </summary>
        /// <value>
        ///     The on-changed entry <see cref="Action" /> to be called when the property entry is changed.
        /// </value>
        public Action<object> OnChangedEntry
        {
            get => onChangedEntry;
            protected set => SetProperty(ref onChangedEntry, value);
        }

        /// <summary>
        ///     Gets or sets the on-updatable.
        /// </summary>
        /// <value>
        ///     The on-updatable <see cref="Func{Bool}" /> to be called when discovering if the current value is a
        ///     candidate for updating.
        /// </value>
        public Func<bool> OnUpdatable
        {
            get => onUpdatable;
            protected set => SetProperty(ref onUpdatable, value);
        }

        /// <summary>
        ///     Gets the rules.
        /// </summary>
        /// <value>The rules.</value>
        public System.Collections.Generic.List<IValidationRule<T>> Rules { get; } = new System.Collections.Generic.List<IValidationRule<T>>();

        /// <summary>
        ///     Gets the errors.
        /// </summary>
        /// <value>The errors.</value>
        public System.Collections.Generic.List<string> Errors { get; } = new System.Collections.Generic.List<string>();

        /// <summary>
        ///     Gets a value indicating whether this instance has value.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance has value; otherwise, <c>false</c>.
        /// </value>
        public bool HasValue
        {
            get
            {
                // A null entry, possible for reference and nullable types, never has a value.
                if (Entry == null)
                {
                    return false;
                }

                // Otherwise the entry counts only if it differs from default(T), so 0 for int,
                // false for bool and the default DateTime all read as empty, while an empty string
                // has a value because it is not null.
                return !Entry.Equals(default(T));
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether this instance is enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is enabled; otherwise, <c>false</c>.
        /// </value>
        protected bool IsEnabled { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether this instance is resetting.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is resetting; otherwise, <c>false</c>.
        /// </value>
        protected bool IsResetting { get; set; }

        /// <summary>
        /// Gets a value indicating whether the is updatable.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is updatable; otherwise, <c>false</c>.
        /// </value>
        public bool IsUpdatable
        {
            get => isUpdatable;
            protected set => SetProperty(ref isUpdatable, value);
        }

        /// <summary>
        /// Gets the has changed flag to indicate whether the entry value has changed.
        /// </summary>
        /// <value><c>true</c> to determine whether the entry value has changed; otherwise, <c>false</c>.</value>
        public bool HasChanged
        {
            get => hasChanged;
            protected set => SetProperty(ref hasChanged, value);
        }

        /// <summary>
        ///     Gets a value indicating whether this instance is valid.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is valid; otherwise, <c>false</c>.
        /// </value>
        public bool IsValid
        {
            get => isValid;
            protected set => SetProperty(ref isValid, value);
        }

        /// <summary>
        ///     Validates this instance; ensuring it is enabled / can be updated, has a value if resetting, has a or validation
        ///     rules, checks combination, and sets the validity.
        /// </summary>
        /// <param name="fieldMessage">The field message.</param>
        public bool Validate(string fieldMessage)
        {
            // Recomputed on every call, so the result of the callback can change over time; with
            // no callback the object is updatable.
            IsUpdatable = OnUpdatable?.Invoke() ?? true;

            // A skipped object, or one never prepared, returns its last validity without running
            // rules: true after Prepare with isSkipped set, false before any Prepare.
            if (!IsEnabled)
            {
                return IsValid;
            }

            // IsResetting is set when Prepare replaced an entry that had a value. It stays set
            // while the entry has a value, and the first call that finds the entry empty only
            // clears the flag and returns the current IsValid; the next call runs the rules.
            if (IsResetting && !HasValue)
            {
                IsResetting = false;
                return IsValid;
            }

            // Builds the field prefix from fieldMessage and Label.
            var field = Strings.TryFormat(fieldMessage, Label);

            // Errors is cleared before the rules run, so it holds only the messages from this
            // call.
            Errors.Clear();
            // Check runs for every rule, and a failure counts when the rule is not change-only or
            // HasChanged is true. Right after Prepare a failing MaximumLengthRule is ignored; once
            // Entry has been edited, the same failure adds the field prefix, a space and the
            // rule's Message.
            Errors.AddRange(Rules.Where(v => !v.Check(Entry) && (!v.DoCheckChangedOnly || HasChanged == v.DoCheckChangedOnly))
                .Select(v => field + " " + v.Message));

            // Valid exactly when no rule produced a message.
            IsValid = !Errors.Any();

            return IsValid;
        }

        /// <summary>
        /// Prepares this instance for validation; resets all dependent properties to reflect a validation approach
        /// for the provided entry object.
        /// </summary>
        /// <param name="entry">The entry.</param>
        /// <param name="label">The label.</param>
        /// <param name="onChangedEntry">The on-changed entry <see cref="Action" />; default is null.</param>
        /// <param name="onUpdatable">The on-updatable <see cref="Func{Bool}" />; default is default to <c>true</c></param>
        /// <param name="isSkipped">if set to <c>true</c>, then the validator is marked as skipped (i.e. disabled).</param>
        public void Prepare(T entry, string label = null, Action<object> onChangedEntry = null, Func<bool> onUpdatable = null,
            bool isSkipped = false)
        {
            // The callback is stored before Entry is assigned below, so the new callback already
            // runs if the prepared entry differs from the current one.
            OnChangedEntry = onChangedEntry;
            // A missing predicate is replaced by one that always returns true.
            OnUpdatable = onUpdatable ?? (() => true);
            IsUpdatable = OnUpdatable();
            // Read before Entry is replaced, so it records whether the previous entry had a value.
            IsResetting = HasValue;
            Entry = entry;
            Label = label;
            // Cleared after the Entry assignment above, which may have set it, so only edits made
            // after Prepare count.
            HasChanged = false;
            // Starts valid, so no errors appear until Validate finds a failing rule.
            IsValid = true;
            IsEnabled = !isSkipped;
        }

        #region Overrides of Object

        /// <summary>
        /// Determines whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns><c>true</c> if the objects are equal; otherwise, <c>false</c>.</returns>
        public bool Equals(BaseValidatableObject<T> other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Rules, Errors and HasChanged are not compared, so two objects with the same label,
            // entry and flags are equal whatever rules they hold.
            return Equals(Label, other.Label) && Equals(Entry, other.Entry) && Equals(IsUpdatable, other.IsUpdatable)
                   && Equals(IsValid, other.IsValid);
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object" /> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object" /> to compare with this instance.</param>
        /// <returns><c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.</returns>
        public override bool Equals(object obj)
        {
            return Equals(obj as BaseValidatableObject<T>);
        }

        /// <summary>
        ///     Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>A hash code for the current <see cref="T:System.Object" />.</returns>
        public override int GetHashCode()
        {
            // Built from the same members as Equals. They are all mutable, so an object stored in
            // a hash set or as a dictionary key can no longer be found once its Entry or flags
            // change.
            return (Label?.GetHashCode() ?? 0) ^ (Entry != null ? Entry.GetHashCode() : 0)
                   ^ IsUpdatable.GetHashCode() ^ IsValid.GetHashCode();
        }

        #endregion

        /// <summary>
        /// Entries the on changed.
        /// </summary>
        /// <param name="value">The value.</param>
        private void EntryOnChanged(object value)
        {
            // HasChanged only moves from false to true here; Prepare is what resets it.
            if (!HasChanged)
            {
                HasChanged = true;
            }

            // Receives the new entry that SetProperty passes.
            OnChangedEntry?.Invoke(value);
        }
    }
}
