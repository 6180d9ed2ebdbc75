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

    /// <summary>
    /// Keeps the system awake while the program runs. On Windows it is the thread's execution
    /// state; elsewhere a systemd-inhibit sleep lock held by a command that lasts as long as this
    /// process.
    /// </summary>
    internal static class SleepPreventer
    {
        private const uint ES_CONTINUOUS = 0x80000000;
        private const uint ES_SYSTEM_REQUIRED = 0x00000001;

        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        private static extern uint SetThreadExecutionState(uint esFlags);

        private static System.Diagnostics.Process inhibitor;

        public static void PreventSleep()
        {
            if (System.Environment.OSVersion.Platform == System.PlatformID.Win32NT)
            {
                SetThreadExecutionState(ES_CONTINUOUS | ES_SYSTEM_REQUIRED);
            }
            else if (inhibitor == null || inhibitor.HasExited)
            {
                int pid = System.Diagnostics.Process.GetCurrentProcess().Id;
                inhibitor = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("systemd-inhibit",
                    "--what=sleep:idle --who=\"" + AppInfo.AppName + "\" --why=\"Prevent Sleep\" --mode=block tail --pid=" + pid + " -f /dev/null")
                    { UseShellExecute = false });
            }
        }

        public static void AllowSleep()
        {
            if (System.Environment.OSVersion.Platform == System.PlatformID.Win32NT)
            {
                SetThreadExecutionState(ES_CONTINUOUS);
            }
            else if (inhibitor != null && !inhibitor.HasExited)
            {
                inhibitor.Kill();
            }
        }
    }
}
