// Stand-in for PostSharp's method boundary aspect types (PostSharp.Aspects, PostSharp.Aspects.Configuration):
// only the members the core's MethodTraceLoggingAttribute overrides and reads. PostSharp's build-time weaver,
// which calls these hooks around each marked method, is not part of the stand-in.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace PostSharp.Aspects
{
    /// <summary>What the woven code does after an OnException handler returns.</summary>
    public enum FlowBehavior
    {
        Default,
        Continue,
        RethrowException,
        Return,
        ThrowException,
        Yield,
        MarkAsHandled
    }

    /// <summary>Build-time information about the method an aspect is applied to.</summary>
    public class AspectInfo
    {
    }

    /// <summary>The arguments of the intercepted call.</summary>
    public class Arguments : List<object>
    {
        public Arguments(IEnumerable<object> values) : base(values)
        {
        }

        public object GetArgument(int index)
        {
            return this[index];
        }
    }

    /// <summary>The state of an intercepted call handed to the aspect hooks.</summary>
    public class MethodExecutionArgs
    {
        public MethodExecutionArgs(object instance, Arguments arguments)
        {
            Instance = instance;
            Arguments = arguments;
        }

        public object Instance { get; private set; }

        public Arguments Arguments { get; private set; }

        public MethodBase Method { get; set; }

        public object ReturnValue { get; set; }

        public Exception Exception { get; set; }

        public FlowBehavior FlowBehavior { get; set; }
    }

    /// <summary>Base of an aspect whose hooks run on entry, exit, success and exception of a method.</summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property, AllowMultiple = true)]
    public abstract class OnMethodBoundaryAspect : Attribute
    {
        protected virtual void SetAspectConfiguration(Configuration.AspectConfiguration aspectConfiguration, MethodBase targetMethod)
        {
        }

        public virtual void CompileTimeInitialize(MethodBase method, AspectInfo aspectInfo)
        {
        }

        public virtual void OnEntry(MethodExecutionArgs args)
        {
        }

        public virtual void OnExit(MethodExecutionArgs args)
        {
        }

        public virtual void OnSuccess(MethodExecutionArgs args)
        {
        }

        public virtual void OnException(MethodExecutionArgs args)
        {
        }
    }
}

namespace PostSharp.Aspects.Configuration
{
    /// <summary>Configuration of an aspect; the priority orders aspects on one method.</summary>
    public class AspectConfiguration
    {
        public int? AspectPriority { get; set; }
    }
}
