/*
 * Checks the stored Y_japan_id and password against a business portal's sign-in page. Login()
 * signs out; state 1 opens the portal; state 2 waits three seconds, opens the sign-in page and
 * jumps condition to 4. State 4 fills username and passwd, checks persistent and clicks .save;
 * state 5 decides the result by whether passwd is still on the page. A character-check page stops
 * the sequence at 100 with LoginOK false, and case 90 fills the same form and jumps straight to 5.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace MallLauncher
{
    public partial class F_LoginY : Form
    {
        /// <summary>
        /// Step read by webB_DocumentCompleted; 0, 6 and 100 match no case, so further events are
        /// ignored.
        /// </summary>
        int condition = 0;
        // ステイタス
        public String Status = "";
        // ログインOKかどうか
        public bool LoginOK = false;
        /// <summary>
        /// Settings holder, reloaded on each Login() call.
        /// </summary>
        CommonSettings.CommonSetting set = new CommonSettings.CommonSetting();

        public F_LoginY()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Yahoo!クリックポストじゃないよ
        /// </summary>
        public void Login()
        {
            LoginOK = false;
            set.Load();
            if (set.Y_japan_id != "")
            {
                condition = 1;
                webB.Navigate("http://login.yahoo.co.jp/config/login?.lg=jp&.intl=jp&logout=l&.src...");
            }
            else
            {
                this.Status = "Yahoo! JAPAN IDが入力されていません";
                this.LoginResult(this, EventArgs.Empty);
            }
        }

        private void webB_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                switch (condition)
                {
                    // ログインページへのアクセス
                    case 1:
                        // Any document that finishes after the sign-out moves on; this state
                        // checks no page content.
                        webB.Navigate("business.yahoo.co.jp/");
                        condition++;
                        break;
                    // ストアクリエイタープロで次のページへ
                    case 2:
                        // Blocks the calling UI thread for 3000 ms before requesting the sign-in
                        // page.
                        System.Threading.Thread.Sleep(3000);
                        webB.Navigate("https://login.yahoo.co.jp/config/login?.slogin=&.lg=jp&.intl=jp&.src=bizmgr&.done=http%3A%2F%2Flogin.bizmanager.yahoo.co.jp%2Fyidlogin.php%3F.scrumb%3D0%26.done%3Dhttp%253A%252F%252Frdsig.yahoo.co.jp%252Fbizmanager%252Flogin%252Fyid_login%252FRV%253D1%252FRU%253DaHR0cDovL2J1c2luZXNzLnlhaG9vLmNvLmpwLw--");
                        // Skips 3 and goes to 4; cases 3 and 4 share the form-filling code.
                        condition = 4;
                        break;
                    // IDを入力してログインボタン
                    case 3:
                    case 4:
                        // 文字認証が出たらやばい
                        if (webB.Document.Body.InnerText.Contains("文字認証"))
                        {
                            // LoginOK stays false, and condition 100 stops any further steps.
                            this.Status = "ログイン時文字認証画面がでます";
                            condition = 100;
                            this.LoginResult(this, EventArgs.Empty);
                        }
                        else
                        {
                            // If there is no username field, for example on an intermediate page,
                            // condition stays the same and the next document is tried.
                            HtmlElement ele = webB.Document.GetElementById("username");

                            // 一番最初のページの判定を行います
                            if (ele != null)
                            {
                                webB.Document.GetElementById("username").InnerText = set.Y_japan_id;
                                webB.Document.GetElementById("passwd").InnerText = set.Y_japan_pass;
                                webB.Document.GetElementById("persistent").SetAttribute("checked", "");
                                // Clicking .save submits the form, and condition moves to 5 for
                                // the result page.
                                webB.Document.GetElementById(".save").InvokeMember("click");
                                condition++;
                            }
                        }
                        break;
                    case 5:
                        // Incremented first, to 6, so the result is raised once and later events
                        // fall through.
                        condition++;
                        // 失敗するとログイン画面に戻る
                        if (webB.Document.GetElementById("passwd") != null)
                        {
                            // A passwd field still on the page after submission means the sign-in
                            // page came back, which is read as failure.
                            this.Status = "ログインに失敗しました。Yahoo! JAPAN ID/パスワードをご確認ください";
                        }
                        else
                        {
                            this.Status = "ログインできます";
                            this.LoginOK = true;
                        }
                        this.LoginResult(this, EventArgs.Empty);
                        break;
                    // Same filling as state 4, but a character-check page here keeps condition at
                    // 90 without raising LoginResult.
                    case 90:
                        // 文字認証が出たらやばい
                        if (webB.Document.Body.InnerText.Contains("文字認証"))
                        {
                            // やらない
                            condition = 90;
                        }
                        else
                        {
                            webB.Document.GetElementById("username").InnerText = set.Y_japan_id;
                            webB.Document.GetElementById("passwd").InnerText = set.Y_japan_pass;
                            webB.Document.GetElementById("persistent").SetAttribute("checked", "");
                            webB.Document.GetElementById(".save").InvokeMember("click");
                            // Goes straight to 5 so the next page is judged as the result.
                            condition = 5;
                        }
                        break;
                }
            }
            catch
            {
                this.Status = "ログイン確認中にエラーが発生いたしました";
                condition = 100;
                this.LoginResult(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// ログイン したかしてないか
        /// </summary>
        public event EventHandler LoginResult;
    }
}
