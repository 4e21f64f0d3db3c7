/*
 * Runs the same check for another site's e-mail and password, matching page text instead of URLs.
 * Login() signs out; state 1 waits for the guest greeting and then opens the member page; state 2
 * fills and submits the login form; state 3 decides the result from the first page after
 * submission. In state 2 the hidden form shows itself when an image check appears, so the user can
 * answer it, and hides again once the check succeeds.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace MallLauncher
{
    public partial class F_LoginB : Form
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

        public F_LoginB()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ログインページへのアクセス
        /// </summary>
        public void Login()
        {
            LoginOK = false;
            set.Load();
            if (set.B_id != "")
            {
                condition = 1;
                // Signing out first means state 1 can rely on the guest greeting to know the
                // session is clear.
                webB.Navigate("http://www.bidders.co.jp/dap/sv/Logout");
            }
            else
            {
                this.Status = "Eメールアドレスが入力されていません";
                this.LoginResult(this, EventArgs.Empty);
            }
        }

        private void webB_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                switch (condition)
                {
                    case 1:
                        // This state tests InnerHtml, while the later states test InnerText.
                        if (webB.Document.Body.InnerHtml.Contains("ようこそゲストさん"))
                        {
                            webB.Navigate("http://www.bidders.co.jp/mypage/index.html?aff_id=psf051");
                            condition = 2;
                        }
                        break;
                    case 2:
                        // 画像認証あり
                        if (webB.Document.Body.InnerText.IndexOf("画像認証の入力") > 0)
                        {
                            // Shows the form so the user can finish the image check; condition
                            // stays 2, so the next page is checked again.
                            this.Show();
                        }

                        // 画像認証成功
                        if (webB.Document.Body.InnerText.IndexOf("画像認証に成功しました") > 0)
                        {
                            // After a passed image check, clicks the first input element on the
                            // page and hides the form again.
                            webB.Document.GetElementsByTagName("input")[0].InvokeMember("click");
                            this.Hide();
                        }

                        // ログインフォーム
                        if (webB.Document.Body.InnerText.IndexOf("Eメールアドレス") > 0 && webB.Document.Body.InnerText.IndexOf("パスワード") > 0)
                        {
                            // The three tests in state 2 are independent ifs, so one page can
                            // trigger more than one of them. Credentials go into the first
                            // elements named login_id and password.
                            webB.Document.All.GetElementsByName("login_id")[0].InnerText = set.B_id;
                            webB.Document.All.GetElementsByName("password")[0].InnerText = set.B_pass;
                            webB.Document.Forms[0].InvokeMember("submit");
                            condition = 3;
                        }
                        break;
                    case 3:
                        // 間違っています。
                        if (webB.Document.Body.InnerText.IndexOf("間違っています。") >= 0)
                        {
                            // Only the error phrase means failure; any other page after submission
                            // is read as success.
                            this.Status = "ログインに失敗しました。Eメールアドレス/パスワードをご確認ください";
                        }
                        else
                        {
                            this.Status = "ログインできます";
                            this.LoginOK = true;
                        }
                        this.LoginResult(this, EventArgs.Empty);
                        // Moves to 4, which matches no case, so the result is raised only once per
                        // Login().
                        condition++;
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
        /// ログインしたかどうか
        /// </summary>
        public event EventHandler LoginResult;
    }
}
