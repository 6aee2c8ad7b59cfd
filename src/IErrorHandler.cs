/*
 * Declares one method that receives an exception together with a method name.
 */
using System;

namespace DraveRa.Core
{
    public interface IErrorHandler
    {
        bool HandleException(string method, Exception exception);
    }
}
