// Stand-in for Unity's interception extension (Microsoft.Practices.Unity.InterceptionExtension /
// Unity.Interception), which is not served on NuGet: the behavior contract and the call/return
// objects a behavior sees. Only the members SydaRel calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Microsoft.Practices.Unity.InterceptionExtension
{
    /// <summary>
    /// A step in the interception pipeline around each call.
    /// </summary>
    public interface IInterceptionBehavior
    {
        IMethodReturn Invoke(IMethodInvocation input, GetNextInterceptionBehaviorDelegate getNext);

        IEnumerable<Type> GetRequiredInterfaces();

        bool WillExecute { get; }
    }

    public delegate IMethodReturn InvokeInterceptionBehaviorDelegate(IMethodInvocation input, GetNextInterceptionBehaviorDelegate getNext);

    public delegate InvokeInterceptionBehaviorDelegate GetNextInterceptionBehaviorDelegate();

    /// <summary>
    /// One intercepted call.
    /// </summary>
    public interface IMethodInvocation
    {
        MethodBase MethodBase { get; }

        IParameterCollection Inputs { get; }
    }

    /// <summary>
    /// The input arguments of a call, by position.
    /// </summary>
    public interface IParameterCollection
    {
        object this[int index] { get; }
    }

    /// <summary>
    /// The outcome of a call: a return value or the exception the call threw.
    /// </summary>
    public interface IMethodReturn
    {
        object ReturnValue { get; set; }

        Exception Exception { get; set; }
    }

    internal class MethodInvocation : IMethodInvocation, IParameterCollection
    {
        public MethodInvocation(MethodBase method, object[] arguments)
        {
            MethodBase = method;
            Arguments = arguments;
        }

        public MethodBase MethodBase { get; private set; }

        public object[] Arguments { get; private set; }

        public IParameterCollection Inputs
        {
            get { return this; }
        }

        public object this[int index]
        {
            get { return Arguments[index]; }
        }
    }

    internal class MethodReturn : IMethodReturn
    {
        public MethodReturn(object returnValue, Exception exception)
        {
            ReturnValue = returnValue;
            Exception = exception;
        }

        public object ReturnValue { get; set; }

        public Exception Exception { get; set; }
    }
}
