/*
 * Adds client message inspectors to a WCF endpoint. The inspector factory is given at construction
 * and is called when the endpoint's client runtime is applied, and each inspector it yields is
 * appended to that runtime's inspector list. The validation, binding and dispatch hooks do
 * nothing, so the behavior affects only the client side.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Runtime.CompilerServices;

namespace SydaRel.Extensions
{
    /// <summary>
    /// Allows interception of a WCF message by using registered client message inspectors.
    /// </summary>
    class MessageInterceptionBehavior : IEndpointBehavior
    {
        /// <remarks>
        /// Creates the list of <see cref="IClientMessageInspector"/>.
        /// </remarks>
        public Func<IEnumerable<IClientMessageInspector>> MessageInspectorsFactory { get; private set; }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public MessageInterceptionBehavior(Func<IEnumerable<IClientMessageInspector>> messageInspectorsFactory)
        {
            // A null factory is rejected here so that it does not fail later inside
            // ApplyClientBehavior.
            if (messageInspectorsFactory == null)
            {
                throw new ArgumentNullException("messageInspectorsFactory");
            }

            MessageInspectorsFactory = messageInspectorsFactory;
        }

        /// <summary>
        /// Validation, binding parameters and dispatch are empty because IEndpointBehavior requires
        /// these members.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Validate(ServiceEndpoint endpoint) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddBindingParameters(ServiceEndpoint endpoint, System.ServiceModel.Channels.BindingParameterCollection bindingParameters) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ApplyDispatchBehavior(System.ServiceModel.Description.ServiceEndpoint endpoint, System.ServiceModel.Dispatcher.EndpointDispatcher endpointDispatcher) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ApplyClientBehavior(System.ServiceModel.Description.ServiceEndpoint endpoint, System.ServiceModel.Dispatcher.ClientRuntime clientRuntime)
        {
            if (endpoint == null)
            {
                throw new ArgumentNullException("endpoint");
            }
            if (clientRuntime == null)
            {
                throw new ArgumentNullException("clientRuntime");
            }

            /// Register all inspectors
            using (var messageInspectorEnumerator = MessageInspectorsFactory().GetEnumerator())
            {
                // The factory is called once for each ApplyClientBehavior call, so each client
                // runtime gets the inspectors produced at that moment, and disposing the
                // enumerator releases any iterator state.
                while (messageInspectorEnumerator.MoveNext())
                {
                    clientRuntime.MessageInspectors.Add(messageInspectorEnumerator.Current);
                }
            }
        }
    }
}
