using System;
using System.Windows.Forms;

namespace CL3D
{
    ///<summary>
    ///Mainform for the Creatures Life
    ///</summary>
    [CLSCompliant(true)]
    public class CLIFE3DMAINCLASS
    {
        /// <summary>
        /// The handlers reach the logging through this field.
        /// </summary>
        private static COLOR_3D_LIFE Color3DLIFE;

        /// <summary>
        /// Windows Forms needs a single-threaded apartment for its interface thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                // Both handlers are attached before any window exists, so errors raised while the
                // main window is built or run also reach the logging.
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
                Application.ThreadException += Application_ThreadException;
                Application.EnableVisualStyles();
                // This must run before the first window is created, or Windows Forms throws.
                Application.SetCompatibleTextRenderingDefault(false);
                Color3DLIFE = new COLOR_3D_LIFE();
                System.Windows.Forms.Application.Run(Color3DLIFE);

            }
            catch (System.Exception e)
            {
                // Without a main window there is no logging; the error then goes on to the runtime as it is.
                if (Color3DLIFE == null)
                {
                    throw;
                }
                Color3DLIFE.Ausnahmeprotokollierung(e, true);
            }

        }

        ///<summary>
        ///Dealing with unhandled CurrentDomainExceptions
        ///</summary>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs Ereignisdaten)
        {
            // The thrown object need not derive from Exception, in which case the cast gives null.
            // Before the main window exists, the runtime reports the error itself.
            Exception e = Ereignisdaten.ExceptionObject as Exception;
            Color3DLIFE?.Ausnahmeprotokollierung(e, true);
        }

        ///<summary>
        ///Dealing with unhandled Application_ThreadExceptions
        ///</summary>
        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs Ereignisdaten)
        {
            System.Exception e = Ereignisdaten.Exception;
            Color3DLIFE?.Ausnahmeprotokollierung(e, true);
        }
    } //end of Class
} //end of Namespace
