/*
 * Checks for another running instance at startup, then hooks assembly resolution so that
 * assemblies the runtime cannot find are loaded from resources embedded in this executable, named
 * with the app namespace as prefix.
 */
using System;
using System.Linq;
using System.Windows;
using RegeditNavigator.SingleInstance;
using System.Reflection;

namespace RegeditNavigator
{
    public partial class App : Application
    {
        /// <summary>
        /// Entry point of the application
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            AppSingleton.CheckForAnotherInstance();
            base.OnStartup(e);
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomainOnAssemblyResolve;
        }

        private Assembly CurrentDomainOnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            String dllName = !args.Name.Contains(',') ? args.Name :
                (args.Name.Substring(0, args.Name.IndexOf(',')) + ".dll");
            dllName = this.GetType().Namespace + "." + dllName;

            using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(dllName))
            {
                if (stream == null)
                {
                    // No matching resource, so null tells the runtime this handler cannot resolve
                    // the name.
                    return null;
                }
                var assemblyData = new Byte[stream.Length];
                stream.Read(assemblyData, 0, assemblyData.Length);
                return Assembly.Load(assemblyData);
            }
        }
    }
}
