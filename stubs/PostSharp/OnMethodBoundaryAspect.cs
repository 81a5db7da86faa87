// Stand-in for PostSharp (not served here, and its build-time weaving has no served equivalent): plain aspect base classes; nothing weaves them.
using System;
using System.Reflection;

namespace PostSharp.Aspects
{
    public abstract class OnMethodBoundaryAspect : Attribute
    {
        public int Priority { get; set; }

        public virtual void OnEntry(MethodExecutionArgs args)
        {
        }

        public virtual void OnSuccess(MethodExecutionArgs args)
        {
        }

        public virtual void OnException(MethodExecutionArgs args)
        {
        }

        public virtual void OnExit(MethodExecutionArgs args)
        {
        }
    }

    public class MethodExecutionArgs
    {
        public MethodExecutionArgs(object instance, object[] arguments)
        {
            Instance = instance;
            Arguments = arguments;
        }

        public object Instance { get; private set; }
        public object[] Arguments { get; private set; }
        public MethodBase Method { get; set; }
        public Exception Exception { get; set; }
        public object MethodExecutionTag { get; set; }
    }
}
