using System;

namespace VaultAPI.Client
{
    /// <summary>
    /// Exception thrown if server is unavailable
    /// </summary>
    public class ServerUnavailableException : Exception
    {
        public ServerUnavailableException()
        {
        }

        /// <summary>
        /// Message-only form, used where the failure text should reach logs or the user.
        /// </summary>
        public ServerUnavailableException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Exception thrown if IP Address restriction is blocking your access
    /// </summary>
    public class IPRestrictedException : Exception
    {
        public IPRestrictedException()
        {
        }

        /// <summary>
        /// VaultClient.Initialize rethrows this type unchanged instead of folding it into
        /// ServerUnavailableException.
        /// </summary>
        public IPRestrictedException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Exception thrown if the login and / or password credentials are invalid
    /// </summary>
    public class InvalidCredentialsException : Exception
    {
        public InvalidCredentialsException()
        {
        }

        /// <summary>
        /// Like IPRestrictedException, this passes through Initialize as is, so CheckAPIAccess can
        /// report it separately.
        /// </summary>
        public InvalidCredentialsException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Exception thrown if API access is not authorized
    /// </summary>
    public class UnauthorizedAPIAccessException : Exception
    {
        public UnauthorizedAPIAccessException()
        {
        }

        /// <summary>
        /// The retry loops in VaultClient catch this type, force a token refresh and retry at once
        /// with no delay.
        /// </summary>
        public UnauthorizedAPIAccessException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Exception thrown when Internet connection is absent or unstable
    /// </summary>
    public class LostInternetConnectionException : Exception
    {
        public LostInternetConnectionException()
        {
        }

        public LostInternetConnectionException(string message) : base(message)
        {
        }

        /// <summary>
        /// Keeps the failed send (an AggregateException) as inner exception; the status polls of
        /// VaultClient retry on it.
        /// </summary>
        public LostInternetConnectionException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Exception thrown if there is an error during deserialization of the server response
    /// </summary>
    public class DeserializationException : Exception
    {
        public DeserializationException()
        {
        }

        public DeserializationException(string message) : base(message)
        {
        }
    }
}
