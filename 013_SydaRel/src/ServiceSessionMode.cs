namespace SydaRel
{
  /// <summary>
  /// Configures session behavior.
  /// </summary>
  public enum ServiceSessionMode
  {
    /// <summary>
    /// Sessions are manually closed by the client.
    /// </summary>
    None = 0x00,

    /// <summary>
    /// Each session is closed directly when the reply from
    /// the service was received.
    /// </summary>
    AutoDisconnect = 0x01,
  }
}
