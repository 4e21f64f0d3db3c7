/*
 * Generates VBScript files that open Internet Explorer through COM, load a site's login page and
 * fill in the stored credentials, writing one file per site into that site's directory from
 * C_Config. Each Create method first calls set.Load. It then builds the script in a StringBuilder,
 * passing every stored value through EscapeVbs, and appends the same waitIE subroutine, which
 * takes its sleep length from Settings.Default.wait_span. Finally it writes the text in Shift_JIS,
 * replacing any earlier file. The constructor removes all seven script files, so stale ones do not
 * survive until they are rewritten. An exception while writing the text is shown in a message box
 * and is not rethrown.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

using MallLauncher.Properties;

using CommonSettings;

namespace MallLauncher
{
    /// <summary>
    /// Keeps one C_Config for output directories and one CommonSetting for credentials as fields,
    /// so every method of an instance reads the same two objects.
    /// </summary>
    internal class C_CreateVbs
    {

        /// <summary>
        /// Each file name is appended directly to its C_Config directory with no separator added,
        /// so those directory values must end with a path separator for the file to land inside the
        /// directory.
        /// </summary>
        internal const string RAKUTEN_VBS_FILE = "rakuten_open.vbs";
        internal const string YAHOO_VBS_FILE = "yahoo_open.vbs";
        internal const string AMAZON_VBS_FILE = "amazon_open.vbs";
        internal const string BIDDERS_VBS_FILE = "bidders_open.vbs";
        internal const string GROUPON_VBS_FILE = "groupon_open.vbs";
        internal const string PONPARE_VBS_FILE = "ponpare_open.vbs";
        internal const string COLORME_VBS_FILE = "colorme_open.vbs";

        C_Config cfg = new C_Config();
        CommonSetting set = new CommonSetting();

        internal C_CreateVbs()
        {
            // Deleting here means a script holding credentials from an earlier run is gone until a
            // Create method writes it again.
            DeleteVBSFile();
        }

        /// <summary>
        /// VBScript escapes a double quote inside a string literal by doubling it, so a"b becomes
        /// a""b and the value cannot close the literal early. Null is returned as is, and
        /// StringBuilder.Append of a null string appends nothing, giving an empty literal.
        /// </summary>
        private static string EscapeVbs(string value)
        {
            return value == null ? value : value.Replace("\"", "\"\"");
        }

        /// <summary>
        /// Each of the seven scripts is checked and deleted in its own directory. A missing file or
        /// directory makes File.Exists return false, so that script is skipped. An exception from
        /// File.Delete, for example when a script is in use, is not caught here and reaches the
        /// constructor's caller.
        /// </summary>
        internal void DeleteVBSFile()
        {
            if (File.Exists(cfg.directory_ie_r + RAKUTEN_VBS_FILE))
            {
                File.Delete(cfg.directory_ie_r + RAKUTEN_VBS_FILE);
            }
            if (File.Exists(cfg.directory_ie_y + YAHOO_VBS_FILE))
            {
                File.Delete(cfg.directory_ie_y + YAHOO_VBS_FILE);
            }
            if (File.Exists(cfg.directory_ie_a + AMAZON_VBS_FILE))
            {
                File.Delete(cfg.directory_ie_a + AMAZON_VBS_FILE);
            }
            if (File.Exists(cfg.directory_ie_b + BIDDERS_VBS_FILE))
            {
                File.Delete(cfg.directory_ie_b + BIDDERS_VBS_FILE);
            }
            if (File.Exists(cfg.directory_ie_g + GROUPON_VBS_FILE))
            {
                File.Delete(cfg.directory_ie_g + GROUPON_VBS_FILE);
            }
            if (File.Exists(cfg.directory_ie_p + PONPARE_VBS_FILE))
            {
                File.Delete(cfg.directory_ie_p + PONPARE_VBS_FILE);
            }
            if (File.Exists(cfg.directory_ie_c + COLORME_VBS_FILE))
            {
                File.Delete(cfg.directory_ie_c + COLORME_VBS_FILE);
            }
        }

        /// <summary>
        /// The script fills two forms in sequence: login_id and passwd on the first page, then
        /// user_id and user_passwd on the next. Each form is followed by a click on the first
        /// element named submit, and a waitIE call between the stages lets the second page load
        /// before its fields are read.
        /// </summary>
        internal void CreateRakutenVBSFile()
        {
            // Reads the stored credentials before they are embedded below.
            set.Load();

            StringBuilder bld = new StringBuilder();
            bld.AppendLine("Option Explicit");
            bld.AppendLine("Dim objIE");
            // An InternetExplorer.Application object starts hidden, so Visible is set explicitly
            // to show the window to the user.
            bld.AppendLine("Set objIE = CreateObject(\"InternetExplorer.Application\")");
            bld.AppendLine("objIE.Navigate2 \"https://glogin.rms.rakuten.co.jp/?sp_id=1\"");
            bld.AppendLine("objIE.Visible = True");

            // waitIE is declared at the end of the script; VBScript resolves Subs across the whole
            // file, so calling it earlier is valid.
            bld.AppendLine("waitIE objIE");

            // Each value becomes a quoted literal: this Append ends with the opening quote, the
            // escaped value follows, and the next line adds the closing quote, so an id a"b yields
            // Value="a""b".
            bld.Append("objIE.document.getElementsByName(\"login_id\")(0).Value=\"");
            bld.Append(EscapeVbs(set.R_login_id));
            bld.AppendLine("\"");
            bld.Append("objIE.document.getElementsByName(\"passwd\" )(0).Value=\"");
            bld.Append(EscapeVbs(set.R_login_pass));
            bld.AppendLine("\"");
            bld.AppendLine("objIE.document.getElementsByName(\"submit\")(0).click()");

            bld.AppendLine("waitIE objIE");

            bld.Append("objIE.document.getElementsByName(\"user_id\")(0).Value=\"");
            bld.Append(EscapeVbs(set.R_user_id));
            bld.AppendLine("\"");
            bld.Append("objIE.document.getElementsByName(\"user_passwd\")(0).Value=\"");
            bld.Append(EscapeVbs(set.R_user_pass));
            bld.AppendLine("\"");
            bld.AppendLine("objIE.document.getElementsByName(\"submit\")(0).click()");
            // Setting objIE to Nothing only drops the script's reference; Quit is never called, so
            // the visible window stays open for the user.
            bld.AppendLine("Set objIE = Nothing");

            // Polls at most 11 times (i from 0 to 10), sleeping wait_span ms before each check.
            // When IE is not busy or readystate is 4, i is set to 10 so the loop ends after that
            // pass, and one more sleep always follows. With wait_span 500, a page ready at the
            // first check costs 1000 ms and one never ready costs 11 × 500 + 500 = 6000 ms. On
            // Error Resume Next makes a failing property read skip its statement instead of
            // stopping the script.
            bld.AppendLine("Sub waitIE(ie)");
            bld.AppendLine("On Error Resume Next");
            bld.AppendLine("Dim i");
            bld.AppendLine("for i=0 to 10");
            bld.Append("WScript.Sleep ");
            // wait_span is inserted as text and becomes the WScript.Sleep argument, which is in
            // milliseconds.
            bld.AppendLine(Settings.Default.wait_span.ToString());
            bld.AppendLine("if ie.Busy <> True Or ie.readystate = 4 then");
            bld.AppendLine("i=10");
            bld.AppendLine("end if");
            bld.AppendLine("next");
            bld.AppendLine("WScript.Sleep " + Settings.Default.wait_span.ToString());
            bld.AppendLine("End Sub");

            // Append is false, so an existing script is replaced. The StreamWriter is opened
            // before the try, so an exception from opening the file is not handled by the catch
            // below.
            StreamWriter sw = new StreamWriter(cfg.directory_ie_r + RAKUTEN_VBS_FILE, false, Encoding.GetEncoding("Shift_JIS"));
            try
            {
                sw.Write(bld.ToString()); //書き込む
            }
            catch
            {
                // The method returns normally after this message; the finally block still closes
                // the file, which may then hold partial text.
                MessageBox.Show("設定ファイルを保存中にエラーが発生しました。", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                sw.Close();
                sw.Dispose();
            }

        }

        /// <summary>
        /// The script opens the logout URL and waits before opening the login page, then handles
        /// the id step and the password step in turn. Element accesses are guarded by IsNull on
        /// getElementById, so a step whose element is absent is skipped and the script goes on.
        /// </summary>
        internal void CreateYahooVBSFile()
        {
            set.Load();

            StringBuilder bld = new StringBuilder();
            bld.AppendLine("Option Explicit");
            bld.AppendLine("Dim objIE");
            bld.AppendLine("Set objIE = CreateObject(\"InternetExplorer.Application\")");
            bld.AppendLine("objIE.Navigate2 \"https://login.yahoo.co.jp/config/login?logout=1\"");
            bld.AppendLine("waitIE objIE");
            
            bld.Append("objIE.Navigate2 \"");
            // This literal contains no double quotes, so it is written without EscapeVbs.
            bld.Append("https://login.yahoo.co.jp/config/login?.slogin=&.lg=jp&.intl=jp&.src=bizmgr&.done=http%3A%2F%2Flogin.bizmanager.yahoo.co.jp%2Fyidlogin.php%3F.scrumb%3D0%26.done%3Dhttp%253A%252F%252Frdsig.yahoo.co.jp%252Fbizmanager%252Flogin%252Fyid_login%252FRV%253D1%252FRU%253DaHR0cDovL2J1c2luZXNzLnlhaG9vLmNvLmpwLw--");
            bld.AppendLine("\"");
            
            bld.AppendLine("objIE.Visible = True");

            bld.AppendLine("waitIE objIE");

            bld.Append("if IsNull(objIE.document.getElementById(\"username\")) = false then objIE.document.getElementById(\"username\").Value=\"");
            bld.Append(EscapeVbs(set.Y_japan_id));
            bld.AppendLine("\" end if");
            // Clicking btnNext moves from the id step to the password step; the waitIE that
            // follows lets that page load.
            bld.AppendLine("if IsNull(objIE.document.getElementById(\"btnNext\")) = false then");
            bld.AppendLine("objIE.document.getElementById(\"btnNext\").Click");
            bld.AppendLine(" end if");
            
            bld.AppendLine("waitIE objIE");

            // This block runs only when both passwd and persistent exist. It focuses passwd, sets
            // its value and fires OnChange when btnSubmit exists, then unchecks persistent; its
            // End If comes after the persistent line.
            bld.AppendLine("if IsNull(objIE.document.getElementById(\"passwd\")) = false and IsNull(objIE.document.getElementById(\"persistent\")) = false then");
            bld.AppendLine("objIE.document.getElementById(\"passwd\").Focus");
            bld.Append("objIE.document.getElementById(\"passwd\").Value=\"");
            bld.Append(EscapeVbs(set.Y_japan_pass));
            bld.AppendLine("\"");
            
            bld.AppendLine("waitIE objIE");

            bld.AppendLine("if IsNull(objIE.document.getElementById(\"btnSubmit\")) = false then");
            bld.AppendLine("objIE.document.getElementById(\"passwd\").FireEvent (\"OnChange\")");
            bld.AppendLine(" end if");
            
            bld.AppendLine("objIE.document.getElementById(\"persistent\").checked = false");
            bld.AppendLine(" end if");
            
            // btnPwdSubmit is clicked if present. btnSubmit is clicked only when its innerText
            // equals the login label, so a button with different text is left alone.
            bld.AppendLine("if IsNull(objIE.document.getElementById(\"btnPwdSubmit\")) = false then");
            bld.AppendLine("objIE.document.getElementById(\"btnPwdSubmit\").Click");
            bld.AppendLine(" end if");

            bld.AppendLine("if IsNull(objIE.document.getElementById(\"btnSubmit\")) = false then");
            bld.AppendLine("if objIE.document.getElementById(\"btnSubmit\").innerText=\"ログイン\" then");
            bld.AppendLine("objIE.document.getElementById(\"btnSubmit\").Click");
            bld.AppendLine(" end if");
            bld.AppendLine(" end if");
            bld.AppendLine("Set objIE = Nothing");

            bld.AppendLine("Sub waitIE(ie)");
            bld.AppendLine("On Error Resume Next");
            bld.AppendLine("Dim i");
            bld.AppendLine("for i=0 to 10");
            bld.Append("WScript.Sleep ");
            bld.AppendLine(Settings.Default.wait_span.ToString());
            bld.AppendLine("if ie.Busy <> True Or ie.readystate = 4 then");
            bld.AppendLine("i=10");
            bld.AppendLine("end if");
            bld.AppendLine("next");
            bld.AppendLine("WScript.Sleep " + Settings.Default.wait_span.ToString());
            bld.AppendLine("End Sub");

            // The Japanese label compared in the script is one reason the text needs an encoding
            // that can hold it; Shift_JIS is used for every script here.
            StreamWriter sw = new StreamWriter(cfg.directory_ie_y + YAHOO_VBS_FILE, false, Encoding.GetEncoding("Shift_JIS"));
            try
            {
                sw.Write(bld.ToString()); //書き込む
            }
            catch
            {
                MessageBox.Show("設定ファイルを保存中にエラーが発生しました。", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                sw.Close();
                sw.Dispose();
            }
        }
        /// <summary>
        /// Opens the logout URL, waits, then opens the seller home page. The email, password and
        /// submit elements are used only if all three exist, so a page without the sign-in form is
        /// left open untouched.
        /// </summary>
        internal void CreateAmazonVBSFile()
        {
            set.Load();

            StringBuilder bld = new StringBuilder();
            bld.AppendLine("Option Explicit");
            bld.AppendLine("Dim objIE");
            bld.AppendLine("Set objIE = CreateObject(\"InternetExplorer.Application\")");

            bld.AppendLine("objIE.Navigate2 \"https://sellercentral.amazon.co.jp/gp/sign-in/logout.html/ref=ag_logout_head_home\"");
            bld.AppendLine("waitIE objIE");

            bld.AppendLine("objIE.Navigate2 \"https://sellercentral.amazon.co.jp/gp/homepage.html\"");
            bld.AppendLine("objIE.Visible = True");

            bld.AppendLine("waitIE objIE");

            bld.AppendLine("if IsNull(objIE.document.getElementById(\"ap_email\")) = false and IsNull(objIE.document.getElementById(\"ap_password\")) = false and IsNull(objIE.document.getElementById(\"signInSubmit\")) = false then");
            bld.Append("objIE.document.getElementById(\"ap_email\").Value = \"");
            bld.Append(EscapeVbs(set.A_id));
            bld.AppendLine("\"");
            bld.Append("objIE.document.getElementById(\"ap_password\").Value=\"");
            bld.Append(EscapeVbs(set.A_pass));
            bld.AppendLine("\"");
            bld.AppendLine("objIE.document.getElementById(\"signInSubmit\").Click");
            bld.AppendLine("end if");

            bld.AppendLine("Set objIE = Nothing");

            bld.AppendLine("Sub waitIE(ie)");
            bld.AppendLine("On Error Resume Next");
            bld.AppendLine("Dim i");
            bld.AppendLine("for i=0 to 10");
            bld.Append("WScript.Sleep ");
            bld.AppendLine(Settings.Default.wait_span.ToString());
            bld.AppendLine("if ie.Busy <> True Or ie.readystate = 4 then");
            bld.AppendLine("i=10");
            bld.AppendLine("end if");
            bld.AppendLine("next");
            bld.AppendLine("WScript.Sleep " + Settings.Default.wait_span.ToString());
            bld.AppendLine("End Sub");

            StreamWriter sw = new StreamWriter(cfg.directory_ie_a + AMAZON_VBS_FILE, false, Encoding.GetEncoding("Shift_JIS"));
            try
            {
                sw.Write(bld.ToString()); //書き込む
            }
            catch
            {
                MessageBox.Show("設定ファイルを保存中にエラーが発生しました。", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                sw.Close();
                sw.Dispose();
            }
        }
        /// <summary>
        /// After the logout page loads, the script clicks the first img inside logInBtn and then
        /// navigates directly to the my-page URL. It calls waitIE twice, allowing up to twice the
        /// polling time, fills login_id and password, and submits forms(0) directly without
        /// clicking a button.
        /// </summary>
        internal void CreateBiddersVBSFile()
        {
            set.Load();

            StringBuilder bld = new StringBuilder();
            bld.AppendLine("Option Explicit");
            bld.AppendLine("Dim objIE");
            bld.AppendLine("Set objIE = CreateObject(\"InternetExplorer.Application\")");
            bld.AppendLine("objIE.Navigate2 \"http://www.bidders.co.jp/dap/sv/Logout\"");
            bld.AppendLine("objIE.Visible = True");

            bld.AppendLine("waitIE objIE");

            bld.AppendLine("objIE.document.getElementById(\"logInBtn\").getElementsByTagName(\"img\")(0).click()");
            bld.AppendLine("objIE.Navigate2 \"http://www.bidders.co.jp/mypage/index.html?aff_id=psf051\"");

            bld.AppendLine("waitIE objIE");
            bld.AppendLine("waitIE objIE");

            bld.Append("objIE.document.getElementsByName(\"login_id\")(0).Value=\"");
            bld.Append(EscapeVbs(set.B_id));
            bld.AppendLine("\"");
            bld.Append("objIE.document.getElementsByName(\"password\")(0).Value=\"");
            bld.Append(EscapeVbs(set.B_pass));
            bld.AppendLine("\"");
            bld.AppendLine("objIE.document.forms(0).submit()");

            bld.AppendLine("Set objIE = Nothing");

            bld.AppendLine("Sub waitIE(ie)");
            bld.AppendLine("On Error Resume Next");
            bld.AppendLine("Dim i");
            bld.AppendLine("for i=0 to 10");
            bld.Append("WScript.Sleep ");
            bld.AppendLine(Settings.Default.wait_span.ToString());
            bld.AppendLine("if ie.Busy <> True Or ie.readystate = 4 then");
            bld.AppendLine("i=10");
            bld.AppendLine("end if");
            bld.AppendLine("next");
            bld.AppendLine("WScript.Sleep " + Settings.Default.wait_span.ToString());
            bld.AppendLine("End Sub");

            StreamWriter sw = new StreamWriter(cfg.directory_ie_b + BIDDERS_VBS_FILE, false, Encoding.GetEncoding("Shift_JIS"));
            try
            {
                sw.Write(bld.ToString()); //書き込む
            }
            catch
            {
                MessageBox.Show("設定ファイルを保存中にエラーが発生しました。", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                sw.Close();
                sw.Dispose();
            }
        }
        /// <summary>
        /// G_skey is placed in the logout URL as the skey query value after EscapeVbs, which only
        /// doubles quotes. The page that loads is then filled with shop_id and shop_passwd, and
        /// forms(0) is submitted.
        /// </summary>
        internal void CreateGrouponVBSFile()
        {
            set.Load();

            StringBuilder bld = new StringBuilder();
            bld.AppendLine("Option Explicit");
            bld.AppendLine("Dim objIE");
            bld.AppendLine("Set objIE = CreateObject(\"InternetExplorer.Application\")");

            bld.Append("objIE.Navigate2 \"https://shop.groupon.jp/shop-logout/?skey=");
            bld.Append(EscapeVbs(set.G_skey));
            bld.AppendLine("\"");

            bld.AppendLine("objIE.Visible = True");

            bld.AppendLine("waitIE objIE");

            bld.Append("objIE.document.getElementsByName(\"shop_id\")(0).Value=\"");
            bld.Append(EscapeVbs(set.G_id));
            bld.AppendLine("\"");
            bld.Append("objIE.document.getElementsByName(\"shop_passwd\")(0).Value=\"");
            bld.Append(EscapeVbs(set.G_pass));
            bld.AppendLine("\"");
            bld.AppendLine("objIE.document.forms(0).submit()");

            bld.AppendLine("Set objIE = Nothing");

            bld.AppendLine("Sub waitIE(ie)");
            bld.AppendLine("On Error Resume Next");
            bld.AppendLine("Dim i");
            bld.AppendLine("for i=0 to 10");
            bld.Append("WScript.Sleep ");
            bld.AppendLine(Settings.Default.wait_span.ToString());
            bld.AppendLine("if ie.Busy <> True Or ie.readystate = 4 then");
            bld.AppendLine("i=10");
            bld.AppendLine("end if");
            bld.AppendLine("next");
            bld.AppendLine("WScript.Sleep " + Settings.Default.wait_span.ToString());
            bld.AppendLine("End Sub");

            StreamWriter sw = new StreamWriter(cfg.directory_ie_g + GROUPON_VBS_FILE, false, Encoding.GetEncoding("Shift_JIS"));
            try
            {
                sw.Write(bld.ToString()); //書き込む
            }
            catch
            {
                MessageBox.Show("設定ファイルを保存中にエラーが発生しました。", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                sw.Close();
                sw.Dispose();
            }
        }
        /// <summary>
        /// Single-page login: clientId and clientPwd are filled and the first element named
        /// btnLogin is clicked.
        /// </summary>
        internal void CreatePonpareVBSFile()
        {
            set.Load();

            StringBuilder bld = new StringBuilder();
            bld.AppendLine("Option Explicit");
            bld.AppendLine("Dim objIE");
            bld.AppendLine("Set objIE = CreateObject(\"InternetExplorer.Application\")");
            bld.AppendLine("objIE.Navigate2 \"https://cl.ponpare.jp/cw/cwp1000/cwt1000init.do\"");
            bld.AppendLine("objIE.Visible = True");
            
            bld.AppendLine("waitIE objIE");

            bld.Append("objIE.document.getElementsByName(\"clientId\")(0).Value=\"");
            bld.Append(EscapeVbs(set.P_id));
            bld.AppendLine("\"");
            bld.Append("objIE.document.getElementsByName(\"clientPwd\")(0).Value=\"");
            bld.Append(EscapeVbs(set.P_pass));
            bld.AppendLine("\"");
            bld.AppendLine("objIE.document.getElementsByName(\"btnLogin\")(0).Click");
            bld.AppendLine("Set objIE = Nothing");

            bld.AppendLine("Sub waitIE(ie)");
            bld.AppendLine("On Error Resume Next");
            bld.AppendLine("Dim i");
            bld.AppendLine("for i=0 to 10");
            bld.Append("WScript.Sleep ");
            bld.AppendLine(Settings.Default.wait_span.ToString());
            bld.AppendLine("if ie.Busy <> True Or ie.readystate = 4 then");
            bld.AppendLine("i=10");
            bld.AppendLine("end if");
            bld.AppendLine("next");
            bld.AppendLine("WScript.Sleep " + Settings.Default.wait_span.ToString());
            bld.AppendLine("End Sub");

            StreamWriter sw = new StreamWriter(cfg.directory_ie_p + PONPARE_VBS_FILE, false, Encoding.GetEncoding("Shift_JIS"));
            try
            {
                sw.Write(bld.ToString()); //書き込む
            }
            catch
            {
                MessageBox.Show("設定ファイルを保存中にエラーが発生しました。", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                sw.Close();
                sw.Dispose();
            }
        }
        /// <summary>
        /// The name of the id field depends on colorme_login_method. COLORME_LOGIN_LOGINID selects
        /// login_id with an empty login_column value; any other value selects account with
        /// login_column set to account. F_LoginC.Login makes the same choice when it checks these
        /// credentials.
        /// </summary>
        internal void CreateColorMeVBSFile()
        {
            string tag = "";
            string col = "";
            if (Settings.Default.colorme_login_method == C_Common.COLORME_LOGIN_LOGINID)
            {
                tag = "login_id";
                col = "";
            }
            else
            {
                tag = "account";
                col = "account";
            }

            // set.Load runs after the settings choice; the two read separate stores.
            set.Load();

            StringBuilder bld = new StringBuilder();
            bld.AppendLine("Option Explicit");
            bld.AppendLine("Dim objIE");
            bld.AppendLine("Set objIE = CreateObject(\"InternetExplorer.Application\")");
            bld.AppendLine("objIE.Navigate2 \"https://admin.shop-pro.jp/?mode=login\"");
            bld.AppendLine("objIE.Visible = True");

            bld.AppendLine("waitIE objIE");

            // With two elements of that name the second one gets the id, and with one the first
            // gets it. Any other count leaves the field empty, and the password field is handled
            // the same way.
            bld.AppendLine("if objIE.document.getElementsByName(\"" + tag + "\").Length = 2 then");
            bld.Append("objIE.document.getElementsByName(\"" + tag + "\")(1).Value=\"");
            bld.Append(EscapeVbs(set.C_id));
            bld.AppendLine("\"");
            bld.AppendLine("ElseIf objIE.document.getElementsByName(\"" + tag + "\").Length = 1 then");
            bld.Append("objIE.document.getElementsByName(\"" + tag + "\")(0).Value=\"");
            bld.Append(EscapeVbs(set.C_id));
            bld.AppendLine("\"");
            bld.AppendLine("end if");

            // login_column is written even when col is empty, so in login-id mode the script sends
            // an empty value.
            bld.AppendLine("objIE.document.getElementById(\"login_column\").Value=\"" + col + "\"");

            bld.AppendLine("if objIE.document.getElementsByName(\"password\").Length = 2 then");
            bld.Append("objIE.document.getElementsByName(\"password\")(1).Value=\"");
            bld.Append(EscapeVbs(set.C_pass));
            bld.AppendLine("\"");
            bld.AppendLine("ElseIf objIE.document.getElementsByName(\"password\").Length = 1 then");
            bld.Append("objIE.document.getElementsByName(\"password\")(0).Value=\"");
            bld.Append(EscapeVbs(set.C_pass));
            bld.AppendLine("\"");
            bld.AppendLine("end if");

            // Sets the form's action to a relative URL, which resolves against the login page,
            // before submitting it.
            bld.AppendLine("objIE.document.frm.action = \"?mode=login&exec=1\"");

            bld.AppendLine("objIE.document.frm.Submit()");

            bld.AppendLine("Set objIE = Nothing");

            bld.AppendLine("Sub waitIE(ie)");
            bld.AppendLine("On Error Resume Next");
            bld.AppendLine("Dim i");
            bld.AppendLine("for i=0 to 10");
            bld.Append("WScript.Sleep ");
            bld.AppendLine(Settings.Default.wait_span.ToString());
            bld.AppendLine("if ie.Busy <> True Or ie.readystate = 4 then");
            bld.AppendLine("i=10");
            bld.AppendLine("end if");
            bld.AppendLine("next");
            bld.AppendLine("WScript.Sleep " + Settings.Default.wait_span.ToString());
            bld.AppendLine("End Sub");

            StreamWriter sw = new StreamWriter(cfg.directory_ie_c + COLORME_VBS_FILE, false, Encoding.GetEncoding("Shift_JIS"));
            try
            {
                sw.Write(bld.ToString()); //書き込む
            }
            catch
            {
                MessageBox.Show("設定ファイルを保存中にエラーが発生しました。", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                sw.Close();
                sw.Dispose();
            }
        }
    }
}
