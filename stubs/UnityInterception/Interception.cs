// Stand-in for Unity's interception extension (Microsoft.Practices.Unity.InterceptionExtension /
// Unity.Interception), which is not served on NuGet: the container extension that adds the
// interception step to Unity 5.11's build chain. Only the members SydaRel calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Unity.Builder;
using Unity.Extension;
using Unity.Strategies;

namespace Microsoft.Practices.Unity.InterceptionExtension
{
    /// <summary>
    /// Container extension: objects built for a registration that names an interceptor and
    /// interception behaviors are handed out wrapped in a proxy that runs those behaviors.
    /// </summary>
    public class Interception : UnityContainerExtension
    {
        protected override void Initialize()
        {
            Context.Strategies.Add(new InstanceInterceptionStrategy(), UnityBuildStage.PostInitialization);
        }
    }

    /// <summary>
    /// Wraps the built object once the build chain has created it (after the factory ran).
    /// </summary>
    internal class InstanceInterceptionStrategy : BuilderStrategy
    {
        public override void PostBuildUp(ref BuilderContext context)
        {
            var registration = context.Registration;
            if (registration == null || context.Existing == null || context.Existing is IInterceptingProxy)
            {
                return;
            }

            var interceptor = registration.Get(typeof(IInstanceInterceptor)) as IInstanceInterceptor;
            var behaviorTypes = registration.Get(typeof(InterceptionBehaviorsPolicy)) as InterceptionBehaviorsPolicy;
            if (interceptor == null || behaviorTypes == null)
            {
                return;
            }

            var behaviors = new List<IInterceptionBehavior>();
            foreach (var behaviorType in behaviorTypes)
            {
                var behavior = (IInterceptionBehavior)context.Resolve(behaviorType, null);
                if (behavior.WillExecute)
                {
                    behaviors.Add(behavior);
                }
            }

            if (behaviors.Count > 0)
            {
                context.Existing = interceptor.CreateProxy(context.RegistrationType, context.Existing, behaviors.ToArray());
            }
        }
    }

    /// <summary>
    /// The behavior types named for one registration, in the order they were given.
    /// </summary>
    internal class InterceptionBehaviorsPolicy : List<Type>
    {
    }

    /// <summary>
    /// Marks a proxy made by an interceptor, so an object is never wrapped twice.
    /// </summary>
    public interface IInterceptingProxy
    {
    }
}
