/*
 * Keeps login IDs and passwords for several marketplaces as public string fields and stores them
 * as an XML file in the current user's roaming application-data folder. Save writes the whole
 * object, creating the folder first. Load reads the file into a temporary instance and copies each
 * public field back onto this one, so callers keep using the same object. If the file is missing,
 * Load leaves the "" defaults in place.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace CommonSettings
{
    /// <summary>
    /// 各モールのログイン情報を保持し、ユーザーごとの設定ファイルへ保存・読込を行います。
    /// 値が未入力の項目は "" です。
    /// </summary>
    public class CommonSetting
    {
        // 楽天（R-Login と 楽天会員）
        public String R_login_id = "";
        public String R_login_pass = "";
        public String R_user_id = "";
        public String R_user_pass = "";
        // Yahoo! JAPAN
        public String Y_japan_id = "";
        public String Y_japan_pass = "";
        // Amazon
        public String A_id = "";
        public String A_pass = "";
        // Bidders
        public String B_id = "";
        public String B_pass = "";
        // Groupon
        public String G_id = "";
        public String G_pass = "";
        public String G_skey = "";
        // ポンパレ
        public String P_id = "";
        public String P_pass = "";
        // カラーミー
        public String C_id = "";
        public String C_pass = "";

        /// <summary>
        /// 設定ファイルのパス（アンインストール時に DeleteClass が削除するフォルダ）
        /// </summary>
        private static String FilePath
        {
            get
            {
                // The path is built anew on each access from the current Windows user's roaming
                // AppData folder, so each user gets a separate file.
                return System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\SampleVendor\MallLauncher\setting.xml";
            }
        }

        /// <summary>
        /// 保存済の設定を読み込みます。ファイルがなければ何もしません。
        /// </summary>
        public void Load()
        {
            // A missing file is not treated as an error, and the fields keep their current values.
            if (!File.Exists(FilePath))
            {
                return;
            }
            XmlSerializer xs = new XmlSerializer(typeof(CommonSetting));
            using (StreamReader sr = new StreamReader(FilePath))
            {
                CommonSetting loaded = (CommonSetting)xs.Deserialize(sr);
                // XmlSerializer cannot fill an existing object, so values are copied field by
                // field. A field that is missing from the XML keeps its "" initializer and
                // overwrites this instance's value with "".
                foreach (FieldInfo fi in typeof(CommonSetting).GetFields())
                {
                    fi.SetValue(this, fi.GetValue(loaded));
                }
            }
        }

        /// <summary>
        /// 現在の値を設定ファイルへ保存します。
        /// </summary>
        public void Save()
        {
            // CreateDirectory does nothing if the folder already exists. Without this call, the
            // StreamWriter would throw on the first save.
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            XmlSerializer xs = new XmlSerializer(typeof(CommonSetting));
            // Passing false overwrites the file instead of appending to it, so the file holds a
            // single XML document.
            using (StreamWriter sw = new StreamWriter(FilePath, false))
            {
                xs.Serialize(sw, this);
            }
        }
    }
}
