/*
 * An immutable record of a default data room (server URL without protocol, numeric id and name)
 * that the runtime serializer can store. GetObjectData writes the three values under short tags
 * and the protected constructor reads them back by the same tags, so the tag constants have to
 * stay unchanged for previously saved data to load.
 */
using System;
using System.Runtime.Serialization;

namespace Evdavex.Client.Office.Core.BL
{
  [Serializable]
  public class DefaultDataroom : ISerializable
  {
    private readonly string _serverUrl;
    public string ServerUrl { get { return _serverUrl; } }
    private readonly int _dataroomId;
    public int DataroomId { get { return _dataroomId; } }
    private readonly string _dataroomName;
    public string DataroomName { get { return _dataroomName; } }

    /// <summary>
    /// Leaves every field at its default: null URL and name, id 0.
    /// </summary>
    public DefaultDataroom() { }

    public DefaultDataroom(string serverURLWithoutProtocol, int dataroomId, string dataroomName)
    {
      _dataroomName = dataroomName;
      _dataroomId = dataroomId;
      _serverUrl = serverURLWithoutProtocol;
    }

    #region Dataroom serialization/deserialization

    private const string DataroomName_Tag = "Name";
    private const string DataroomId_Tag = "ID";
    private const string ServerUrl_Tag = "Server";

    /// <summary>
    /// Used by the formatter when deserializing; a tag absent from the stream makes GetValue throw
    /// SerializationException.
    /// </summary>
    protected DefaultDataroom(SerializationInfo info, StreamingContext ctxt)
    {
        _dataroomName = (string)info.GetValue(DataroomName_Tag, typeof(string));
        _dataroomId = (int)info.GetValue(DataroomId_Tag, typeof(int));
        _serverUrl = (string)info.GetValue(ServerUrl_Tag, typeof(string));
    }

    public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
    {
        info.AddValue(DataroomName_Tag, DataroomName);
        info.AddValue(DataroomId_Tag, DataroomId);
        info.AddValue(ServerUrl_Tag, ServerUrl);
    }

    #endregion
  }
}
