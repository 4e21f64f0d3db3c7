/*
 * Checks a client ID and password in two steps. Login() opens the client login page. The first
 * DocumentCompleted fills clientId and clientPwd and clicks btnLogin without checking which page
 * loaded. The second looks for the prompt text that reappears on failure, then reports the result
 * through Status, LoginOK and LoginResult.
 */
using System;
using System.Windows.Forms;

namespace MallLauncher
{
    public partial class F_LoginP : Form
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

        public F_LoginP()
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
            if (set.P_id != "")
            {
                condition = 1;
                webB.Navigate("https://cl.ponpare.jp/cw/cwp1000/cwt1000init.do");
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
                        // Nothing checks the page first, so if these names are missing, the [0]
                        // lookup throws and the catch reports an error.
                        webB.Document.All.GetElementsByName("clientId")[0].InnerText = set.P_id;
                        webB.Document.All.GetElementsByName("clientPwd")[0].InnerText = set.P_pass;
                        webB.Document.All.GetElementsByName("btnLogin")[0].InvokeMember("click");
                        condition++;
                        break;
                    case 2:
                        // ユーザーIDとパスワードを入力してください
                        if (webB.Document.Body.InnerText.IndexOf("ユーザーIDとパスワードを入力してください") >= 0)
                        {
                            // Failure is detected only by the prompt text; any other page counts
                            // as success.
                            this.Status = "ログインに失敗しました。ID/パスワードをご確認ください";
                        }
                        else
                        {
                            this.Status = "ログインできます";
                            this.LoginOK = true;
                        }
                        // Moved to 3 before raising, so later events are ignored and a handler may
                        // call Login() again.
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
