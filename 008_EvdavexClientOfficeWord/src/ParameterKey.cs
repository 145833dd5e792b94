namespace Evdavex.Client.Office.Word
{
  /// <summary>
  /// ParameterKey for starting the application.
  /// </summary>
  internal class ParameterKey
  {
    /// <summary>
    /// Gets or sets the ParameterKey.
    /// </summary>
    public string ParameterKeyName { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="ParameterKey" /> class.
    /// </summary>
    /// <param name="keyName">Name of the key.</param>
    public ParameterKey(string keyName)
    {
      this.ParameterKeyName = keyName;
    }
  }
}
