/*
 * Starts the application as a single instance: a named mutex blocks a second launch, saved
 * settings are carried forward once, and a key dialog must return OK before the main form runs,
 * releasing the mutex on both normal exits.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace MallLauncher
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            //ミューテックスの作成、既に存在した場合は処理中断
            Mutex mut = new Mutex(false, "MallLauncher");
            // A zero timeout makes WaitOne return false at once when another process holds the
            // mutex.
            if (!mut.WaitOne(0, false))
            {
                MessageBox.Show("既に起動しています。");
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            
            // Saving IsUpgrade as true stops Upgrade from repeating on later runs.
            if (MallLauncher.Properties.Settings.Default.IsUpgrade == false)
            {
                //過去データの引継ぎ
                MallLauncher.Properties.Settings.Default.Upgrade();
                MallLauncher.Properties.Settings.Default.IsUpgrade = true;
                MallLauncher.Properties.Settings.Default.Save();
            }

            //認証用ダイアログ
            F_KeyCtrl fr_KeyCtrl = new F_KeyCtrl(0);
            // Any result but OK ends the program before the main form opens.
            if (fr_KeyCtrl.DialogResult != DialogResult.OK)
            {
                mut.ReleaseMutex();
                return;
            }

            fr_KeyCtrl.Dispose();
            fr_KeyCtrl = null;

            //メイン画面
            Application.Run(new F_Main());
            
            mut.ReleaseMutex();
        }
    }
}
