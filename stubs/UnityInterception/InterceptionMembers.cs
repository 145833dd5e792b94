// Stand-in for Unity's interception extension (Microsoft.Practices.Unity.InterceptionExtension /
// Unity.Interception), which is not served on NuGet: the registration members
// Interceptor<TInterceptor> and InterceptionBehavior<TBehavior>. Only the members SydaRel calls.
using System;
using Unity.Injection;
using Unity.Policy;

namespace Microsoft.Practices.Unity.InterceptionExtension
{
    /// <summary>
    /// Registration member naming the interceptor that makes the proxy for this registration.
    /// </summary>
    public class Interceptor<TInterceptor> : InjectionMember
        where TInterceptor : IInstanceInterceptor, new()
    {
        public override void AddPolicies<TContext, TPolicySet>(Type registeredType, Type mappedToType, string name, ref TPolicySet policies)
        {
            policies.Set(typeof(IInstanceInterceptor), new TInterceptor());
        }
    }

    /// <summary>
    /// Registration member adding a behavior (resolved from the container) to the proxy's pipeline.
    /// </summary>
    public class InterceptionBehavior<TBehavior> : InjectionMember
        where TBehavior : class, IInterceptionBehavior
    {
        public override void AddPolicies<TContext, TPolicySet>(Type registeredType, Type mappedToType, string name, ref TPolicySet policies)
        {
            var behaviors = policies.Get(typeof(InterceptionBehaviorsPolicy)) as InterceptionBehaviorsPolicy;
            if (behaviors == null)
            {
                behaviors = new InterceptionBehaviorsPolicy();
                policies.Set(typeof(InterceptionBehaviorsPolicy), behaviors);
            }

            behaviors.Add(typeof(TBehavior));
        }
    }
}
