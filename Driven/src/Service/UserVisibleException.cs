using System;

namespace Driven.Service
{
    /// <summary>
    /// An error whose message comes from the server and is shown to the user as it is.
    /// </summary>
    public class UserVisibleException : Exception
    {
        public UserVisibleException(string message) : base(message)
        {
        }
    }
}
