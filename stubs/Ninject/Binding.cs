// Stand-in for Ninject (not served here): one binding of a service type and the syntax that fills it.
using System;

namespace Ninject
{
    internal class Binding
    {
        public Type Service { get; set; }
        public Type Implementation { get; set; }
        public bool Singleton { get; set; }
        public object Instance { get; set; }
    }

    public class BindingBuilder<T>
    {
        private readonly Binding _binding;

        internal BindingBuilder(Binding binding)
        {
            _binding = binding;
        }

        public BindingBuilder<T> To<TImplementation>() where TImplementation : T
        {
            _binding.Implementation = typeof(TImplementation);
            return this;
        }

        public void InSingletonScope()
        {
            _binding.Singleton = true;
        }
    }
}
