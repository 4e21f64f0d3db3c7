/*
 * Tests the main window's save and login buttons, and the classes that write login scripts, find
 * script files and make folders. Script tests read the generated files back as Shift_JIS and look
 * for values that came from the window or from settings. Paths come from C_Config, and
 * DirectoryCheck creates the folders before scripts are written there. Window tests open the
 * window with OpenMain and dispose it before checking what it stored.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CommonSettings;
using MallLauncher.Properties;
using Xunit;

namespace MallLauncher.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void Save_stores_the_tabs_for_a_fresh_CommonSetting()
        {
            using (F_Main main = Ui.OpenMain())
            {
                // The title reflects the refused key that OpenMain wrote.
                Assert.Contains("ライセンス有効期限：1900/01/01", main.Text);
                Ui.Find<TextBox>(main, "tB_R_user_id").Text = "楽天ユーザー";
                Ui.Find<TextBox>(main, "tB_G_skey").Text = "key-1";
                Ui.Find<TextBox>(main, "tB_C_pass").Text = "c-pass";
                Ui.Find<Button>(main, "btnSave").PerformClick();
            }
            // A new instance loaded after the window is disposed shows the values reached storage,
            // not just the form.
            CommonSetting set = new CommonSetting();
            set.Load();
            Assert.Equal("楽天ユーザー", set.R_user_id);
            Assert.Equal("key-1", set.G_skey);
            Assert.Equal("c-pass", set.C_pass);
        }

        [Fact]
        public void Login_with_Internet_Explorer_writes_the_marketplace_script()
        {
            using (F_Main main = Ui.OpenMain())
            {
                Ui.Find<RadioButton>(main, "rbIE").Checked = true;
                Ui.Find<NumericUpDown>(main, "nudWaitSpan").Value = 700;
                Ui.Find<TabControl>(main, "tabControl1").SelectedTab = Ui.Find<TabPage>(main, "tabPageA");
                // The quote tests escaping: the script must hold it doubled inside its VBScript
                // string literal.
                Ui.Find<TextBox>(main, "tB_A_id").Text = "sel\"ler@example.jp";
                Ui.Find<TextBox>(main, "tB_Y_japan_id").Text = "y-id";
                // ここ（Mono）では wscript がないので、開けなかったことを知らせる
                using (Ui.Answer(DialogResult.OK))
                {
                    // Without wscript the click raises a message box. Answer, started before the
                    // click, dismisses it, and leaving the using block disposes the timer.
                    Ui.Find<Button>(main, "btnLoginA").PerformClick();
                }
            }
            string script = File.ReadAllText(new C_Config().directory_ie_a + C_CreateVbs.AMAZON_VBS_FILE, Encoding.GetEncoding("Shift_JIS"));
            Assert.Contains("getElementById(\"ap_email\").Value = \"sel\"\"ler@example.jp\"", script);
            // Comes from the wait-span control set to 700 above.
            Assert.Contains("WScript.Sleep 700", script);
            // Option Explicit の下で waitIE のループが動く
            Assert.Contains("On Error Resume Next\nDim i\nfor i=0 to 10", script.Replace("\r", ""));

            // The Y script is written directly. It is expected to carry the Y ID typed into the
            // window before the A login button was clicked.
            new C_CreateVbs().CreateYahooVBSFile();
            string yahoo = File.ReadAllText(new C_Config().directory_ie_y + C_CreateVbs.YAHOO_VBS_FILE, Encoding.GetEncoding("Shift_JIS"));
            Assert.Contains("getElementById(\"username\").Value=\"y-id\"", yahoo);
        }

        [Fact]
        public void ColorMe_script_follows_the_login_method()
        {
            C_Config cfg = new C_Config();
            cfg.DirectoryCheck();
            // The same file is written twice, once for each login method, and read back after each
            // write. Each method must select a different field and login_column value.
            Settings.Default.colorme_login_method = C_Common.COLORME_LOGIN_SHOPURL;
            new C_CreateVbs().CreateColorMeVBSFile();
            string byUrl = File.ReadAllText(cfg.directory_ie_c + C_CreateVbs.COLORME_VBS_FILE, Encoding.GetEncoding("Shift_JIS"));
            Settings.Default.colorme_login_method = C_Common.COLORME_LOGIN_LOGINID;
            new C_CreateVbs().CreateColorMeVBSFile();
            string byId = File.ReadAllText(cfg.directory_ie_c + C_CreateVbs.COLORME_VBS_FILE, Encoding.GetEncoding("Shift_JIS"));

            Assert.Contains("getElementsByName(\"account\")(0)", byUrl);
            Assert.Contains("getElementById(\"login_column\").Value=\"account\"", byUrl);
            Assert.Contains("getElementsByName(\"login_id\")(0)", byId);
            Assert.Contains("getElementById(\"login_column\").Value=\"\"", byId);
        }

        [Fact]
        public void A_new_C_CreateVbs_removes_old_scripts()
        {
            C_Config cfg = new C_Config();
            cfg.DirectoryCheck();
            File.WriteAllText(cfg.directory_ie_r + C_CreateVbs.RAKUTEN_VBS_FILE, "old");
            // Only the constructor runs, and it must delete a script file that is already present.
            new C_CreateVbs();
            Assert.False(File.Exists(cfg.directory_ie_r + C_CreateVbs.RAKUTEN_VBS_FILE));
        }

        [Fact]
        public void C_FindJsFile_finds_a_script_under_a_Firefox_profile()
        {
            // C_FindJsFile is expected to find a user script inside this profile folder and to
            // give an empty string for a mall that has no script.
            string dir = Ui.AppData + "/Mozilla/Firefox/Profiles/abcd.default/gm_scripts/yahoo";
            Directory.CreateDirectory(dir);
            File.WriteAllText(dir + "/yahoo.user.js", "");
            C_FindJsFile js = new C_FindJsFile();
            Assert.True(File.Exists(js.FfYahoo));
            Assert.EndsWith("yahoo.user.js", js.FfYahoo);
            Assert.Equal("", js.FfAmazon);
        }

        [Fact]
        public void DirectoryCheck_makes_the_21_folders()
        {
            C_Config cfg = new C_Config();
            cfg.DirectoryCheck();
            // Collects, by reflection, every non-public instance field whose name starts with
            // directory_. A new folder field therefore changes the expected count of 21 distinct
            // paths, and two fields sharing one path would lower it.
            string[] dirs = typeof(C_Config).GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Where(f => f.Name.StartsWith("directory_")).Select(f => (string)f.GetValue(cfg)).ToArray();
            Assert.Equal(21, dirs.Distinct().Count());
            Assert.All(dirs, d => Assert.True(Directory.Exists(d), d));
        }
    }
}
