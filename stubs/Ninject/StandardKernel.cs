// Stand-in for Ninject (not served here): a kernel that builds bound and concrete types by constructor injection, keeping singletons.
using System;
using System.Collections.Generic;
using System.Linq;
using Ninject.Modules;

namespace Ninject
{
    public class StandardKernel
    {
        private readonly Dictionary<Type, Binding> _bindings = new Dictionary<Type, Binding>();
        private readonly HashSet<Type> _building = new HashSet<Type>();
        private readonly object _sync = new object();

        public StandardKernel(params NinjectModule[] modules)
        {
            foreach (var module in modules)
            {
                module.Load();
                foreach (var binding in module.Bindings)
                {
                    // A later binding for the same service replaces the earlier one, while Ninject
                    // keeps all of them and throws on an ambiguous Get.
                    _bindings[binding.Service] = binding;
                }
            }
        }

        public T Get<T>()
        {
            return (T)Get(typeof(T));
        }

        public object Get(Type service)
        {
            var instance = TryGet(service);
            if (instance == null)
            {
                throw new ActivationException("Error activating " + service.FullName + ": no binding and no constructor that can be filled.");
            }
            return instance;
        }

        public object TryGet(Type service)
        {
            lock (_sync)
            {
                return Resolve(service);
            }
        }

        public IEnumerable<object> GetAll(Type service)
        {
            lock (_sync)
            {
                Binding binding;
                return _bindings.TryGetValue(service, out binding) ? new[] { Activate(binding) } : new object[0];
            }
        }

        private object Resolve(Type service)
        {
            Binding binding;
            if (_bindings.TryGetValue(service, out binding))
            {
                return Activate(binding);
            }
            if (!service.IsClass || service.IsAbstract || service.ContainsGenericParameters || service == typeof(string))
            {
                return null;
            }
            return Create(service);
        }

        private object Activate(Binding binding)
        {
            if (binding.Instance != null)
            {
                return binding.Instance;
            }
            var instance = Create(binding.Implementation);
            if (instance == null)
            {
                throw new ActivationException("Error activating " + binding.Service.FullName + " using " + binding.Implementation.FullName + ": no constructor that can be filled, or a cyclic dependency.");
            }
            if (binding.Singleton)
            {
                binding.Instance = instance;
            }
            return instance;
        }

        private object Create(Type type)
        {
            // A cycle makes this type unresolvable, so the caller moves on to a smaller
            // constructor, whereas Ninject reports a cyclic dependency as an error.
            if (!_building.Add(type))
            {
                return null;
            }
            try
            {
                foreach (var constructor in type.GetConstructors().OrderByDescending(c => c.GetParameters().Length))
                {
                    var parameters = constructor.GetParameters();
                    var arguments = new object[parameters.Length];
                    var filled = true;
                    for (int i = 0; i < parameters.Length && filled; i++)
                    {
                        arguments[i] = Resolve(parameters[i].ParameterType);
                        filled = arguments[i] != null;
                    }
                    if (filled)
                    {
                        return constructor.Invoke(arguments);
                    }
                }
                return null;
            }
            finally
            {
                _building.Remove(type);
            }
        }
    }

    public class ActivationException : Exception
    {
        public ActivationException(string message) : base(message)
        {
        }
    }
}
