/*
 * Checks a merchant site's ID and password, plus a key value that Login() appends to the top-page
 * URL. Login() requires the ID and then the key before navigating. In state 1 the page decides the
 * next step: a bad-key message, a login form to fill and submit, an already-signed-in home page
 * that is signed out, or anything else, which is reported as an error. State 2 reads the page
 * after submission and reports the result through Status, LoginOK and LoginResult.
 */
using System;
using System.Windows.Forms;

namespace MallLauncher
{
    public partial class F_LoginG : Form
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

        public F_LoginG()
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
            if (set.G_id != "")
            {
                // The ID is checked first, so when both values are empty the status reports the
                // missing ID.
                if (set.G_skey != "")
                {
                    condition = 1;
                    // The key is passed as the skey query value; state 1 then reads the page the
                    // site returns for it.
                    webB.Navigate("https://shop.groupon.jp/merchants-top/?skey=" + set.G_skey);
                }
                else
                {
                    this.Status = "skeyが入力されていません";
                    this.LoginResult(this, EventArgs.Empty);
                }
            }
            else
            {
                this.Status = "IDが入力されていません";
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
                        // Tested first, so a bad-key message wins even if login fields are also
                        // present.
                        if (webB.Document.Body.InnerText.IndexOf("キーが正しくありません") >= 0)
                        {
                            this.Status = "skeyが正しく設定されていません";
                            this.LoginResult(this, EventArgs.Empty);
                        }
                        else if (webB.Document.All.GetElementsByName("shop_id").Count > 0 && webB.Document.All.GetElementsByName("shop_passwd").Count > 0)
                        {
                            // The Count checks above guarantee that index 0 exists for both named
                            // fields.
                            webB.Document.All.GetElementsByName("shop_id")[0].InnerText = set.G_id;
                            webB.Document.All.GetElementsByName("shop_passwd")[0].InnerText = set.G_pass;
                            // Submits the first form element on the page.
                            webB.Document.GetElementsByTagName("form")[0].InvokeMember("submit");
                            condition++;
                        }
                        else if (webB.Document.Title == "ホーム - GROUPON(グルーポン) Merchant Center")
                        {
                            // An existing session shows the home page title. Signing out leaves
                            // condition at 1, so the page that follows the sign-out goes through
                            // this case again.
                            webB.Navigate("https://shop.groupon.jp/merchants-logout/");
                        }
                        else
                        {
                            // condition stays 1 here, so another document finishing in state 1 is
                            // evaluated again.
                            this.Status = "ログイン中にエラーが発生しました";
                            this.LoginResult(this, EventArgs.Empty);
                        }
                        break;
                    case 2:
                        // 入力したログイン情報に誤りがあります
                        if (webB.Document.Body.InnerText.IndexOf("入力したログイン情報に誤りがあります") >= 0)
                        {
                            this.Status = "ログインに失敗しました。ID/パスワードをご確認ください";
                        }
                        else
                        {
                            this.Status = "ログインできます";
                            this.LoginOK = true;
                        }
                        // Moved to 3 before raising, so a handler that calls Login() again starts
                        // cleanly at 1.
                        condition++;
                        this.LoginResult(this, EventArgs.Empty);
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
