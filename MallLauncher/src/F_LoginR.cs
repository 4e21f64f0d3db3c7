/*
 * Checks the stored R_ credentials by completing two consecutive forms in a WebBrowser control.
 * Login sets condition to 1 and navigates, and each DocumentCompleted handles one stage and
 * increments condition. Step 1 submits R_login_id and R_login_pass, step 2 confirms that form was
 * accepted and submits R_user_id and R_user_pass, and step 3 confirms the second form and reads
 * any password notices. Every ending sets Status and raises LoginResult.
 */
using System;
using System.Windows.Forms;
using CommonSettings;
namespace MallLauncher {
	public partial class F_LoginR : Form {
		public F_LoginR() {
			InitializeComponent();
		}
		public bool LoginOK = false;
		public event EventHandler LoginResult;
		public string Status = "";
		private CommonSetting set = new CommonSetting();
		public void Login() {
			LoginOK = false;
			set.Load();
			if (set.R_login_id != "") {
				condition = 1;
				webB.Navigate("https://glogin.rms.rakuten.co.jp/?sp_id=1");
			} else {
				Status = "R-LoginIDが入力されていません";
				LoginResult(this, EventArgs.Empty);
			}
		}
		int condition = 0;
		private void webB_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
			try {
				switch (condition) {
					case 1:
						// Each field is focused before its value is set, and onchange is raised on
						// the password, so page handlers tied to those events run before the
						// click.
						webB.Document.All.GetElementsByName("login_id")[0].Focus();
						webB.Document.All.GetElementsByName("login_id")[0].InnerText = set.R_login_id;
						webB.Document.All.GetElementsByName("passwd")[0].Focus();
						webB.Document.All.GetElementsByName("passwd")[0].InnerText = set.R_login_pass;
						webB.Document.All.GetElementsByName("passwd")[0].RaiseEvent("onchange");
						webB.Document.All.GetElementsByName("submit")[0].InvokeMember("click");
						condition++;
						break;
					case 2:
						// If a login_id field is still present after submit, the first form was
						// shown again, and that is taken as rejection.
						if (webB.Document.All.GetElementsByName("login_id").Count > 0) {
							Status = "R-Loginの認証に失敗しました。ID/パスワードをご確認ください";
							condition = 0;
							LoginResult(this, EventArgs.Empty);
							return;
						}
						webB.Document.All.GetElementsByName("user_id")[0].Focus();
						webB.Document.All.GetElementsByName("user_id")[0].InnerText = set.R_user_id;
						webB.Document.All.GetElementsByName("user_passwd")[0].Focus();
						webB.Document.All.GetElementsByName("user_passwd")[0].InnerText = set.R_user_pass;
						webB.Document.All.GetElementsByName("user_passwd")[0].RaiseEvent("onchange");
						webB.Document.All.GetElementsByName("submit")[0].InvokeMember("click");
						condition++;
						break;
					case 3:
						// Likewise, a user_id field still present means the second form was
						// rejected.
						if (webB.Document.All.GetElementsByName("user_id").Count > 0) {
							Status = "楽天会員の認証に失敗しました。ID/パスワードをご確認ください";
							condition = 0;
							LoginResult(this, EventArgs.Empty);
							return;
						}
						Status = "ログインできます";
						LoginOK = true;
						// Takes the four characters after the marker text, or what remains when
						// fewer than four follow it.
						if (webB.Document.Body.InnerText.IndexOf("R-Loginパスワード有効期限切れまで") >= 0) {// 一字一句間違いは許さない
							// Substring starts at the first marker, Replace removes it (and any
							// later copies), then at most four characters remain: if the marker is
							// followed by abcdef, the result is abcd; if by ab, it is ab.
							string str = webB.Document.Body.InnerText;
							str = str.Substring(str.IndexOf("R-Loginパスワード有効期限切れまで"));
							str = str.Replace("R-Loginパスワード有効期限切れまで", "");
							str = str.Substring(0, Math.Min(4, str.Length));
							Status += "（有効期限切れ：" + str + "）";
						}
						// This check reads InnerHtml rather than InnerText, so it matches only
						// when the notice appears in the markup with no tags inside it.
						if (webB.Document.Body.InnerHtml.IndexOf("R-Loginパスワードの変更時期です") >= 0) {// 一字一句間違いは許さない
							Status += "（R-Loginパスワードの変更時期です）";
						}
						// condition becomes 4, which matches no case, so further page loads are
						// ignored.
						condition++;
						LoginResult(this, EventArgs.Empty);
						break;
				}
			} catch {
				Status = "ログイン確認中にエラーが発生いたしました";
				// 100 matches no case, so later events are ignored until Login restarts the
				// sequence.
				condition = 100;
				LoginResult(this, EventArgs.Empty);
			}
		}

	}
}
