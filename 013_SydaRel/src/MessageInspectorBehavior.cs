/*
 * Registers client message inspectors on a client endpoint: when ApplyClientBehavior runs, it
 * calls the factory given to the constructor and adds each inspector returned to the client
 * runtime. The validate, binding-parameter and dispatch hooks are empty, so the behavior affects
 * only the client side. The factory is called on every application, not at construction.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

internal class MessageInspectorBehavior : IEndpointBehavior
{
    private Func<IEnumerable<IClientMessageInspector>> messageInspectorsFactory ;
    public MessageInspectorBehavior(Func<IEnumerable<IClientMessageInspector>> messageInspectorsFactory )
    {
        // Rejecting a null factory here lets ApplyClientBehavior invoke it without a check.
        if(messageInspectorsFactory  == null)
        {
            throw new ArgumentNullException("messageInspectorsFactory");
        }
        this.MessageInspectorsFactory = messageInspectorsFactory;
    }
    public Func<IEnumerable<IClientMessageInspector>> MessageInspectorsFactory
    {
        get { return messageInspectorsFactory; }
        private set { messageInspectorsFactory = value; }
    }
    public void Validate(ServiceEndpoint endpoint)
    {
    }

    public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
    {
    }

    public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
    {
    }

    public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
    {
        if (endpoint ==null)
        {
            throw new ArgumentNullException("endpoint");
        }
        if(clientRuntime == null)
        {
            throw new ArgumentNullException("clientRuntime");
        }
        // The factory runs once per call, so a new sequence is produced each time the behavior is
        // applied.
        foreach (var inspector in MessageInspectorsFactory())
        {
            clientRuntime.MessageInspectors.Add(inspector);
        }
    }
}
