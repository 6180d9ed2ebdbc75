using System.Diagnostics;

namespace VideoRotatorAndFlipper
{
    /// <summary>
    /// The When Finished actions. They start Windows' own commands (shutdown.exe and
    /// rundll32.exe); here the stand-ins of stubs/tools beside the program receive them.
    /// </summary>
    internal static class ShutdownHelper
    {
        public static void Shutdown() { Run("shutdown.exe", "/s /t 0"); }
        public static void Sleep() { Run("rundll32.exe", "powrprof.dll,SetSuspendState 0,1,0"); }
        public static void Hibernate() { Run("shutdown.exe", "/h"); }
        public static void Logoff() { Run("shutdown.exe", "/l"); }
        public static void Lock() { Run("rundll32.exe", "user32.dll,LockWorkStation"); }
        public static void Restart() { Run("shutdown.exe", "/r /t 0"); }

        private static void Run(string command, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(command, arguments);
            info.UseShellExecute = false;
            info.CreateNoWindow = true;
            Process.Start(info);
        }
    }

    internal static class SleepPreventer
    {
        public static void PreventSleep() { }
    }
}
