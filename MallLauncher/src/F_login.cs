/*
 * Embedded-browser form that performs a mall login step by step, driven by the state value in
 * condition. The constructor stores the starting code and loads the saved settings; Load opens the
 * first page; each DocumentCompleted event then inspects the page for the current code, fills
 * fields or clicks, and moves condition to the next step. Codes are grouped in tens per mall, and
 * any code without a case, such as 100 after a failure, leaves later page loads untouched.
 * Messages collect in Status and title, and IsOnHost checks the host before credentials are typed.
 * Pop-up windows are redirected into the second and third tabs.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CommonSettings;

namespace MallLauncher {
    public partial class F_login : Form {
        /// <summary>
        /// The tens digit picks the mall and the ones digit the step; codes with no case in
        /// webB1_DocumentCompleted stop the automation.
        /// </summary>
        public int condition;
        /// <summary>
        /// Grows by += as results arrive; it is written to the window caption only in the final
        /// check of code 42 and in the catch block.
        /// </summary>
        private string title = "MallLauncher　ログインフォーム" + "  ★";
        /// <summary>
        /// Latest result or error text.
        /// </summary>
        private string Status = "";

        //設定ファイルのインスタンス
        CommonSetting set = new CommonSetting();
        /// <summary>
        /// 状態の指示を受け取り、ログインフォームを起動する
        /// </summary>
        /// <param name="i">10 楽天に行く,20 Yahooに行く,30 amazonに行く</param>
        public F_login(int i) {
            // set.Load reads the persisted settings, which is why F_Main saves before creating
            // this form; ScriptErrorsSuppressed keeps page script errors from opening dialogs
            // during the automated steps.
            InitializeComponent();

            //状態の変数へ取得した数値を格納
            condition = i;
            //設定情報を読み込む
            set.Load();

            //Scriptエラーのダイアログを抑制
            this.webB1.ScriptErrorsSuppressed = true;
        }

        /// <summary>
        ///引数の状態に応じてブラウザを開く
        /// </summary>
        private void F_login_Load(object sender, EventArgs e) {

            // For 10, 20 and 30 an empty stored ID shows a message and navigates nowhere, so no
            // DocumentCompleted fires and condition never advances; 40 always navigates, and 50 to
            // 70 do nothing.
            switch (condition) {
                case 10://楽天
                    if (set.R_login_id != "") {
                        webB1.Navigate("https://glogin.rms.rakuten.co.jp/?sp_id=1");
                    } else {
                        Status = "R-LoginIDが入力されていません";
                        MessageBox.Show(Status);
                    }
                    break;
                case 20://Yahoo
                    if (set.Y_japan_id != "") {
                        webB1.Navigate("https://login.yahoo.co.jp/config/login?.lg=jp&.intl=jp&logout=l&.src...");
                    } else {
                        Status = "Yahoo! JAPAN IDが入力されていません";
                        MessageBox.Show(Status);
                    }
                    break;
                case 30://Amazon
                    if (set.A_id != "") {
                        webB1.Navigate("https://sellercentral.amazon.co.jp/gp/sign-in/logout.html/ref=ag_logout_head_home");
                    } else {
                        Status = "Eメールアドレスが入力されていません";
                        MessageBox.Show(Status);
                    }
                    break;
                case 40://ＱＯＯ１０
                    webB1.Navigate("http://www.bidders.co.jp/dap/sv/Logout");
                    break;
                case 50://ｅロット
                case 60://ビダーズ
                case 70://オークラ
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// ブラウザの表示を設定内容に応じて切り替えていく
        /// </summary>
        private void webB1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
            try {
                // The address box is refreshed on every completed document, before the state is
                // handled.
                tB_url.Text = webB1.Url.ToString();
                switch (condition) {
                    #region ★★★　楽天
                    case 10://楽天のログイン画面
                        //ログイン
                        if (!IsOnHost("rakuten.co.jp", true)) {
                            break;
                        }
                        // Fields are found by name; indexing [0] throws when none exists, which
                        // the catch block turns into an error status and code 100.
                        webB1.Document.All.GetElementsByName("login_id")[0].Focus();
                        webB1.Document.All.GetElementsByName("login_id")[0].InnerText = set.R_login_id;
                        webB1.Document.All.GetElementsByName("passwd")[0].Focus();
                        webB1.Document.All.GetElementsByName("passwd")[0].InnerText = set.R_login_pass;
                        // The change event is raised after the text is set, then the form is
                        // submitted and the state moves to 11 to read the result.
                        webB1.Document.All.GetElementsByName("passwd")[0].RaiseEvent("onchange");
                        webB1.Document.All.GetElementsByName("submit")[0].InvokeMember("click");
                        condition = 11;
                        break;
                    case 11://楽天Ｒ・Ｌｏｇｉｎログイン時エラーのチェック
                        //失敗時、ID/PWの入力画面に戻る。成功時はもう一つ画面を飛ばす。
                        if (webB1.Document.All.GetElementsByName("login_id").Count > 0) {
                            Status = "R-Loginの認証に失敗しました。ID/パスワードをご確認ください";
                            condition = 100;
                            title += Status;
                            break;
                        } else if (IsOnHost("rakuten.co.jp", true)) {
                            //楽天市場ログイン
                            webB1.Document.All.GetElementsByName("user_id")[0].Focus();
                            webB1.Document.All.GetElementsByName("user_id")[0].InnerText = set.R_user_id;
                            webB1.Document.All.GetElementsByName("user_passwd")[0].Focus();
                            webB1.Document.All.GetElementsByName("user_passwd")[0].InnerText = set.R_user_pass;
                            webB1.Document.All.GetElementsByName("user_passwd")[0].RaiseEvent("onchange");
                            webB1.Document.All.GetElementsByName("submit")[0].InvokeMember("click");
                            condition = 12;
                        }
                        break;
                    case 12://楽天市場ログイン時エラーのチェック
                        //失敗時、ID/PWの入力画面に戻る。成功時はもう一つ画面を飛ばす。
                        if (webB1.Document.All.GetElementsByName("user_id").Count > 0) {
                            Status = "楽天会員の認証に失敗しました。ID/パスワードをご確認ください";
                            condition = 100;
                            title += Status;
                            break;
                        } else {
                            Status = "ログイン完了";
                            //お知らせ画面を飛ばす。
                            webB1.Document.All.GetElementsByName("submit")[0].InvokeMember("click");
                            condition = 13;
                        }
                        break;
                    case 13://お知らせ確認
                        //お知らせ確認
                        webB1.Document.Forms[0].InvokeMember("submit");
                        condition = 14;
                        break;
                    case 14://受注管理画面へ移動
                        //取引画面を表示させる
                        webB1.Document.Body.SetAttribute("onLoad", "");
                        if (!PlusOnePage()) {
                            webB1.Navigate("https://order.rms.rakuten.co.jp/rms/mall/order/rb/vc?__event=BO01_001_001&status_id=1");
                            condition++;
                            title += Status;
                        }
                        break;
                    #endregion

                    #region　★★★　Yahoo
                    case 20://Yahooのログイン画面
                        //ビジネスID入力画面へ
                        webB1.Navigate("business.yahoo.co.jp/");
                        condition = 21;
                        break;
                    case 21://リダイレクトが上手くいかずに画像認証たまに発生するので、施策
                        //ビジネスIDからログイン
                        System.Threading.Thread.Sleep(3000);
                        webB1.Navigate("https://login.yahoo.co.jp/config/login?.slogin=&.lg=jp&.intl=jp&.src=bizmgr&.done=http%3A%2F%2Flogin.bizmanager.yahoo.co.jp%2Fyidlogin.php%3F.scrumb%3D0%26.done%3Dhttp%253A%252F%252Frdsig.yahoo.co.jp%252Fbizmanager%252Flogin%252Fyid_login%252FRV%253D1%252FRU%253DaHR0cDovL2J1c2luZXNzLnlhaG9vLmNvLmpwLw--");
                        condition = 23;
                        break;
                    case 22:
                    case 23:
                        //IDログイン画面チェック
                        if (webB1.Document.Body.InnerText.Contains("文字認証")) {
                            MessageBox.Show("画像認証を行ってください。");
                            condition = 100;
                        } else {
                            HtmlElement e1 = webB1.Document.GetElementById("username");
                            if (e1 != null && IsOnHost("yahoo.co.jp", true)) {
                                webB1.Document.GetElementById("username").InnerText = set.Y_japan_id;
                                webB1.Document.GetElementById("passwd").InnerText = set.Y_japan_pass;
                                webB1.Document.GetElementById("persistent").SetAttribute("checked", "");
                                webB1.Document.GetElementById(".save").InvokeMember("click");
                                condition++;
                            }
                        }
                        break;
                    case 24://ログインが完了したら、管理画面を表示
                        // The next completed document after submitting counts as success
                        // regardless of its content, moving to 25.
                        condition++;
                        Status = "ログイン完了";
                        title += Status;
                        break;
                        #endregion
                    #region　★★★　Amazon
                    case 30://Amazon セラー画面
                        //セラーのトップページを開く
                        if (e.Url.ToString().Contains("https://sellercentral.amazon.co.jp/gp/sign-in/logout.html/") || e.Url.ToString().Contains("https://sellercentral.amazon.co.jp/gp/homepage.html")) {
                            webB1.Navigate("https://sellercentral.amazon.co.jp/gp/homepage.html");
                            condition = 31;
                        }
                        break;
                    case 31://セラートップページからログインをする
                        // Fills and submits only when on the homepage and its text shows the
                        // sign-in prompt; otherwise it waits at 31.
                        if (e.Url.ToString().Contains("https://sellercentral.amazon.co.jp/gp/homepage.html") && webB1.Document.Body.InnerText.Contains("サインインする")) {
                            webB1.Document.GetElementById("ap_email").InnerText = set.A_id;
                            webB1.Document.GetElementById("ap_password").InnerText = set.A_pass;
                            webB1.Document.Forms[0].InvokeMember("submit");
                            condition = 32;
                        }
                        break;
                    case 32://ログイン判定
                        // Tests run in order: success, captcha, then failed sign-in; IndexOf == 0
                        // means the URL starts with the prefix. condition++ runs in every case, so
                        // a match gives 101 and no match gives 33, and both end the process.
                        if (e.Url.ToString().IndexOf("https://sellercentral.amazon.co.jp/gp/homepage") == 0 || e.Url.ToString().IndexOf("https://sellercentral.amazon.co.jp/hz/home") == 0) {
                            Status = "ログイン完了";
                            condition = 100;
                        }
                        else if (webB1.Document.Body.InnerText.Contains("文字を半角で入力して")) {
                            Status = "ログイン時文字認証画面がでます";
                            condition = 100;
                        }
                        else if (e.Url.ToString().IndexOf("https://sellercentral.amazon.co.jp/gp/sign-in/sign-in.html") == 0) {
                            Status = "ログインに失敗しました。Eメールアドレス/パスワードをご確認ください";
                            condition = 100;
                        }
                        title += Status;
                        condition++;
                        break;

                    #endregion

                    case 40://ｑｏｏ１０
                        // Waits until the page shows the guest greeting, i.e. the logout has taken
                        // effect, before opening the account page.
                        if (webB1.Document.Body.InnerHtml.Contains("ようこそゲストさん")) {
                            webB1.Navigate("http://www.bidders.co.jp/mypage/index.html?aff_id=AFFILIATE_ID");
                            condition = 41;
                        }
                        break;
                    case 41://ｑｏｏ１０
                        // Three independent checks on the same page: the captcha prompt only shows
                        // a message and leaves the state at 41, so the user can solve it and the
                        // next page load re-enters here.
                        if (webB1.Document.Body.InnerText.IndexOf("画像認証の入力") > 0) {
                            MessageBox.Show("画像認証を行ってください。");
                        }
                        if (webB1.Document.Body.InnerText.IndexOf("画像認証に成功しました") > 0) {
                            // After the captcha succeeds, clicks the first input element on the
                            // page.
                            webB1.Document.GetElementsByTagName("input")[0].InvokeMember("click");
                        }
                        // Credentials are entered only when both field labels appear and the host
                        // belongs to the domain; HTTP is allowed here.
                        if (webB1.Document.Body.InnerText.IndexOf("Eメールアドレス") > 0 && webB1.Document.Body.InnerText.IndexOf("パスワード") > 0 && IsOnHost("bidders.co.jp", false)) {
                            //ビダーズでログイン
                            webB1.Document.All.GetElementsByName("login_id")[0].InnerText = set.B_id;
                            webB1.Document.All.GetElementsByName("password")[0].InnerText = set.B_pass;
                            webB1.Document.Forms[0].InvokeMember("submit");
                            condition = 42;
                        }
                        break;
                    case 42:
                        // The error phrase anywhere in the text means failure; any other page
                        // counts as success, and the state moves to 43, which ends the process.
                        if (webB1.Document.Body.InnerText.IndexOf("間違っています。") >= 0) {
                            Status = "ログインに失敗しました。Eメールアドレス/パスワードをご確認ください";
                        } else {
                            Status = "ログイン完了";
                        }

                        //タイトル部にログイン完了しました。
                        this.Text = title + Status;
                        condition++;

                        break;
                    default:
                        break;
                }
            } catch {
                // Any exception in a step, such as a missing element, appends an error to the
                // caption and sets 100 so that no further step runs.
                Status = "ログイン確認中にエラーが発生いたしました";
                title += Status;
                this.Text = title;
                condition = 100;
            }
        }

        /// <summary>
        /// 表示中のページが指定ドメイン上にあるかを判定する
        /// </summary>
        private bool IsOnHost(string domain, bool requireHttps) {
            // No loaded page yields false.
            Uri url = webB1.Url;
            if (url == null) {
                return false;
            }
            // When HTTPS is required, any other scheme fails.
            if (requireHttps && url.Scheme != Uri.UriSchemeHttps) {
                return false;
            }
            string host = url.Host;
            // Matches the exact host or any subdomain, ignoring case; the dot is required, so
            // domain "a.b" accepts "x.a.b" but not "xa.b".
            return host.Equals(domain, StringComparison.OrdinalIgnoreCase) || host.EndsWith("." + domain, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// リンクアドレスが短い場合のリンクを自動で開くメソッド
        /// </summary>
        /// <returns></returns>
        private bool PlusOnePage() {
            // Clicks the first input whose value equals the menu label exactly and returns true,
            // which keeps the caller from navigating on.
            foreach (HtmlElement wHtmlElem in webB1.Document.Body.GetElementsByTagName("input")) {
                // 取得した値
                if (wHtmlElem.GetAttribute("value") == "RMSメインメニューへ進む") {
                    wHtmlElem.InvokeMember("click");
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 新規URL表示をタブ立ちあげ追記処理
        /// </summary>
        private void webB1_NewWindow(object sender, CancelEventArgs e) {
            WebBrowser wb = (WebBrowser)sender;
            // The link is taken from the source browser's status text; if it is empty, nothing is
            // opened, but the pop-up is still cancelled and the tab still switches.
            string url = wb.StatusText;
            if (url != "") {
                webB2.Navigate(url);
            }
            e.Cancel = true;
            this.tabControl1.SelectedIndex = 1;
        }
        private void webB2_NewWindow(object sender, CancelEventArgs e) {
            // Same as for the first tab, one tab further: webB2's pop-ups open in webB3 and tab 2
            // is selected.
            WebBrowser wb = (WebBrowser)sender;
            string url = wb.StatusText;
            if (url != "") {
                webB3.Navigate(url);
            }
            e.Cancel = true;
            this.tabControl1.SelectedIndex = 2;
        }
        /// <summary>
        /// タブ切り替え時のイベント
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e) {
            //アドレスバーのアドレスを表示する
            switch (tabControl1.SelectedIndex) {
                // Tabs 0 to 2 map to webB1 to webB3; a browser with no page yet clears the address
                // box, and any other index leaves it as is.
                case 0:
                    if (webB1.Url == null) {
                        tB_url.Text = "";
                    } else {
                        tB_url.Text = webB1.Url.ToString();
                    }
                    break;
                case 1:
                    if (webB2.Url == null) {
                        tB_url.Text = "";
                    } else {
                        tB_url.Text = webB2.Url.ToString();

                    }
                    break;
                case 2:
                    if (webB3.Url == null) {
                        tB_url.Text = "";
                    } else {
                        tB_url.Text = webB3.Url.ToString();

                    }
                    break;
            }
        }

    }
}
