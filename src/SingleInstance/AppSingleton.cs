using System;
using System.Threading;

namespace RegeditNavigator.SingleInstance
{
    public static class AppSingleton
    {
        // Held for the life of the process so the mutex is not released early.
        private static Mutex mutex;

        /// <summary>
        /// Ends this process at once when another instance is already running
        /// </summary>
        public static void CheckForAnotherInstance()
        {
            bool createdNew;
            mutex = new Mutex(true, "RegeditNavigator.SingleInstance", out createdNew);
            if (!createdNew)
            {
                Environment.Exit(0);
            }
        }
    }
}
