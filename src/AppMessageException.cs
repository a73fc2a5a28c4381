/*
 * Declares an exception type that carries only a caller-supplied message.
 */
using System;

namespace RadioControl
{
    class AppMessageException : Exception
    {
        /// <summary>
        /// The message is passed unchanged to Exception.Message.
        /// </summary>
        public AppMessageException(string message) : base(message)
        {
        }
    }
}
