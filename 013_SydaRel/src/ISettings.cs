using System;
using System.ComponentModel;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Description;


namespace SydaRel
{
  /// <summary>
  /// Defines transport settings information on a Evdavex service client.
  /// </summary>
  public interface ISettings : INotifyPropertyChanged
  {
    /// <summary>
    /// Gets the maximum size for received content.
    /// This applies both to binary data and to Internet message header information.
    /// </summary>
    long MaxReceivedContentSizeB { get; }

    /// <summary>
    /// Gets the maximum size of a message
    /// (body and headers as SOAP envelope) that can be received.
    /// </summary>
    long MaxReceivedMessageSizeB { get; }

    /// <summary>
    /// Gets if a default web proxy should be used and if so which one.
    /// </summary>
    WebProxy Proxy { get; }

    /// <summary>
    /// Gets the amount of time the request channel waits to receive a reply
    /// before the communication times-out.
    /// </summary>
    TimeSpan ReceiveTimeout { get; }

    /// <summary>
    /// Gets the amount of time allotted for a request channel to write a message to
    /// the communication channel before the communication times-out.
    /// </summary>
    TimeSpan SendTimeout { get; }

    /// <summary>
    /// Gets if a default web proxy should be received from the system.
    /// </summary>
    bool UseDefaultWebProxy { get; }

    /// <summary>
    /// Gets if network cookies are used.
    /// </summary>
    bool UseHttpCookies { get; }

    /// <summary>
    /// Applies these settings to the given client base instance.
    /// </summary>
    void Apply<T>(ClientBase<T> clientBase) where T : class;
  }
}
