// Stand-in for the seven marketplaces' sign-in pages (the real servers can't be reached here).
// A small HTTP server on 127.0.0.1 that serves, for each marketplace, the pages that MallLauncher
// reads, and checks what a form posts against the accounts given at its start. The browser
// engine stand-in (stubs/MonoWebKit) sends a request for scheme://host/path?query here as
// /scheme/host/path?query when MALLSITES_URL points at this server.
// Usage: mono MallSites.exe PORT ACCOUNTS_FILE   (accounts: lines of site.field=value)
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace MallSites
{
    static class Program
    {
        static Dictionary<string, string> accounts = new Dictionary<string, string>();

        static void Main(string[] args)
        {
            foreach (string line in File.ReadAllLines(args[1]))
            {
                int eq = line.IndexOf('=');
                if (eq > 0 && !line.StartsWith("#")) accounts[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("MallSites: http://127.0.0.1:" + args[0] + "/");
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try { Serve(ctx); }
                catch (Exception e) { Console.Error.WriteLine(e); }
                finally { ctx.Response.Close(); }
            }
        }

        /// <summary>True when the posted field is the account's value (a missing account never matches).</summary>
        static bool Right(NameValueCollection form, string site, string field, string postedName = null)
        {
            string want;
            return accounts.TryGetValue(site + "." + field, out want) && want != "" && form[postedName ?? field] == want;
        }

        static void Serve(HttpListenerContext ctx)
        {
            // /scheme/host/path?query
            string[] parts = ctx.Request.Url.AbsolutePath.Split(new[] { '/' }, 4);
            string host = parts.Length > 2 ? parts[2] : "";
            string path = "/" + (parts.Length > 3 ? parts[3] : "");
            NameValueCollection query = HttpUtility.ParseQueryString(ctx.Request.Url.Query);
            NameValueCollection form = new NameValueCollection();
            if (ctx.Request.HttpMethod == "POST")
            {
                using (StreamReader sr = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    form = HttpUtility.ParseQueryString(sr.ReadToEnd());
            }
            bool post = ctx.Request.HttpMethod == "POST";
            string page;
            switch (host)
            {
                case "glogin.rms.rakuten.co.jp":
                    const string rlogin = "<form method=\"post\" action=\"/\">R-Login ID <input type=\"text\" name=\"login_id\"> パスワード <input type=\"password\" name=\"passwd\"> <input type=\"submit\" name=\"submit\" value=\"次へ\"></form>";
                    const string member = "<form method=\"post\" action=\"/\">楽天会員ユーザーID <input type=\"text\" name=\"user_id\"> パスワード <input type=\"password\" name=\"user_passwd\"> <input type=\"submit\" name=\"submit\" value=\"ログイン\"></form>";
                    if (post && form["login_id"] != null)
                        page = Html("R-Login", Right(form, "rakuten", "login_id") && Right(form, "rakuten", "passwd") ? member : rlogin);
                    else if (post && form["user_id"] != null)
                        page = Right(form, "rakuten", "user_id") && Right(form, "rakuten", "user_passwd")
                            ? Html("お知らせ", "<p>お知らせ</p><form method=\"post\" action=\"/rms/notice\"><input type=\"submit\" name=\"submit\" value=\"次へ\"></form>")
                            : Html("楽天会員ログイン", member);
                    else if (path == "/rms/notice")
                        page = Html("お知らせ確認", "<form method=\"post\" action=\"/rms/menu\"><input type=\"submit\" value=\"RMSメインメニューへ進む\"></form>");
                    else if (path == "/rms/menu")
                        page = Html("RMSメインメニュー", "<p>RMSメインメニュー</p>");
                    else
                        page = Html("R-Login", rlogin);
                    break;
                case "order.rms.rakuten.co.jp":
                    page = Html("受注管理", "<p>受注管理</p>");
                    break;
                case "login.yahoo.co.jp":
                    const string yform = "<form method=\"post\" action=\"/config/login_verify2?.src=bizmgr\">ID <input type=\"text\" id=\"username\" name=\"login\"> パスワード <input type=\"password\" id=\"passwd\" name=\"passwd\"> <input type=\"checkbox\" id=\"persistent\" name=\".persistent\" value=\"y\"> <input type=\"submit\" id=\".save\" name=\".save\" value=\"ログイン\"></form>";
                    // From the third failure on, the sign-in page shows the image-text prompt only
                    // as text, with no image or answer field, and a right ID and password still
                    // sign in, unlike a real image check.
                    if (post)
                    {
                        if (Right(form, "yahoo", "login") && Right(form, "yahoo", "passwd")) { Redirect(ctx, "http://business.yahoo.co.jp/"); return; }
                        Failures(ctx, "yahoo", true);
                        page = Html("Yahoo! JAPAN - ログイン", "<p>IDまたはパスワードが正しくありません。</p>" + yform);
                    }
                    else if (query[".slogin"] != null)
                        page = Html("Yahoo! JAPAN - ログイン", (Failures(ctx, "yahoo") >= 3 ? "<p>文字認証：画像の文字を入力してください。</p>" : "") + yform);
                    else
                        page = Html("Yahoo! JAPAN - ログアウト", "<p>ログアウトしました。</p>");
                    break;
                case "business.yahoo.co.jp":
                    page = Html("Yahoo!ビジネスセンター", "<p>Yahoo!ビジネスセンター</p>");
                    break;
                case "sellercentral.amazon.co.jp":
                    if (path == "/ap/signin" && post)
                    {
                        bool right = Right(form, "amazon", "email") && Right(form, "amazon", "password");
                        if (!right) Failures(ctx, "amazon", true);
                        Redirect(ctx, right ? "https://sellercentral.amazon.co.jp/hz/home" : "https://sellercentral.amazon.co.jp/gp/sign-in/sign-in.html");
                        return;
                    }
                    // From the third failure on, the error page shows only the image-text prompt,
                    // with no image, field or form, where a real check lets the answer be entered.
                    if (path == "/gp/homepage.html")
                        page = Html("Amazon セラーセントラル", "<h1>サインインする</h1><form method=\"post\" action=\"/ap/signin\">Eメールアドレス <input type=\"email\" id=\"ap_email\" name=\"email\"> パスワード <input type=\"password\" id=\"ap_password\" name=\"password\"> <input type=\"submit\" id=\"signInSubmit\" value=\"ログイン\"></form>");
                    else if (path == "/hz/home")
                        page = Html("Amazon セラーセントラル ホーム", "<p>ホーム</p>");
                    else if (path == "/gp/sign-in/sign-in.html")
                        page = Html("Amazon サインイン", Failures(ctx, "amazon") >= 3 ? "<p>上の画像の文字を半角で入力してください。</p>" : "<p>Eメールアドレスまたはパスワードが正しくありません。</p>");
                    else
                        page = Html("Amazon セラーセントラル", "<p>サインアウトしました。</p>");
                    break;
                case "www.bidders.co.jp":
                    if (path == "/dap/sv/Login" && post)
                        page = Right(form, "bidders", "login_id") && Right(form, "bidders", "password")
                            ? Html("マイページ", "<p>マイページ</p>")
                            : Html("ログイン", "<p>Eメールアドレスまたはパスワードが間違っています。</p>");
                    else if (path == "/mypage/index.html")
                        page = Html("ログイン", "<h1>ログイン</h1><form method=\"post\" action=\"/dap/sv/Login\">Eメールアドレス <input type=\"text\" name=\"login_id\"> パスワード <input type=\"password\" name=\"password\"> <input type=\"submit\" value=\"ログイン\"></form>");
                    else
                        page = Html("ビッダーズ", "<p>ようこそゲストさん</p><div id=\"logInBtn\"><a href=\"/mypage/index.html\"><img src=\"/login.gif\" alt=\"ログイン\"></a></div>");
                    break;
                case "shop.groupon.jp":
                    string skey = query["skey"] ?? "";
                    string gform = "<form method=\"post\" action=\"/merchants-login/?skey=" + HttpUtility.UrlEncode(skey) + "\">ID <input type=\"text\" name=\"shop_id\"> パスワード <input type=\"password\" name=\"shop_passwd\"> <input type=\"submit\" value=\"ログイン\"></form>";
                    if (!Right(query, "groupon", "skey"))
                        page = Html("GROUPON Merchant Center", "<p>キーが正しくありません</p>");
                    else if (post)
                        page = Right(form, "groupon", "shop_id") && Right(form, "groupon", "shop_passwd")
                            ? Html("ホーム - GROUPON(グルーポン) Merchant Center", "<p>ホーム</p>")
                            : Html("ログイン - GROUPON(グルーポン) Merchant Center", "<p>入力したログイン情報に誤りがあります</p>" + gform);
                    else
                        page = Html("ログイン - GROUPON(グルーポン) Merchant Center", gform);
                    break;
                case "cl.ponpare.jp":
                    const string pform = "<form method=\"post\" action=\"/cw/cwp1000/cwt1000login.do\">ユーザーID <input type=\"text\" name=\"clientId\"> パスワード <input type=\"password\" name=\"clientPwd\"> <input type=\"submit\" name=\"btnLogin\" value=\"ログイン\"></form>";
                    if (post && !(Right(form, "ponpare", "clientId") && Right(form, "ponpare", "clientPwd")))
                        page = Html("ポンパレ", "<p>ユーザーIDとパスワードを入力してください</p>" + pform);
                    else
                        page = Html("ポンパレ", post ? "<p>メニュー</p>" : pform);
                    break;
                case "admin.shop-pro.jp":
                    if (post)
                    {
                        string idField = form["login_column"] == "account" ? "account" : "login_id";
                        page = Right(form, "colorme", "id", idField) && Right(form, "colorme", "password")
                            ? Html("カラーミーショップ 管理画面", "<p>ショップ管理トップ</p>")
                            : Html("カラーミーショップ", "<p>ログインに失敗しました。</p>");
                    }
                    else
                        page = Html("カラーミーショップ ログイン", "<form name=\"frm\" method=\"post\" action=\"?mode=login&amp;exec=1\">ログインID <input type=\"text\" name=\"login_id\"> ショップURL <input type=\"text\" name=\"account\"> <input type=\"hidden\" id=\"login_column\" name=\"login_column\" value=\"\"> パスワード <input type=\"password\" name=\"password\"> <input type=\"submit\" value=\"ログイン\"></form>");
                    break;
                default:
                    ctx.Response.StatusCode = 404;
                    page = Html("Not Found", "<p>見つかりません</p>");
                    break;
            }
            byte[] body = Encoding.UTF8.GetBytes(page);
            ctx.Response.ContentType = "text/html; charset=utf-8";
            ctx.Response.OutputStream.Write(body, 0, body.Length);
        }

        /// <summary>How many wrong sign-ins this browser has made on the site (a cookie); wrong counts one more.
        /// From the third on, the site asks for image-text verification, as the real ones do.</summary>
        static int Failures(HttpListenerContext ctx, string site, bool wrong = false)
        {
            Cookie c = ctx.Request.Cookies[site + "_failed"];
            int n = c == null ? 0 : int.Parse(c.Value);
            if (wrong) ctx.Response.AppendCookie(new Cookie(site + "_failed", (++n).ToString(), "/"));
            return n;
        }

        static void Redirect(HttpListenerContext ctx, string location)
        {
            ctx.Response.StatusCode = 302;
            ctx.Response.RedirectLocation = location;
        }

        static string Html(string title, string body)
        {
            return "<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>" + title + "</title></head><body>" + body + "</body></html>";
        }
    }
}
