/*
 * Gives every listener one teardown path: the public Dispose and the finalizer both go through
 * Dispose(bool), and only an explicit Dispose reaches the subclass's Unsubscribe, where event
 * handlers are detached. Listeners inherit PropertyChanged from BaseModel so they can relay
 * changes, and they keep the name they are attached under in the protected propertyName field.
 */
using System;
using System.Runtime.CompilerServices;

namespace DraveRa.Core.Models
{
    /// <summary>
    /// The abstract base listener class. Implements base functionality to instantiate, dispose, and unsubscribe.
    /// </summary>
    /// <seealso cref="System.IDisposable" />
    public abstract class BaseListener : BaseModel, IDisposable
    {
        /// <summary>
        /// The property name.
        /// </summary>
        protected string propertyName;

        /// <summary>
        /// Finalizes an instance of the <see cref="BaseListener" /> class.
        /// </summary>
        ~BaseListener()
        {
            // Passes false, so the finalizer never calls Unsubscribe; handlers are detached only
            // through an explicit Dispose.
            Dispose(false);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <see cref="https://msdn.microsoft.com/en-us/library/b1yfkh5e(v=vs.110).aspx" />
        public void Dispose()
        {
            Dispose(true);
            // After an explicit dispose the finalizer is skipped, since Unsubscribe has already
            // run.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Unsubscribe();
            }
        }

        /// <summary>
        /// Unsubscribe this instance.
        /// </summary>
        protected abstract void Unsubscribe();
    }
}
