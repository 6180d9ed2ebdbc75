using System;
using System.Diagnostics;

namespace VideoRotatorAndFlipper
{
    /// <summary>
    /// Suspends and resumes a process by its id: under Mono on Unix by the stop and continue
    /// signals (kill -STOP / -CONT).
    /// </summary>
    internal static class ProcessControl
    {
        public static void SuspendProcess(int processId)
        {
            Signal("STOP", processId);
        }

        public static void ResumeProcess(int processId)
        {
            Signal("CONT", processId);
        }

        private static void Signal(string signal, int processId)
        {
            ProcessStartInfo info = new ProcessStartInfo("kill", "-" + signal + " " + processId);
            info.UseShellExecute = false;
            info.CreateNoWindow = true;
            using (Process kill = Process.Start(info))
            {
                kill.WaitForExit();
            }
        }
    }
}
