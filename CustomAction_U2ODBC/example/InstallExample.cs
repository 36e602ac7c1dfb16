using System;
using System.Collections;
using System.Configuration.Install;
using System.Reflection;

namespace CustomAction_U2ODBC
{
    /// <summary>
    /// Example host: does the setup's part for CustomAction, as no installer runs here.
    /// Usage: InstallExample.exe TARGETDIR (the install folder, ending in a separator).
    /// </summary>
    public static class InstallExample
    {
        static int Main(string[] args)
        {
            try
            {
                Install(args[0]);
                return 0;
            }
            catch (InstallException ec)
            {
                Console.Error.WriteLine(ec.Message);
                return 1;
            }
        }

        /// <summary>
        /// Runs CustomAction with TARGETDIR as the setup does after install.
        /// </summary>
        public static void Install(string strTargetDir)
        {
            CustomAction action = new CustomAction();
            action.Context = new InstallContext();
            action.Context.Parameters["TARGETDIR"] = strTargetDir;
            IDictionary savedState = new Hashtable();
            Raise(action, "OnBeforeInstall", savedState);
            action.Install(savedState);
            Raise(action, "OnAfterInstall", savedState);
        }

        // The On... methods are protected, so a host reaches them through reflection.
        private static void Raise(Installer installer, string strMethod, IDictionary savedState)
        {
            MethodInfo method = typeof(Installer).GetMethod(strMethod, BindingFlags.Instance | BindingFlags.NonPublic);
            ((Action<IDictionary>)Delegate.CreateDelegate(typeof(Action<IDictionary>), installer, method))(savedState);
        }
    }
}
