/*
 * Attaches the current session key as a header to each outgoing request on a WCF client endpoint.
 * When the behavior is applied to an endpoint, ApplyClientBehavior registers this same instance as
 * a message inspector, so BeforeSendRequest runs before every send. It reads the connection's
 * SessionInfo and calls the resolver anew each time, so a session or header factory that appears
 * after construction is used from the next call on. Replies pass through unchanged.
 */
using SydaRel.EvdavexServices;
using System;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;


namespace SydaRel.Extensions
{
  public class SessionBehavior : IEndpointBehavior, IClientMessageInspector
  {
    /// <summary>
    /// Add a message header to each message that
    /// client application sends to the service endpoint
    /// </summary>
    public virtual object BeforeSendRequest(ref Message request, System.ServiceModel.IClientChannel channel)
    {
      if (request == null) { throw new ArgumentNullException("request"); }
      if (channel == null) { throw new ArgumentNullException("channel"); }

      // While the connection has no session info, no header is added, but the request is still
      // sent.
      if (Connection.SessionInfo != null)
      {
        // The resolver runs once per request; if it returns null, the header is skipped without
        // error.
        SessionHeaderFactory headerFactory = SessionHeaderFactoryResolver();
        if (headerFactory != null)
        {
          request.Headers.Add(headerFactory.CreateHeader(Connection.SessionInfo.Key));
        }
      }

      // The returned null is the correlation state handed to AfterReceiveReply, which ignores it.
      return null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public SessionBehavior(ServiceConnection connection, Func<SessionHeaderFactory> sessionHeaderFactoryResolver)
    {
      if (sessionHeaderFactoryResolver == null)
      {
        throw new ArgumentNullException("sessionHeaderFactoryResolver");
      }

      if (connection == null)
      {
        throw new ArgumentNullException("connection");
      }

      SessionHeaderFactoryResolver = sessionHeaderFactoryResolver;
      Connection = connection;
    }

    public Func<SessionHeaderFactory> SessionHeaderFactoryResolver { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set; }

    public ServiceConnection Connection { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private set; }

    public virtual void AfterReceiveReply(ref Message reply, object correlationState) { }

    public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
    {
      if (endpoint == null) { throw new ArgumentNullException("endpoint"); }
      if (clientRuntime == null) { throw new ArgumentNullException("clientRuntime"); }
      // This registration is what makes BeforeSendRequest run for each call on the endpoint.
      clientRuntime.MessageInspectors.Add(this);
    }

    public void AddBindingParameters(ServiceEndpoint endpoint, System.ServiceModel.Channels.BindingParameterCollection bindingParameters) { }
    public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }
    public void Validate(ServiceEndpoint endpoint) { }
  }
}
