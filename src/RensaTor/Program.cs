using System;
using System.Windows.Forms;
using System.Threading;
using System.Windows.Forms.DataVisualization.Charting;
using System.Data.SQLite;
using ICSharpCode.SharpZipLib.Zip;
using SymeRio;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;


namespace RensaTor
{
   class NativeMethods
   {
      // See http://msdn.microsoft.com/en-us/library/ms644952.aspx
      public const int HWND_BROADCAST = 0xffff;

      // See http://msdn.microsoft.com/en-us/library/aa363480.aspx
      public const int WM_DEVICECHANGE = 0x0219;
      public const int DBT_DEVICEARRIVAL = 0x8000;
      public const int DBT_DEVICEREMOVECOMPLETE = 0x8004;

      // See http://msdn.microsoft.com/en-us/library/ms644947.aspx
      [DllImport("user32")]
      [return: MarshalAs(UnmanagedType.Bool)]
      public static extern bool PostMessage(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam);

      // See http://msdn.microsoft.com/en-us/library/ms644947.aspx
      [DllImport("user32")]
      public static extern int RegisterWindowMessage(string message);

      /// <summary>
      /// Every process that registers the same string gets the same message id, so the running copy
      /// and the new one agree on it.
      /// </summary>
      public static readonly int WM_SHOWME = RegisterWindowMessage("WM_SHOWME");
   }

   static class Program
   {
      /// <summary>
      /// The main entry point for the application.
      /// </summary>
      [STAThread]
      static void Main()
      {
         // to catch any errors when loading program
         AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

         // With a zero timeout the call returns at once, and it is true only for the process that
         // holds the named mutex; a second launch falls to the else branch.
         if (mutex.WaitOne(TimeSpan.Zero, true))
         {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new rensaTor());
            // Ownership is kept until the main window closes, so the single-instance check covers
            // the whole run.
            mutex.ReleaseMutex();
         }
         else //ugs tool is already running, ask it to show itself instead
         {
            // send our Win32 message to make the currently running instance
            // jump on top of all the other windows
            NativeMethods.PostMessage((IntPtr)NativeMethods.HWND_BROADCAST,
                 NativeMethods.WM_SHOWME, IntPtr.Zero, IntPtr.Zero);
         }
      }

      /// <summary>
      /// This name is the single-instance identity across processes; changing it lets two copies
      /// run side by side.
      /// </summary>
      static Mutex mutex = new Mutex(true, "397a54b3-4019-43e6-ba14-5bafa9a2214d");

      // for tracking any bugs in the program
      static void CurrentDomain_UnhandledException(
            object sender, UnhandledExceptionEventArgs e)
      {
         try
         {
            Exception ex = e.ExceptionObject as Exception;
            string errorMsg = "Whoops! Please contact the developers with the following" +
                  " information:\n\n";
            errorMsg += ex.GetType().ToString() + " \n\n";
            errorMsg += ex.Message + " \n\nStack Trace: \n" + ex.StackTrace + " \n\n";

            MessageBox.Show(errorMsg, "Fatal Error", MessageBoxButtons.OK,
                  MessageBoxIcon.Error);
         }
         finally
         {
            // In finally so the application exits even if building or showing the message throws.
            Application.Exit();
         }
      }
   }
}
