/*
 * Checks the stored C_id and C_pass credentials by driving a WebBrowser control through the login
 * page. Login clears LoginOK, calls set.Load and, when an id is present, sets condition to 1 and
 * navigates. DocumentCompleted then fills and submits the form at step 1 and reads the resulting
 * page at step 2. Every ending sets Status and raises LoginResult, after which the caller reads
 * LoginOK and Status.
 */
using System;
using System.Windows.Forms;
using CommonSettings;
namespace MallLauncher {
	public partial class F_LoginC : Form {
		public F_LoginC() {
			InitializeComponent();
		}
		public bool LoginOK = false;
		public event EventHandler LoginResult;
		public string Status = "";
		private CommonSetting set = new CommonSetting();
		public void Login() {
			LoginOK = false;
			set.Load();
			// With an empty id LoginResult is raised synchronously inside Login, with LoginOK
			// still false.
			if (set.C_id != "") {
				condition = 1;
				webB.Navigate("https://admin.shop-pro.jp/?mode=login");
			} else {
				Status = "ログインIDが入力されていません";
				LoginResult(this, EventArgs.Empty);
			}
		}
		int condition = 0;
		private void webB_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
			try {
                switch (condition)
                {
                    case 1:
                        // Completion events for any other URL, such as frames or redirects, are
                        // ignored while condition stays 1.
                        if (e.Url.ToString() == "https://admin.shop-pro.jp/?mode=login")
                        {
                            if (Properties.Settings.Default.colorme_login_method == C_Common.COLORME_LOGIN_LOGINID)
                            {
                                webB.Document.All.GetElementsByName("login_id")[0].InnerText = set.C_id;
                                webB.Document.GetElementById("login_column").SetAttribute("value", "");
                            }
                            else
                            {
                                webB.Document.All.GetElementsByName("account")[0].InnerText = set.C_id;
                                webB.Document.GetElementById("login_column").SetAttribute("value", "account");
                            }
                            webB.Document.All.GetElementsByName("password")[0].InnerText = set.C_pass;
                            webB.Document.Forms[0].InvokeMember("submit");
                            condition = 2;
                        }
                        break;
                    case 2:
                        // Success means only that the failure message is absent: any page after
                        // submit that lacks this text counts as a valid login.
                        if (webB.Document.Body.InnerText.Contains("ログインに失敗しました。"))
                        {
                            Status = "ログインに失敗しました。ログインID/パスワードをご確認ください";
                            condition = 0;
                            LoginResult(this, EventArgs.Empty);
                        }
                        else
                        {
                            Status = "ログインできます";
                            LoginOK = true;
                            condition = 0;
                            LoginResult(this, EventArgs.Empty);
                        }
                        break;
                }
			} catch {
				Status = "ログイン確認中にエラーが発生いたしました";
				// 100 matches no case, so later page loads are ignored until Login sets condition
				// to 1 again.
				condition = 100;
				LoginResult(this, EventArgs.Empty);
			}
		}

	}
}
