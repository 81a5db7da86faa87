// Stand-in for PostSharp (not served here): the aspect base classes, woven at build time by AspectInjector 2.5.0 (served).
// Every attribute derived from OnMethodBoundaryAspect is an AspectInjector trigger; BoundaryAspect runs the triggers of the
// called method around it as PostSharp does: OnEntry, the method, OnSuccess or OnException (rethrown), OnExit; several nest.
using System;
using System.Linq;
using System.Reflection;
using AspectInjector.Broker;

namespace PostSharp.Aspects
{
    [Injection(typeof(BoundaryAspect), Inherited = true)]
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

    [Aspect(Scope.Global)]
    public class BoundaryAspect
    {
        [Advice(Kind.Around, Targets = Target.Method)]
        public object Around([Argument(Source.Target)] Func<object[], object> target, [Argument(Source.Arguments)] object[] arguments,
            [Argument(Source.Instance)] object instance, [Argument(Source.Metadata)] MethodBase method, [Argument(Source.Triggers)] Attribute[] triggers)
        {
            var aspects = triggers.OfType<OnMethodBoundaryAspect>().OrderBy(a => a.Priority).ToArray();
            return Run(aspects, 0, target, instance, arguments, method);
        }

        private static object Run(OnMethodBoundaryAspect[] aspects, int index, Func<object[], object> target, object instance, object[] arguments, MethodBase method)
        {
            if (index == aspects.Length)
            {
                return target(arguments);
            }

            var aspect = aspects[index];
            var args = new MethodExecutionArgs(instance, arguments) { Method = method };
            aspect.OnEntry(args);
            try
            {
                var result = Run(aspects, index + 1, target, instance, arguments, method);
                aspect.OnSuccess(args);
                return result;
            }
            catch (Exception e)
            {
                args.Exception = e;
                aspect.OnException(args);
                // Always rethrown here; in PostSharp, OnException can change FlowBehavior to
                // swallow the exception or return instead.
                throw;
            }
            finally
            {
                aspect.OnExit(args);
            }
        }
    }
}
