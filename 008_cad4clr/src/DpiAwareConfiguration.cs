/*
 * Lazily caches the executing assembly, which CadAppDomainManager returns as the entry assembly.
 */
using System.Reflection;

namespace cad4clr
{
    internal class DpiAwareConfiguration
    {
        public Assembly GetAssembly()
        {
            if (_assembly != null)
                return _assembly;

            _assembly = Assembly.GetExecutingAssembly();
            return _assembly;
        }

        private Assembly _assembly;
    }
}
