// Stand-in for Ninject (not served here): the module and binding syntax that the project's modules call.
using System.Collections.Generic;

namespace Ninject.Modules
{
    public abstract class NinjectModule
    {
        internal readonly List<Binding> Bindings = new List<Binding>();

        public abstract void Load();

        public BindingBuilder<T> Bind<T>()
        {
            var binding = new Binding { Service = typeof(T), Implementation = typeof(T) };
            Bindings.Add(binding);
            return new BindingBuilder<T>(binding);
        }
    }
}
