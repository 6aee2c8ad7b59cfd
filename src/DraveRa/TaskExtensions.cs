/*
 * Helpers for starting tasks without awaiting them and for awaiting tasks that may be null.
 */
namespace DraveRa
{
    using Core;
    using System;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;

    public static class TaskExtensions
    {
        /// <summary>
        /// async void lets callers start the task without awaiting it; any exception goes to
        /// errorHandler along with the calling member's name.
        /// </summary>
        public static async void FireAndForget(this Task task, IErrorHandler errorHandler, [CallerMemberName] string method = null)
        {
            try
            {
                await task;
            }
            catch (Exception exception)
            {
                errorHandler.HandleException(method, exception);
            }
        }

        public static Task ForAwait(this Task self)
        {
            // A null task becomes a completed one, so awaiting it does not throw; the generic form
            // yields defaultValue.
            return self ?? Task.CompletedTask;
        }

        public static Task<T> ForAwait<T>(this Task<T> self, T defaultValue = default)
        {
            return self ?? Task.FromResult(defaultValue);
        }
    }
}
