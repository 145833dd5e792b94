namespace SydaRel
{
  /// <summary>
  /// Contains information about what should happen when exporting and importing server
  /// public keys.
  /// </summary>
  public enum CertificatePinningOption
  {
    /// <summary>
    /// Certificate pinning is not checked.
    /// </summary>
    Deactivated = 0x0,

    /// <summary>
    /// Certificate pinning is checked, but if something goes wrong in certificate pinning,
    /// the secure transport protocols are taken over as usual. Only an inforamtion is thrown.
    /// This option is the default setting.
    /// </summary>
    TryCheckCertificate = 0x1,

    /// <summary>
    /// An exception is thrown if pinning fails. If pinning is successful, the secure
    /// transport protocols are taken over as usual.
    /// </summary>
    ForceCheckCertificate = 0x2,

    /// <summary>
    /// The name Connect uses for <see cref="Deactivated"/>.
    /// </summary>
    DontCheckCertificate = Deactivated,
  }
}
