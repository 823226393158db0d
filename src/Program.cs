using System;
using System.Windows.Forms;
using Pelmeto.Utils;

namespace Pelmeto
{
    static class Program
    {
        public static FrmMain frmMain;

        /// <summary>
        /// Główny punkt wejścia dla aplikacji.
        /// </summary> 
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            DevExpress.UserSkins.BonusSkins.Register();
            DevExpress.Skins.SkinManager.EnableFormSkins();
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = "Caramel";
            DevExpress.LookAndFeel.UserLookAndFeel.Default.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            DevExpress.LookAndFeel.UserLookAndFeel.Default.UseWindowsXPTheme = false;

            DevExpress.Skins.SkinManager.EnableFormSkins();
            DevExpress.LookAndFeel.LookAndFeelHelper.ForceDefaultLookAndFeelChanged();

            
            // The main form is created five seconds after start.
            System.Threading.Thread.Sleep(5000);

            frmMain = new FrmMain(args);
            
            Application.Run(frmMain);
        }

        /// <summary>
        /// Returns another process with the same name whose main module path equals this assembly's
        /// location, or null. Reading MainModule of some processes can throw Win32Exception.
        /// </summary>
        public static System.Diagnostics.Process RunningInstance()
        {
            System.Diagnostics.Process current = System.Diagnostics.Process.GetCurrentProcess();
            System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName(current.ProcessName);

            //Loop through the running processes in with the same name 
            foreach (System.Diagnostics.Process process in processes)
            {
                if (process.Id != current.Id)
                {
                    //Ensure that the process is running from the same location
                    if (System.Reflection.Assembly.GetExecutingAssembly().Location.Replace("/", "") == process.MainModule.FileName)
                    {
                        //Return the other process instance. 
                        return process;
                    }
                }
            }
            //No other instance was found, return null. 
            return null;
        }
    }
}
