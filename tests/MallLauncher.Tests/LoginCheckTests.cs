/*
 * Runs each mall's login check form and the built-in browser against the local MallSites server
 * from the class fixture. SaveAccount stores credentials in CommonSetting. Check then creates the
 * form, calls Login and pumps messages until LoginResult fires. It returns LoginOK, Status and
 * whether the event fired inside Login itself. Only credentials matching the server's accounts
 * file count as right, so a wrong password, an empty ID or a different skey each give that mall's
 * failure text.
 */
using System;
using System.Windows.Forms;
using CommonSettings;
using MallLauncher.Properties;
using Xunit;

namespace MallLauncher.Tests
{
    /// <summary>The check forms and the built-in browser against the MallSites stand-in.</summary>
    public class LoginCheckTests : IClassFixture<MallSitesServer>
    {
        /// <summary>Saves one marketplace's ID and password ("" for none) as the main window does.</summary>
        static void SaveAccount(string mall, string id, string pass)
        {
            // A fresh CommonSetting leaves every other mall at a new instance's values. G_skey
            // always takes the server's value, so only the skey test sees a mismatch.
            CommonSetting set = new CommonSetting { G_skey = "g-key" };
            switch (mall)
            {
                case "Y": set.Y_japan_id = id; set.Y_japan_pass = pass; break;
                case "A": set.A_id = id; set.A_pass = pass; break;
                case "B": set.B_id = id; set.B_pass = pass; break;
                case "G": set.G_id = id; set.G_pass = pass; break;
                case "P": set.P_id = id; set.P_pass = pass; break;
                case "C": set.C_id = id; set.C_pass = pass; break;
            }
            set.Save();
            // Reset on every call, so a test that switches mall C to shop-URL login does not carry
            // that choice into later tests.
            Settings.Default.colorme_login_method = C_Common.COLORME_LOGIN_LOGINID;
        }

        /// <summary>Creates the mall's check form as F_Main does, runs Login and waits for LoginResult.</summary>
        static Tuple<bool, string, bool> Check(string mall)
        {
            // dynamic lets one code path call Login, LoginOK and Status on six unrelated form
            // types.
            dynamic form = null;
            switch (mall)
            {
                case "Y": form = new F_LoginY(); break;
                case "A": form = new F_LoginA(); break;
                case "B": form = new F_LoginB(); break;
                case "G": form = new F_LoginG(); break;
                case "P": form = new F_LoginP(); break;
                case "C": form = new F_LoginC(); break;
            }
            bool done = false;
            // The cast gives the dynamic event a concrete delegate type to add.
            form.LoginResult += (EventHandler)delegate { done = true; };
            form.Login();
            // True only if LoginResult fired inside Login, before any message was pumped. The
            // empty-ID test reads this as proof that no page load happened.
            bool atOnce = done;
            Ui.Pump(() => done);
            // Values are read before Dispose, and the Assert comes after it, so the form is
            // disposed even when no result arrives within Pump's 30 s.
            Tuple<bool, string, bool> result = Tuple.Create((bool)form.LoginOK, (string)form.Status, atOnce);
            ((Form)form).Dispose();
            Assert.True(done, mall + ": no LoginResult");
            return result;
        }

        [Theory]
        [InlineData("Y", "y-id", "y-pass")]
        [InlineData("A", "a@example.jp", "a-pass")]
        [InlineData("B", "b@example.jp", "b-pass")]
        [InlineData("G", "g-id", "g-pass")]
        [InlineData("P", "p-id", "p-pass")]
        [InlineData("C", "c-id", "c-pass")]
        public void The_right_account_can_log_in(string mall, string id, string pass)
        {
            SaveAccount(mall, id, pass);
            Tuple<bool, string, bool> r = Check(mall);
            // Status serves as the failure message, so a refused login shows its reason.
            Assert.True(r.Item1, r.Item2);
            Assert.Equal("ログインできます", r.Item2);
        }

        [Theory]
        [InlineData("Y", "y-id", "ログインに失敗しました。Yahoo! JAPAN ID/パスワードをご確認ください")]
        [InlineData("A", "a@example.jp", "ログインに失敗しました。Eメールアドレス/パスワードをご確認ください")]
        [InlineData("B", "b@example.jp", "ログインに失敗しました。Eメールアドレス/パスワードをご確認ください")]
        [InlineData("G", "g-id", "ログインに失敗しました。ID/パスワードをご確認ください")]
        [InlineData("P", "p-id", "ログインに失敗しました。ID/パスワードをご確認ください")]
        [InlineData("C", "c-id", "ログインに失敗しました。ログインID/パスワードをご確認ください")]
        public void A_wrong_password_is_reported(string mall, string id, string status)
        {
            SaveAccount(mall, id, "wrong");
            Tuple<bool, string, bool> r = Check(mall);
            Assert.False(r.Item1);
            Assert.Equal(status, r.Item2);
        }

        [Theory]
        [InlineData("Y", "Yahoo! JAPAN IDが入力されていません")]
        [InlineData("A", "Eメールアドレスが入力されていません")]
        [InlineData("B", "Eメールアドレスが入力されていません")]
        [InlineData("G", "IDが入力されていません")]
        [InlineData("P", "IDが入力されていません")]
        [InlineData("C", "ログインIDが入力されていません")]
        public void An_empty_ID_is_reported_without_fetching(string mall, string status)
        {
            SaveAccount(mall, "", "");
            Tuple<bool, string, bool> r = Check(mall);
            // An empty ID must be refused before anything is fetched, so the event has to fire
            // during Login itself.
            Assert.True(r.Item3, "LoginResult came after a page load");
            Assert.False(r.Item1);
            Assert.Equal(status, r.Item2);
        }

        [Theory]
        [InlineData("Y", "y-id")]
        [InlineData("A", "a@example.jp")]
        public void Image_text_verification_after_wrong_passwords_is_reported_once(string mall, string id)
        {
            SaveAccount(mall, id, "wrong");
            // One form is reused for every try, just as the main window reuses it, so the server
            // sees repeated failures from the same browser.
            dynamic form = mall == "Y" ? (Form)new F_LoginY() : new F_LoginA();
            int results = 0;
            form.LoginResult += (EventHandler)delegate { results++; };
            // 同じブラウザで3回間違えると、モールは文字認証を求める（F_Main はフォームを使い回す）
            for (int i = 0; i < 4; i++)
            {
                // Reset each round, so after the loop it counts only the fourth Login's events.
                // That fourth Login must report image-text verification exactly once.
                results = 0;
                form.Login();
                Ui.Pump(() => results > 0);
            }
            ((Form)form).Dispose();
            Assert.Equal(1, results);
            Assert.Equal("ログイン時文字認証画面がでます", (string)form.Status);
        }

        [Fact]
        public void A_wrong_Groupon_skey_is_reported()
        {
            // Right ID and password, but an skey other than the server's g-key.
            new CommonSetting { G_id = "g-id", G_pass = "g-pass", G_skey = "other" }.Save();
            Assert.Equal("skeyが正しく設定されていません", Check("G").Item2);
        }

        [Fact]
        public void ColorMe_logs_in_by_shop_URL_when_set_so()
        {
            SaveAccount("C", "c-id", "c-pass");
            // Set after SaveAccount, because SaveAccount resets it to login-ID.
            Settings.Default.colorme_login_method = C_Common.COLORME_LOGIN_SHOPURL;
            Assert.True(Check("C").Item1);
        }

        [Fact]
        public void The_check_button_shows_the_result_on_its_tab()
        {
            using (F_Main main = Ui.OpenMain())
            {
                // Fills the P tab in the main window and clicks its check button. The test then
                // pumps until the status label's text changes from the text in the Pump condition.
                Ui.Find<TabControl>(main, "tabControl1").SelectedTab = Ui.Find<TabPage>(main, "tabPageP");
                Ui.Find<TextBox>(main, "tB_P_id").Text = "p-id";
                Ui.Find<TextBox>(main, "tB_P_pass").Text = "p-pass";
                Ui.Find<Button>(main, "btnCheckP").PerformClick();
                Label status = Ui.Find<Label>(main, "lblStatusP");
                Ui.Pump(() => status.Text != "確認中…");
                Assert.Equal("ログインできます", status.Text);
            }
        }

        [Theory]
        [InlineData(20, "Y", "y-id", "y-pass", 25)]
        [InlineData(30, "A", "a@example.jp", "a-pass", 101)]
        [InlineData(40, "B", "b@example.jp", "b-pass", 43)]
        public void The_built_in_browser_reaches_its_last_step(int start, string mall, string id, string pass, int last)
        {
            SaveAccount(mall, id, pass);
            // start and last are each mall's first and final condition values. The test pumps
            // until condition reaches last, for up to 30 s.
            using (F_login browser = new F_login(start))
            {
                browser.Show();
                browser.Activate();
                Ui.Pump(() => browser.condition == last);
                Assert.Equal(last, browser.condition);
            }
        }
    }
}
