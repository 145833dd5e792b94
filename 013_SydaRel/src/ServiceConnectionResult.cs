using System;

namespace SydaRel
{
  /// <summary>
  /// Sctructed return values for the connect method of the service client.
  /// </summary>
  [Flags]
  public enum ServiceConnectionResult
  {
    /// <summary>
    /// Connection could not be established.
    /// </summary>
    ConnectionFailed = 0x01,

    /// <summary>
    /// Connecting was successful.
    /// </summary>
    ConnectionSucceeded = 0x02,

    /// <summary>
    /// Server certificiate pubkey is valid and equal to the one supplied to the client.
    /// </summary>
    VerifyCertificateSucceeded = 0x04,

    /// <summary>
    /// Either the server didn't answer to our request or requested data
    /// is not supported by the server version, we are speaking to.
    /// </summary>
    VerifyCertificateFailedUnsupportedByServer = 0x08,

    /// <summary>
    /// Server certificate pubkey could not be received.
    /// </summary>
    VerifyCertificateFailedCanNotReceiveServerInformation = 0x10,

    /// <summary>
    /// Validation of the server certificate issuer failed.
    /// </summary>
    VerifyCertificateFailedCanNotValidateServerInformation = 0x20,

    /// <summary>
    /// Certificate not matched pubkey supplied to the client.
    /// </summary>
    VerifyCertificateFailedInvalidCertificate = 0x40,

    /// <summary>
    /// The name Connect reports for <see cref="ConnectionSucceeded"/>.
    /// </summary>
    Success = ConnectionSucceeded,

    /// <summary>
    /// The name Connect reports for <see cref="VerifyCertificateFailedUnsupportedByServer"/> (the server offers no pin message).
    /// </summary>
    VerifyCertificateFailedNotSupported = VerifyCertificateFailedUnsupportedByServer,

    /// <summary>
    /// The name Connect reports for <see cref="VerifyCertificateFailedCanNotReceiveServerInformation"/>.
    /// </summary>
    VerifyCertificateFailedConnectionFailed = VerifyCertificateFailedCanNotReceiveServerInformation,

    /// <summary>
    /// The name Connect reports for <see cref="VerifyCertificateFailedInvalidCertificate"/>: the user has to verify the certificate.
    /// </summary>
    ShowVerifyCertificateDialog = VerifyCertificateFailedInvalidCertificate,
  }
}
