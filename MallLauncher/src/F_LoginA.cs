/*
 * Checks whether the stored e-mail and password can sign in to a seller site by driving an
 * embedded WebBrowser. Login() reloads settings, clears LoginOK and navigates to the sign-out
 * page. Each DocumentCompleted event then moves the private condition field from 1 to 2 to 3, and
 * this field is the only state the two methods share. Each finished outcome sets Status, plus
 * LoginOK on success, and invokes LoginResult directly, so a handler must be attached before
 * Login() is called.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace MallLauncher
{
    public partial class F_LoginA : Form
    {
        /// <summary>
        /// condition
        /// </summary>
        int condition = 0;
        /// <summary>
        /// ステイタスメッセージ
        /// </summary>
        public String Status = "";
        /// <summary>
        /// ログインOKか
        /// </summary>
        public bool LoginOK = false;
        /// <summary>
        /// 設定類
        /// </summary>
        CommonSettings.CommonSetting set = new CommonSettings.CommonSetting();

        public F_LoginA()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ログインページへのアクセス
        /// </summary>
        public void Login()
        {
            // Reset first so a form reused for a second check doesn't keep an earlier success.
            LoginOK = false;
            // Settings are reloaded on every call, so credentials edited since the last check are
            // used.
            set.Load();
            if (set.A_id != "")
            {
                // 0:全部終わるとこ
                // 1:ログイン判定前
                // 2:ログイン中
                // 3:ログイン後、処理後の判定中
                // 100:エラー。全部終わる

                condition = 1;
                // Starting at the sign-out page makes the check begin from a signed-out session
                // rather than one left in the control.
                webB.Navigate("https://sellercentral.amazon.co.jp/gp/sign-in/logout.html/ref=ag_logout_head_home");
            }
            else
            {
                this.Status = "Eメールアドレスが入力されていません";
                // With no e-mail, no page is loaded and LoginResult fires at once with LoginOK
                // still false.
                this.LoginResult(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// ログイン成功かどうか
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void webB_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                // DocumentCompleted can fire several times per navigation, for frames and
                // redirects. Each case acts only when the URL or page text matches; otherwise
                // condition stays unchanged and the next event is examined.
                switch (condition)
                {
                    case 1:
                        // Either the sign-out page or a redirect straight to the home page counts
                        // as signed out, and the home page is then requested to bring up the
                        // sign-in form.
                        if (e.Url.ToString().Contains("https://sellercentral.amazon.co.jp/gp/sign-in/logout.html/") || e.Url.ToString().Contains("https://sellercentral.amazon.co.jp/gp/homepage.html"))
                        {
                            webB.Navigate("https://sellercentral.amazon.co.jp/gp/homepage.html");
                            condition = 2;
                        }
                        break;
                    // idpassword
                    case 2:
                        //サインインする
                        if (e.Url.ToString().Contains("https://sellercentral.amazon.co.jp/gp/homepage.html") && webB.Document.Body.InnerText.Contains("サインインする"))
                        {
                            // The fields are found by ID; if they are absent, GetElementById
                            // returns null, the assignment throws, and the catch reports an error.
                            webB.Document.GetElementById("ap_email").InnerText = set.A_id;
                            webB.Document.GetElementById("ap_password").InnerText = set.A_pass;
                            // Submits the first form on the page, so the credentials must be in
                            // that form.
                            webB.Document.Forms[0].InvokeMember("submit");
                            condition = 3;
                        }
                        break;
                    // 勝敗
                    case 3:
                        // ログインできたらアレ
                        if (e.Url.ToString().IndexOf("https://sellercentral.amazon.co.jp/gp/homepage") == 0 || e.Url.ToString().IndexOf("https://sellercentral.amazon.co.jp/hz/home") == 0)
                        {
                            // Success needs the URL to start with one of the two home paths
                            // (IndexOf == 0), which is stricter than the Contains checks in the
                            // earlier states.
                            this.Status = "ログインできます";
                            this.LoginOK = true;
                            condition = 0;
                            this.LoginResult(this, EventArgs.Empty);
                        }
                        // 文字認証がでたらアレ
                        else if (webB.Document.Body.InnerText.Contains("文字を半角で入力して"))
                        {
                            this.Status = "ログイン時文字認証画面がでます";
                            // A character-check page still sets LoginOK to true; only Status tells
                            // this case apart from a plain success.
                            this.LoginOK = true;
                            condition = 0;
                            this.LoginResult(this, EventArgs.Empty);
                        }
                        // ログイン失敗
                        else if (e.Url.ToString().IndexOf("https://sellercentral.amazon.co.jp/gp/sign-in/sign-in.html") == 0)
                        {
                            this.Status = "ログインに失敗しました。Eメールアドレス/パスワードをご確認ください";
                            // LoginOK stays false from Login(). Any other page in state 3 is
                            // ignored, and the code waits for another event.
                            condition = 0;
                            this.LoginResult(this, EventArgs.Empty);
                        }
                        break;
                }
            }
            catch
            {
                this.Status = "ログイン確認中にエラーが発生いたしました";
                // 100, like 0, matches no case, so later events do nothing until Login() sets
                // condition back to 1.
                condition = 100;
                this.LoginResult(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// ログインしたかどうか
        /// </summary>
        public event EventHandler LoginResult;
    }
}
