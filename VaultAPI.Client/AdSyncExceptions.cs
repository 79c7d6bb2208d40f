/*
 * Declares two exception types, AdSyncDisabledException and AdSyncActionNotSupportedException,
 * that add nothing to Exception. Each has the usual empty, message and message-with-inner
 * constructors, plus one for serialization.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;

namespace VaultAPI.Client
{
    /// <summary>
    /// The attribute and the protected constructor below are both needed for runtime serialization
    /// to rebuild the exception.
    /// </summary>
    [Serializable()]
    public class AdSyncDisabledException : Exception
    {
        public AdSyncDisabledException() : base() { }

        public AdSyncDisabledException(string message) : base(message) { }

        public AdSyncDisabledException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Deserialization calls this constructor, and the base restores the message and inner
        /// exception.
        /// </summary>
        protected AdSyncDisabledException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }

    [Serializable()]
    public class AdSyncActionNotSupportedException : Exception
    {
        public AdSyncActionNotSupportedException() : base() { }

        public AdSyncActionNotSupportedException(string message) : base(message) { }

        public AdSyncActionNotSupportedException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Same serialization constructor as the first type, which keeps this one serializable too.
        /// </summary>
        protected AdSyncActionNotSupportedException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
