/*
 * Two static helpers that report problems instead of throwing. StartProcess starts a program or
 * opens a file through the shell, with optional arguments, and shows a message box if that fails.
 * GetIEPath reads the Internet Explorer executable path from the machine registry and returns an
 * empty string when the path can't be found. The class also declares two integer constants, 0 and
 * 1.
 */
using System;
using System.Windows.Forms;

namespace MallLauncher
{
    class C_Common
    {
        /// <summary>
        /// ID
        /// </summary>
        public const int COLORME_LOGIN_LOGINID = 0;

        /// <summary>
        /// ShopURLを取得
        /// </summary>
        public const int COLORME_LOGIN_SHOPURL = 1;

        /// <summary>
        /// ファイルを開く
        /// </summary>
        /// <param name="FilePath"></param>
        /// <param name="Arguments"></param>
        public static void StartProcess(String FilePath,String Arguments)
        {
            // Starting a program or opening a file: a failure is shown in a message box. The
            // Process object is closed either way; the started program keeps running.
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            try
            {
                System.Diagnostics.ProcessStartInfo startInfo =
                    new System.Diagnostics.ProcessStartInfo(FilePath);
                // Only a non-empty string is copied into the start info; an empty string leaves
                // the default arguments.
                if (Arguments != "")
                {
                    startInfo.Arguments = Arguments;
                }
                proc.StartInfo = startInfo;
                proc.Start();
            }
            catch
            {
                // The catch covers both building the start info and starting the process, so a bad
                // path and a missing program both end here, with the path shown in the message.
                MessageBox.Show(FilePath + " を開けませんでした。", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                proc.Close();
            }
        }

        /// <summary>
        /// IEのパスを取得
        /// </summary>
        /// <returns></returns>
        public static String GetIEPath()
        {
            // The empty string is the not-found result for every failure: missing key, missing or
            // blank default value, or an exception.
            String ret = "";
            try
            {
                // The unnamed default value of the App Paths entry holds the executable path; the
                // key is opened read-only under LocalMachine and disposed by the using block.
                using (Microsoft.Win32.RegistryKey regKey =
                    Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
                        @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\IEXPLORE.EXE"))
                if (regKey != null)
                {
                    // GetValue(String.Empty) reads the default value; if it is not a string the
                    // cast throws and the catch returns "".
                    String pt = (String)regKey.GetValue(String.Empty);
                    if (pt == null)
                    {
                        return ret;
                    }
                    // Trimmed so a whitespace-only value counts as absent, and a path with
                    // surrounding spaces is returned without them.
                    pt = pt.Trim();
                    if (pt.Length == 0)
                    {
                        return ret;
                    }
                    ret = pt;
                }
            }
            catch
            {

                return "";
            }
            return ret;
        }

    }
}
