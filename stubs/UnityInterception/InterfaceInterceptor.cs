// Stand-in for Unity's interception extension (Microsoft.Practices.Unity.InterceptionExtension /
// Unity.Interception), which is not served on NuGet: InterfaceInterceptor, the interceptor that
// hands out a proxy implementing the registered interface. Made with a RealProxy around the
// built object; each call runs the behavior pipeline, then the object's own method.
using System;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Microsoft.Practices.Unity.InterceptionExtension
{
    /// <summary>
    /// An interceptor that wraps an existing object behind one of its interfaces.
    /// </summary>
    public interface IInstanceInterceptor
    {
        object CreateProxy(Type interfaceType, object target, IInterceptionBehavior[] behaviors);
    }

    /// <summary>
    /// Intercepts calls made through an interface.
    /// </summary>
    public class InterfaceInterceptor : IInstanceInterceptor
    {
        public object CreateProxy(Type interfaceType, object target, IInterceptionBehavior[] behaviors)
        {
            if (!interfaceType.IsInterface)
            {
                throw new ArgumentException("InterfaceInterceptor can only intercept interfaces: " + interfaceType, "interfaceType");
            }

            return new InterfaceProxy(interfaceType, target, behaviors).GetTransparentProxy();
        }

        private sealed class InterfaceProxy : RealProxy, IRemotingTypeInfo
        {
            private readonly Type m_interfaceType;
            private readonly object m_target;
            private readonly IInterceptionBehavior[] m_behaviors;

            public InterfaceProxy(Type interfaceType, object target, IInterceptionBehavior[] behaviors)
                : base(interfaceType)
            {
                m_interfaceType = interfaceType;
                m_target = target;
                m_behaviors = behaviors;
            }

            public string TypeName
            {
                get { return m_interfaceType.AssemblyQualifiedName; }
                set { }
            }

            // The proxy also answers "is IInterceptingProxy", so it is never wrapped again.
            public bool CanCastTo(Type fromType, object o)
            {
                return fromType.IsAssignableFrom(m_interfaceType) || fromType == typeof(IInterceptingProxy);
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var method = (MethodInfo)call.MethodBase;
                var input = new MethodInvocation(method, call.Args);

                InvokeInterceptionBehaviorDelegate target = (invocation, getNext) => CallTarget(method, invocation);

                // Behavior i gets a getNext that hands out behavior i+1, and the target after the
                // last one; getNext may be called again (a retry), which goes to the target again.
                int index = 0;
                IMethodReturn result = m_behaviors[0].Invoke(input, () =>
                {
                    ++index;
                    return index < m_behaviors.Length ? m_behaviors[index].Invoke : target;
                });

                if (result.Exception != null)
                {
                    return new ReturnMessage(result.Exception, call);
                }

                return new ReturnMessage(result.ReturnValue, input.Arguments, input.Arguments.Length, call.LogicalCallContext, call);
            }

            private IMethodReturn CallTarget(MethodInfo method, IMethodInvocation invocation)
            {
                var arguments = ((MethodInvocation)invocation).Arguments;
                try
                {
                    return new MethodReturn(method.Invoke(m_target, arguments), null);
                }
                catch (TargetInvocationException ex)
                {
                    return new MethodReturn(null, ex.InnerException);
                }
            }
        }
    }
}
