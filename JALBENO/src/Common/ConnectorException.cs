/*
 * Exception that carries an Error object holding a code and message, so catchers can read a
 * structured error from the exception.
 */
using System;

namespace JALBENO.Common
{
    public class ConnectorException : Exception
    {
        public Error Error { get; set; }

        public ConnectorException(string message)
            : base(message)
        {
            // Without a given code, -1 is stored.
            Error = new Error() { Code = -1, Message = message };
        }

        public ConnectorException(int code, string message)
            : base(message)
        {
            Error = new Error() { Code = code, Message = message };
        }

        public ConnectorException(Error error)
            : base (error.Message)
        {
            // The given Error is stored as is.
            Error = error;
        }
    }
}
