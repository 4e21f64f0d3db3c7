/*
 * Tests that uninstalling removes saved data only after a Yes answer. Each case seeds a saved
 * account id, a config folder and a user.config store, then runs Uninstall. It reloads the
 * settings and checks all three.
 */
using System.Collections;
using System.IO;
using System.Windows.Forms;
using CommonSettings;
using Xunit;

namespace MallLauncher.Tests
{
    public class UninstallTests
    {
        static string Store
        {
            // A fixed folder under local application data that stands in for the per-user settings
            // store.
            get { return System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + "/SampleVendor/MallLauncher.exe_Url_test/1.0.0"; }
        }

        static void SaveData()
        {
            new C_Config().DirectoryCheck();
            new CommonSetting { A_id = "a@example.jp" }.Save();
            Directory.CreateDirectory(Store);
            File.WriteAllText(Store + "/user.config", "<configuration />");
        }

        /// <summary>
        /// kept is the expected outcome: Yes expects everything gone, so the reloaded id is empty.
        /// </summary>
        [Theory]
        [InlineData(DialogResult.Yes, false)]
        [InlineData(DialogResult.No, true)]
        public void Uninstall_removes_the_saved_data_only_when_answered_yes(DialogResult answer, bool kept)
        {
            SaveData();
            using (Ui.Answer(answer))
            {
                new DeleteClass.delete().Uninstall(new Hashtable());
            }
            CommonSetting set = new CommonSetting();
            set.Load();
            Assert.Equal(kept ? "a@example.jp" : "", set.A_id);
            Assert.Equal(kept, Directory.Exists(new C_Config().directory_ie_r));
            Assert.Equal(kept, Directory.Exists(Store));
        }
    }
}
