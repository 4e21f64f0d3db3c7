/*
 * Installer component that runs during uninstall. It asks the user whether saved data should be
 * erased, and on Yes it deletes the per-user roaming MallLauncher folder and each
 * MallLauncher.exe_* folder under the local vendor folder. RunInstaller(true) marks the class for
 * installer tooling to pick up.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.ComponentModel;
using System.Windows.Forms;

namespace DeleteClass
{
    [RunInstaller(true)]
    public class delete : Installer
    {
        private System.ComponentModel.IContainer components = null;

        public delete()
        {
            //この呼び出しはデザイナーで必要です。
            InitializeComponent();
        }

        /// <summary> 
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only when disposing is true, meaning an explicit Dispose
            // rather than finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion

        /// <summary>
        /// アンインストール時にMallLauncher.exeのデータを消去する
        /// </summary>
        /// <param name="savedState">A Hashtable that contains the application's saved state properties (those in the TargetSavedState and UserSavedState property collections--only called from an override in the Installer class)</param>
        public override void Uninstall(IDictionary savedState)
        {
            // The base uninstall runs first, so the prompt appears only if it returns without
            // throwing.
            base.Uninstall(savedState);

            // 削除確認
            if (MessageBox.Show("保存済のデータを削除しますか？", "MallLauncher", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Any exception is shown and swallowed, so the uninstall is not aborted. A failure
                // in the first deletion also skips the second.
                try
                {
                    // 各ユーザーディレクトリ以下のMallLauncherディレクトリを削除
                    String deleteDir = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\SampleVendor\MallLauncher";
                    // The existence check skips the step when nothing was saved. The recursive
                    // delete then removes every file and subfolder.
                    if (System.IO.Directory.Exists(deleteDir))
                        System.IO.Directory.Delete(deleteDir, true);

                    // 情報保存ディレクトリ以下のMallLauncher.exeディレクトリを削除
                    String baseDir = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\SampleVendor";
                    if (System.IO.Directory.Exists(baseDir))
                    {
                        // Only immediate subfolders whose names begin with MallLauncher.exe_
                        // match, for example MallLauncher.exe_abc.
                        string[] exeDirs = System.IO.Directory.GetDirectories(baseDir, "MallLauncher.exe_*");
                        foreach (string exeDir in exeDirs)
                            System.IO.Directory.Delete(exeDir, true);
                    }
                }
                catch (System.Exception e)
                {
                    // エラーメッセージ表示
                    System.Windows.Forms.MessageBox.Show(e.Message);
                }
            }
        }

    }
}
