/*
 * Constructing a Bootstrapper runs the shared startup initialization, then passes the new instance
 * to RegisterInstance, whose body is empty.
 */
namespace Bootstrap {
  internal partial class Bootstrapper {
      static void RegisterInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public Bootstrapper() {
      // Initialization runs before the instance is handed on, so startup state is ready first.
      InitializeModule();
      RegisterInstance(this);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void InitializeModule() {
      Runtime.StartupHelper.EnsureInitialized();
    }
  }

}
