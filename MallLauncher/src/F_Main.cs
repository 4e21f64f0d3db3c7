/*
 * Loads stored mall credentials and browser options into the screen, writes them back, and
 * dispatches each mall's actions. The MALL_ constants 0 to 6 index MALL_NAMES, the script list in
 * OpenMall and the cases of LoginAddress, so all three must keep the same order. Each login, check
 * and browser-open handler calls SaveSetting first, so the shared CommonSetting and
 * Settings.Default hold the current screen values before anything reads them. Login checks run in
 * the hidden per-mall forms, which report back through LoginResult handlers attached once in the
 * constructor.
 */
using System;
using System.Windows.Forms;
using CommonSettings;
using MallLauncher.Properties;

namespace MallLauncher
{
    /// <summary>
    /// メイン画面。各モールのログイン情報の入力・保存、ブラウザでのログイン、ログイン確認を行う。
    /// </summary>
    public partial class F_Main : Form
    {
        // モール番号
        private const int MALL_RAKUTEN = 0;
        private const int MALL_YAHOO = 1;
        private const int MALL_AMAZON = 2;
        private const int MALL_BIDDERS = 3;
        private const int MALL_GROUPON = 4;
        private const int MALL_PONPARE = 5;
        private const int MALL_COLORME = 6;
        /// <summary>
        /// Indexed by the MALL_ constants, so the entry order must follow their values; for example
        /// MALL_PONPARE = 5 picks the sixth name for the missing-script message.
        /// </summary>
        private static readonly string[] MALL_NAMES = { "楽天", "Yahoo!", "Amazon", "Bidders", "Groupon", "ポンパレ", "カラーミー" };

        /// <summary>
        /// cfg supplies the data folder check and the script directories used in OpenMall; set
        /// holds the credentials read in F_Main_Load and written back in SaveSetting.
        /// </summary>
        C_Config cfg = new C_Config();
        CommonSetting set = new CommonSetting();

        // ログイン確認用フォーム（表示はしない）
        F_LoginR fLoginR = new F_LoginR();
        /// <summary>
        /// Created once with the main form and reused for every check click, so each keeps its
        /// LoginResult handler across checks.
        /// </summary>
        F_LoginY fLoginY = new F_LoginY();
        F_LoginA fLoginA = new F_LoginA();
        F_LoginB fLoginB = new F_LoginB();
        F_LoginG fLoginG = new F_LoginG();
        F_LoginP fLoginP = new F_LoginP();
        F_LoginC fLoginC = new F_LoginC();

        public F_Main()
        {
            // Every later Login call on these forms ends up here: each handler copies that form's
            // Status into its tab's label, replacing the "確認中…" placeholder set by the check
            // buttons.
            InitializeComponent();

            //ログイン確認の結果をタブに表示する
            fLoginR.LoginResult += delegate { lblStatusR.Text = fLoginR.Status; };
            fLoginY.LoginResult += delegate { lblStatusY.Text = fLoginY.Status; };
            fLoginA.LoginResult += delegate { lblStatusA.Text = fLoginA.Status; };
            fLoginB.LoginResult += delegate { lblStatusB.Text = fLoginB.Status; };
            fLoginG.LoginResult += delegate { lblStatusG.Text = fLoginG.Status; };
            fLoginP.LoginResult += delegate { lblStatusP.Text = fLoginP.Status; };
            fLoginC.LoginResult += delegate { lblStatusC.Text = fLoginC.Status; };
        }

        private void F_Main_Load(object sender, EventArgs e)
        {
            //データフォルダの作成
            cfg.DirectoryCheck();

            //設定情報を読み込む
            set.Load();
            // Copies each credential to its text box; SaveSetting writes the same pairs back, so
            // adding a field means editing both lists.
            tB_R_login_id.Text = set.R_login_id;
            tB_R_login_pass.Text = set.R_login_pass;
            tB_R_user_id.Text = set.R_user_id;
            tB_R_user_pass.Text = set.R_user_pass;
            tB_Y_japan_id.Text = set.Y_japan_id;
            tB_Y_japan_pass.Text = set.Y_japan_pass;
            tB_A_id.Text = set.A_id;
            tB_A_pass.Text = set.A_pass;
            tB_B_id.Text = set.B_id;
            tB_B_pass.Text = set.B_pass;
            tB_G_id.Text = set.G_id;
            tB_G_pass.Text = set.G_pass;
            tB_G_skey.Text = set.G_skey;
            tB_P_id.Text = set.P_id;
            tB_P_pass.Text = set.P_pass;
            tB_C_id.Text = set.C_id;
            tB_C_pass.Text = set.C_pass;

            // A radio button is checked only when the stored value equals its constant; if none
            // matches, none is checked and SaveSetting later falls through to USE_BROWSER_IE.
            rbIE.Checked = Settings.Default.use_browser == C_Config.USE_BROWSER_IE;
            rbFirefox.Checked = Settings.Default.use_browser == C_Config.USE_FIREFOX;
            rbChrome.Checked = Settings.Default.use_browser == C_Config.USE_CHROME;
            // NumericUpDown throws ArgumentOutOfRangeException if the stored wait_span lies
            // outside the control's Minimum and Maximum.
            nudWaitSpan.Value = Settings.Default.wait_span;
            // If the stored method matches neither constant, both buttons stay clear and
            // SaveSetting saves COLORME_LOGIN_LOGINID, because it tests only the shop-URL button.
            rbColormeLoginId.Checked = Settings.Default.colorme_login_method == C_Common.COLORME_LOGIN_LOGINID;
            rbColormeShopUrl.Checked = Settings.Default.colorme_login_method == C_Common.COLORME_LOGIN_SHOPURL;

            ShowLicenseDate();
        }

        /// <summary>
        /// ライセンスの有効期限をタイトルに表示する
        /// </summary>
        private void ShowLicenseDate()
        {
            // The using block disposes the key form as soon as the date is read; the date is shown
            // zero-padded as year/month/day.
            using (F_KeyCtrl key = new F_KeyCtrl(F_KeyCtrl.MODE_DEBUG))
            {
                this.Text = "MallLauncher（ライセンス有効期限：" + key.GetLicenseDateTime().ToString("yyyy/MM/dd") + "）";
            }
        }

        /// <summary>
        /// 画面の入力内容を保存する
        /// </summary>
        private void SaveSetting()
        {
            // Mirrors the field list in F_Main_Load; set.Save persists the credentials before the
            // browser options below are saved.
            set.R_login_id = tB_R_login_id.Text;
            set.R_login_pass = tB_R_login_pass.Text;
            set.R_user_id = tB_R_user_id.Text;
            set.R_user_pass = tB_R_user_pass.Text;
            set.Y_japan_id = tB_Y_japan_id.Text;
            set.Y_japan_pass = tB_Y_japan_pass.Text;
            set.A_id = tB_A_id.Text;
            set.A_pass = tB_A_pass.Text;
            set.B_id = tB_B_id.Text;
            set.B_pass = tB_B_pass.Text;
            set.G_id = tB_G_id.Text;
            set.G_pass = tB_G_pass.Text;
            set.G_skey = tB_G_skey.Text;
            set.P_id = tB_P_id.Text;
            set.P_pass = tB_P_pass.Text;
            set.C_id = tB_C_id.Text;
            set.C_pass = tB_C_pass.Text;
            set.Save();

            // Firefox is tested first, then Chrome, and any other state saves USE_BROWSER_IE, so
            // the stored value is always one of the three constants.
            if (rbFirefox.Checked)
            {
                Settings.Default.use_browser = C_Config.USE_FIREFOX;
            }
            else if (rbChrome.Checked)
            {
                Settings.Default.use_browser = C_Config.USE_CHROME;
            }
            else
            {
                Settings.Default.use_browser = C_Config.USE_BROWSER_IE;
            }
            // The explicit decimal-to-int conversion drops any fraction, e.g. 2.7 becomes 2.
            Settings.Default.wait_span = (int)nudWaitSpan.Value;
            // Only the shop-URL button is tested; any other state saves the login-ID method.
            Settings.Default.colorme_login_method = rbColormeShopUrl.Checked ? C_Common.COLORME_LOGIN_SHOPURL : C_Common.COLORME_LOGIN_LOGINID;
            Settings.Default.Save();
        }

        /// <summary>
        /// 選択中のブラウザでモールのログイン画面を開く
        /// </summary>
        private void OpenMall(int mall)
        {
            // Saving first makes the use_browser value switched on below match the radio buttons
            // as they stand.
            SaveSetting();

            // Any stored value other than the Firefox and Chrome constants takes the default
            // script path.
            switch (Settings.Default.use_browser)
            {
                case C_Config.USE_FIREFOX:
                    C_FindJsFile js = new C_FindJsFile();
                    // Order must match the MALL_ constants, since scripts[mall] is read by index.
                    string[] scripts = { js.FfRakuten, js.FfYahoo, js.FfAmazon, js.FfBidders, js.FfGroupon, js.FfPonpare, js.FfColorMe };
                    // An empty entry counts as not installed: a warning naming the mall is shown
                    // and no browser is started.
                    if (scripts[mall] == "")
                    {
                        MessageBox.Show(MALL_NAMES[mall] + "のFirefox用スクリプトがインストールされていません。", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        C_Common.StartProcess("firefox", LoginAddress(mall));
                    }
                    break;
                // No script check on this path; the browser is started directly with the login
                // address.
                case C_Config.USE_CHROME:
                    C_Common.StartProcess("chrome", LoginAddress(mall));
                    break;
                default:
                    //Internet Explorer：VBScriptを作成して実行する
                    C_CreateVbs vbs = new C_CreateVbs();
                    // Each case first writes its script file and then runs it from the matching
                    // cfg directory, so the file exists before it is started; an index outside 0
                    // to 6 does nothing.
                    switch (mall)
                    {
                        case MALL_RAKUTEN:
                            vbs.CreateRakutenVBSFile();
                            C_Common.StartProcess(cfg.directory_ie_r + C_CreateVbs.RAKUTEN_VBS_FILE, "");
                            break;
                        case MALL_YAHOO:
                            vbs.CreateYahooVBSFile();
                            C_Common.StartProcess(cfg.directory_ie_y + C_CreateVbs.YAHOO_VBS_FILE, "");
                            break;
                        case MALL_AMAZON:
                            vbs.CreateAmazonVBSFile();
                            C_Common.StartProcess(cfg.directory_ie_a + C_CreateVbs.AMAZON_VBS_FILE, "");
                            break;
                        case MALL_BIDDERS:
                            vbs.CreateBiddersVBSFile();
                            C_Common.StartProcess(cfg.directory_ie_b + C_CreateVbs.BIDDERS_VBS_FILE, "");
                            break;
                        case MALL_GROUPON:
                            vbs.CreateGrouponVBSFile();
                            C_Common.StartProcess(cfg.directory_ie_g + C_CreateVbs.GROUPON_VBS_FILE, "");
                            break;
                        case MALL_PONPARE:
                            vbs.CreatePonpareVBSFile();
                            C_Common.StartProcess(cfg.directory_ie_p + C_CreateVbs.PONPARE_VBS_FILE, "");
                            break;
                        case MALL_COLORME:
                            vbs.CreateColorMeVBSFile();
                            C_Common.StartProcess(cfg.directory_ie_c + C_CreateVbs.COLORME_VBS_FILE, "");
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// モールのログイン画面のアドレス（VBScriptが入力する画面）
        /// </summary>
        private string LoginAddress(int mall)
        {
            // Used only by the Firefox and Chrome paths; the default branch serves MALL_COLORME
            // and also any unlisted index.
            switch (mall)
            {
                case MALL_RAKUTEN:
                    return "https://glogin.rms.rakuten.co.jp/?sp_id=1";
                case MALL_YAHOO:
                    return "https://login.yahoo.co.jp/config/login?.slogin=&.lg=jp&.intl=jp&.src=bizmgr&.done=http%3A%2F%2Flogin.bizmanager.yahoo.co.jp%2Fyidlogin.php%3F.scrumb%3D0%26.done%3Dhttp%253A%252F%252Frdsig.yahoo.co.jp%252Fbizmanager%252Flogin%252Fyid_login%252FRV%253D1%252FRU%253DaHR0cDovL2J1c2luZXNzLnlhaG9vLmNvLmpwLw--";
                case MALL_AMAZON:
                    return "https://sellercentral.amazon.co.jp/gp/homepage.html";
                case MALL_BIDDERS:
                    return "http://www.bidders.co.jp/mypage/index.html?aff_id=psf051";
                case MALL_GROUPON:
                    // Appends G_skey as stored, which after SaveSetting is the current tB_G_skey
                    // text.
                    return "https://shop.groupon.jp/shop-logout/?skey=" + set.G_skey;
                case MALL_PONPARE:
                    return "https://cl.ponpare.jp/cw/cwp1000/cwt1000init.do";
                default:
                    return "https://admin.shop-pro.jp/?mode=login";
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveSetting();
        }

        private void btnKeyChange_Click(object sender, EventArgs e)
        {
            //ライセンスキーの変更
            F_KeyCtrl key = new F_KeyCtrl(F_KeyCtrl.MODE_MODIFIED);
            key.Dispose();
            // The title is rebuilt with a fresh read of the license date.
            ShowLicenseDate();
        }

        #region ログイン
        /// <summary>
        /// Each login button passes its mall index to OpenMall, which saves settings and picks the
        /// launch method.
        /// </summary>
        private void btnLoginR_Click(object sender, EventArgs e) { OpenMall(MALL_RAKUTEN); }
        private void btnLoginY_Click(object sender, EventArgs e) { OpenMall(MALL_YAHOO); }
        private void btnLoginA_Click(object sender, EventArgs e) { OpenMall(MALL_AMAZON); }
        private void btnLoginB_Click(object sender, EventArgs e) { OpenMall(MALL_BIDDERS); }
        private void btnLoginG_Click(object sender, EventArgs e) { OpenMall(MALL_GROUPON); }
        private void btnLoginP_Click(object sender, EventArgs e) { OpenMall(MALL_PONPARE); }
        private void btnLoginC_Click(object sender, EventArgs e) { OpenMall(MALL_COLORME); }
        #endregion

        #region ログイン確認
        /// <summary>
        /// Each check saves settings, shows the placeholder, then calls Login; the label is
        /// overwritten when that form raises LoginResult.
        /// </summary>
        private void btnCheckR_Click(object sender, EventArgs e) { SaveSetting(); lblStatusR.Text = "確認中…"; fLoginR.Login(); }
        private void btnCheckY_Click(object sender, EventArgs e) { SaveSetting(); lblStatusY.Text = "確認中…"; fLoginY.Login(); }
        private void btnCheckA_Click(object sender, EventArgs e) { SaveSetting(); lblStatusA.Text = "確認中…"; fLoginA.Login(); }
        private void btnCheckB_Click(object sender, EventArgs e) { SaveSetting(); lblStatusB.Text = "確認中…"; fLoginB.Login(); }
        private void btnCheckG_Click(object sender, EventArgs e) { SaveSetting(); lblStatusG.Text = "確認中…"; fLoginG.Login(); }
        private void btnCheckP_Click(object sender, EventArgs e) { SaveSetting(); lblStatusP.Text = "確認中…"; fLoginP.Login(); }
        private void btnCheckC_Click(object sender, EventArgs e) { SaveSetting(); lblStatusC.Text = "確認中…"; fLoginC.Login(); }
        #endregion

        #region ブラウザで開く
        /// <summary>
        /// Each click builds a new F_login, whose constructor loads the settings itself, so they
        /// must be saved first; the codes 10, 20, 30 and 40 select the starting step.
        /// </summary>
        private void btnBrowserR_Click(object sender, EventArgs e) { SaveSetting(); new F_login(10).Show(); }
        private void btnBrowserY_Click(object sender, EventArgs e) { SaveSetting(); new F_login(20).Show(); }
        private void btnBrowserA_Click(object sender, EventArgs e) { SaveSetting(); new F_login(30).Show(); }
        private void btnBrowserB_Click(object sender, EventArgs e) { SaveSetting(); new F_login(40).Show(); }
        #endregion
    }
}
