using Installer.Core.InstallingStrategies;
using Newtonsoft.Json;
using System;
using System.Management;
using System.Runtime.Serialization;

namespace Installer.Core.Helpers
{
    /// <summary>
    /// The Serializable attribute and the protected serialization constructor let this exception be
    /// serialized with the base exception data; without the attribute, serializing it throws a
    /// SerializationException.
    /// </summary>
    [Serializable]
    public class InstallationException : ApplicationException
    {

        /// <summary>
        /// Gets or sets the error code.
        /// </summary>
        /// <value>The error code.</value>
        public InstallErrorCode ErrorCode { get; set; }


        /// <summary>
        /// Initializes a new instance of the <see cref="InstallationException" /> class.
        /// </summary>
        public InstallationException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InstallationException" /> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        public InstallationException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InstallationException" /> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public InstallationException(string message) : base(message)
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="InstallationException" /> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="errorCode">The error code.</param>
        /// <param name="innerException">The inner exception.</param>
        public InstallationException(string message, InstallErrorCode errorCode, Exception innerException) : base(message, innerException)
        {
            // Constructors that take no error code leave ErrorCode at the default value of
            // InstallErrorCode, so only these two constructors set the failed step at creation.
            ErrorCode = errorCode;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InstallationException" /> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="errorCode">The error code.</param>
        public InstallationException(string message, InstallErrorCode errorCode) : base(message)
        {
            // The setter is public, so a caller can still change the code after construction.
            ErrorCode = errorCode;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InstallationException" /> class.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        protected InstallationException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
