using System;

namespace Evdavex.Client.Common.Exceptions
{
    /// <summary>
    /// A preconfigured server still carries the password placeholder, so the user has to enter the
    /// password before a connection is possible.
    /// </summary>
    [Serializable]
    public class DefaultServerWitoutPasswordException : Exception
    {
    }

    /// <summary>
    /// The server answered with a protocol error, which points to an outdated server address.
    /// </summary>
    [Serializable]
    public class DepreciatedServerUrlException : Exception
    {
        public DepreciatedServerUrlException(Exception innerException)
            : base(innerException.Message, innerException)
        {
        }
    }

    /// <summary>
    /// No Windows identity is available to derive a user-bound encryption scope from.
    /// </summary>
    [Serializable]
    public class WindowsIdentityNotFoundException : Exception
    {
    }

    /// <summary>
    /// A recipient's address is not a valid SMTP address.
    /// </summary>
    [Serializable]
    public class InvalidSmtpAddressException : Exception
    {
        public InvalidSmtpAddressException(string address)
            : base(address)
        {
        }
    }

    /// <summary>
    /// The Exchange address book could not be read for a recipient.
    /// </summary>
    [Serializable]
    public class ExchangeErrorException : Exception
    {
    }

    /// <summary>
    /// No dataroom link was found for a recipient of a mail.
    /// </summary>
    [Serializable]
    public class NoTokenFoundException : Exception
    {
        public NoTokenFoundException(string message)
            : base(message)
        {
        }
    }
}
