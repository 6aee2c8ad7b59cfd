/*
 * Adds a list of items of type L next to the validated entry of type T, and keeps IsListPopulated
 * true exactly while the list holds items. The list is created once per instance and never
 * replaced, so the handler attached in the constructor stays in effect for the object's life.
 */
using System.Collections.Generic;
using System.Collections.Specialized;

namespace DraveRa.Core.Models.Validations
{
    /// <summary>
    /// Class ValidatableList.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <typeparam name="L"></typeparam>
    /// <seealso cref="BaseValidatableObject{T}" />
    public class ValidatableList<T, L> : BaseValidatableObject<T>
    {
        /// <summary>
        /// The is list populated
        /// </summary>
        private bool isListPopulated;

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidatableList{T, L}" /> class.
        /// </summary>
        public ValidatableList()
        {
            // Attached once here; since List is get-only, every later change to it reaches
            // OnCollectionChanged.
            List.CollectionChanged += OnCollectionChanged;
        }

        /// <summary>
        /// Gets the list.
        /// </summary>
        /// <value>The list.</value>
        public ObservableRangeCollection<L> List { get; } = new ObservableRangeCollection<L>();

        /// <summary>
        /// Gets or sets a value indicating whether this instance is list populated.
        /// </summary>
        /// <value><c>true</c> if this instance is list populated; otherwise, <c>false</c>.</value>
        public bool IsListPopulated
        {
            get => isListPopulated;
            // Callers can also set the flag directly, but the next collection event overwrites it.
            set => SetProperty(ref isListPopulated, value);
        }

        /// <summary>
        /// Called when [collection changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Recomputed from Count on every collection event, so removing the last item or
            // clearing the list sets it to false; PropertyChanged is raised only when the value
            // flips.
            IsListPopulated = List.Count > 0;
        }
    }
}
