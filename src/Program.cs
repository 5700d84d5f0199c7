/*
 * Starts the Windows Forms application. A file check runs first, then the command-line arguments
 * are joined into one project path. If that path names a file that cannot be opened for
 * read-write, the program stops with a message. Otherwise it installs exception handlers, sets
 * visual styles and runs the main form with the path, which may be empty.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using HMI.Utils;

namespace HMI
{
    static class Program
    {

        /// <summary>
        /// The value _lopen returns on failure; IsOccupied compares against it.
        /// </summary>
        public static readonly int HFILE_ERROR = -1;

        [DllImport("kernel32.dll")]
        public static extern int _lopen(string lpPathName, int iReadWrite);

        [DllImport("kernel32.dll")]
        public static extern bool CloseHandle(IntPtr hObject);

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [STAThread]
        static void Main(string[] args)
        {
            string message = String.Empty;
            var isErr = false;

            // A failed check ends startup before any window exists, after a message box that
            // holds the (empty) message.
            if (!SWFileCheck.CheckFile())
            {
                isErr = true;
            }

            if (isErr)
            {
                MessageBox.Show(message + "");
                Application.Exit();
                return;
            }

            String CurFilePath = "";

            // A path with unquoted spaces arrives as several arguments, so they are rejoined with
            // single spaces: {"D:\My", "Proj.hmi"} builds " D:\My Proj.hmi", and Trim gives "D:\My
            // Proj.hmi". Runs of several spaces inside a path come back as one.
            if ((args != null) && (args.Length > 0))
            {
                int i = 0;
                while (i < args.Length)
                {
                    CurFilePath += " " + args[i];
                    i++;
                }
                CurFilePath = CurFilePath.Trim();
            }
            else
            {
                CurFilePath = "";
            }

            // File.Exists returns false for an empty path, so with no arguments the lock check is
            // skipped and MainFrom receives "".
            if (System.IO.File.Exists(CurFilePath))
            {
                // Returning here ends Main before Application.Run, so no second main window opens
                // on a file that is already held.
                if (IsOccupied(CurFilePath))
                {
                    MessageBox.Show("Project File Has Been Opened!!!");
                    return;
                }
            }

            Console.WriteLine("");

            // These calls must come before any form is created, because SetUnhandledExceptionMode
            // throws once windows exist. CatchException sends UI-thread exceptions to
            // Application_ThreadException, which shows the message and lets the program go on.
            // AppDomain.UnhandledException only observes other exceptions; the process still ends.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            // SetCompatibleTextRenderingDefault also throws if called after the first window is
            // created, so both calls stay ahead of Application.Run.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Blocks until the main form closes; Main returns after that.
            Application.Run(new MainFrom(CurFilePath));
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            try
            {
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // Only the exception's Message is shown; the type and stack trace are not.
            MessageBox.Show(e.Exception.Message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetExceptionMsg(object ex, object backStr)
        {
            string message = "";
            try
            {
                return null;
            }
            catch (Exception exx)
            {
            }
            return message;
        }

        /// <summary>
        /// 项目条目锁定方法
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsOccupied(string filePath)
        {
            bool occupied = false;
            // Any failure to open the file for read-write counts as occupied, including a file
            // locked by another process.
            int vHandle = _lopen(filePath, 2);
            if (vHandle == HFILE_ERROR)
            {
                occupied = true;
            }
            // The handle is closed before returning, so the check itself does not keep the file
            // open.
            CloseHandle(new IntPtr(vHandle));
            return occupied;
        }
    }
}
