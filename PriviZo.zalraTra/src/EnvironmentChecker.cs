using System;

namespace PriviZo.zalraTra {
	/// <summary>
    /// Environment Checker class.Build this to custom dll and register for your application, and you will get your os information.
    /// </summary>
    public static class EnvironmentChecker {
    }
}
