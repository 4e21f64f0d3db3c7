/*
 * Asks for, validates and stores a 12-character license key that carries an expiry date. The
 * constructor builds the two lookup tables and the key-file folder first. It then either checks
 * the saved key silently or shows itself as a modal dialog, and reports the outcome through
 * DialogResult. Check reads the last key character to choose one of six layouts. Each layout
 * places five date characters and two check characters at fixed positions, and Check verifies them
 * before comparing the expiry with the clock and the key file's timestamp. Create builds a key
 * with the same six layouts, and GetLicenseDateTime decodes only the date part of the saved key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;

namespace MallLauncher
{
    /// <summary>
    /// Serves both as a silent checker and as an entry dialog; callers read DialogResult after
    /// construction to learn whether a valid key is in place.
    /// </summary>
    public class F_KeyCtrl : Form
    {
        /// <summary>
        /// Failed submissions allowed in one form instance; the third failure closes the dialog
        /// with Cancel.
        /// </summary>
        private const int ERROR_COUNT_MAX = 3;
        /// <summary>
        /// Constructor mode that opens the entry dialog even when a key file already exists.
        /// </summary>
        public const int MODE_MODIFIED = 1;
        /// <summary>
        /// Constructor mode that only prepares the tables and folder, then returns without checking
        /// or showing anything.
        /// </summary>
        public const int MODE_DEBUG = 2;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnInput;
        private System.Windows.Forms.TextBox keyTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Maps a value 0..35 to a key character. dicFromChar below is its exact inverse, so
        /// encoding in Create and decoding in Check round-trip only while both stay in step.
        /// </summary>
        private Dictionary<int, char> dicFromInt = new Dictionary<int, char>();
        private Dictionary<char, int> dicFromChar = new Dictionary<char, int>();
        /// <summary>
        /// Full path of the saved key. It is set once in the constructor and then used by Check,
        /// ReadKeyFile and CreateKeyFile.
        /// </summary>
        private string filepath = "";
        /// <summary>
        /// Failed submissions in this instance. Nothing resets it, so it counts over the whole life
        /// of the form.
        /// </summary>
        int ErrCnt;

        /// <summary>
        /// All the work happens here. With mode 0 the saved key is checked and the dialog appears
        /// only when the file is missing or the key is rejected.
        /// </summary>
        public F_KeyCtrl(int mode = 0)
        {
            InitializeComponent();

            // The tables must be filled before Check or Create run, because every lookup would
            // otherwise throw KeyNotFoundException.
            CreateTable();
            filepath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
                         + "\\SampleVendor\\MallLauncher\\key.dat";
            // Creates the folder up front so that CreateKeyFile can write the file without a
            // missing-directory error.
            if (!Directory.Exists(Directory.GetParent(filepath).FullName))
            {
                Directory.CreateDirectory(Directory.GetParent(filepath).FullName);
            }

            ///////////デバッグ用//////////
            if (mode == MODE_DEBUG)
            {
                // DialogResult keeps its default value on this path.
                return;
            }
            ////////////////////////////

            //初めて起動される場合、もしくは「ライセンスキーの変更」の場合
            if ((!File.Exists(filepath)) || (mode == MODE_MODIFIED))
            {
                // ShowDialog blocks until a button handler closes the form. The OK or Cancel those
                // handlers set stays in DialogResult.
                this.ShowDialog();
                return;
            }

            //通常起動処理
            this.Visible = false;

            //ファイルを読み取る
            string strKey = ReadKeyFile();

            //キーをチェック
            string strErrorMessage = Check(strKey);
            // OK is set before the error test, so a passing saved key leaves OK without any window
            // being shown.
            this.DialogResult = DialogResult.OK;

            //エラーの場合はウィンドウを表示して再度入力する
            if (strErrorMessage != "")
            {
                MessageBox.Show(strErrorMessage, "",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Cleared to None before reopening, so only the dialog's buttons decide the final
                // result.
                this.DialogResult = DialogResult.None;
                this.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Puts focus in the key box when the form loads, so typing goes straight into it.
        /// </summary>
        private void setKey_F_Load(object sender, EventArgs e)
        {
             this.ActiveControl = keyTextBox;
        }

        /// <summary>
        /// Steps run in order: clock check, key check, save. A failed clock check closes with
        /// Cancel at once and does not add to ErrCnt.
        /// </summary>
        private void btnInput_Click(object sender, EventArgs e) //決定ボタンが押されたら
        {
            if (!LocalTimeCheck())
            {
                MessageBox.Show("パソコンの時刻設定を確認してください。", ""
                    , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.DialogResult = DialogResult.Cancel;
                Close();
                return;
            }

            //チェック結果
            string strError = Check(keyTextBox.Text);

            //エラーなしなら
            if (strError == "")
            {
                // Check has already run at this point, so its timestamp test saw the previous
                // file, if any. This write then replaces that file's content with the accepted
                // key.
                CreateKeyFile(keyTextBox.Text);
                this.DialogResult = DialogResult.OK;
                Close();
                return;
            }
            else
            {
                //とりあえずチェックNG
                ErrCnt++;
                // Example: the first and second wrong keys make ErrCnt 1 and 2, and the dialog
                // stays open. The third makes it 3, which fails this test and closes the form.
                if (ErrCnt < ERROR_COUNT_MAX)
                {
                    MessageBox.Show(strError, "",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    keyTextBox.Focus();
                    // Selecting the rejected text lets the next typing replace it entirely.
                    keyTextBox.SelectAll();
                    return;
                }
                else
                {
                    MessageBox.Show(strError + "\n一定回数入力されたため、終了いたします。", "",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.DialogResult = DialogResult.Cancel;
                    Close();
                    return;
                }
            }
        }
        /// <summary>
        /// Escape also reaches this handler, because btnCancel is the form's CancelButton.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) //キャンセルボタンが押されたら
        {
            //処理を中断
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Fills both maps with the same 36 pairs. Each digit and each uppercase letter appears
        /// once, which is exactly the set the regex in Check admits, so lookups after that regex
        /// cannot miss. A second call would throw on a duplicate Add.
        /// </summary>
        private void CreateTable() //変換用テーブルを作成する関数
        {

            dicFromInt.Add(00, 'S'); dicFromChar.Add('S', 00);
            dicFromInt.Add(01, 'L'); dicFromChar.Add('L', 01);
            dicFromInt.Add(02, 'D'); dicFromChar.Add('D', 02);
            dicFromInt.Add(03, 'B'); dicFromChar.Add('B', 03);
            dicFromInt.Add(04, 'T'); dicFromChar.Add('T', 04);

            dicFromInt.Add(05, '2'); dicFromChar.Add('2', 05);
            dicFromInt.Add(06, 'J'); dicFromChar.Add('J', 06);
            dicFromInt.Add(07, '3'); dicFromChar.Add('3', 07);
            dicFromInt.Add(08, 'E'); dicFromChar.Add('E', 08);
            dicFromInt.Add(09, 'F'); dicFromChar.Add('F', 09);

            dicFromInt.Add(10, '4'); dicFromChar.Add('4', 10);
            dicFromInt.Add(11, 'I'); dicFromChar.Add('I', 11);
            dicFromInt.Add(12, 'V'); dicFromChar.Add('V', 12);
            dicFromInt.Add(13, '9'); dicFromChar.Add('9', 13);
            dicFromInt.Add(14, 'O'); dicFromChar.Add('O', 14);

            dicFromInt.Add(15, 'Y'); dicFromChar.Add('Y', 15);
            dicFromInt.Add(16, '5'); dicFromChar.Add('5', 16);
            dicFromInt.Add(17, 'W'); dicFromChar.Add('W', 17);
            dicFromInt.Add(18, '6'); dicFromChar.Add('6', 18);
            dicFromInt.Add(19, 'X'); dicFromChar.Add('X', 19);

            dicFromInt.Add(20, 'Z'); dicFromChar.Add('Z', 20);
            dicFromInt.Add(21, '0'); dicFromChar.Add('0', 21);
            dicFromInt.Add(22, 'A'); dicFromChar.Add('A', 22);
            dicFromInt.Add(23, 'K'); dicFromChar.Add('K', 23);
            dicFromInt.Add(24, '1'); dicFromChar.Add('1', 24);

            dicFromInt.Add(25, 'U'); dicFromChar.Add('U', 25);
            dicFromInt.Add(26, '7'); dicFromChar.Add('7', 26);
            dicFromInt.Add(27, 'H'); dicFromChar.Add('H', 27);
            dicFromInt.Add(28, 'C'); dicFromChar.Add('C', 28);
            dicFromInt.Add(29, 'Q'); dicFromChar.Add('Q', 29);

            dicFromInt.Add(30, 'G'); dicFromChar.Add('G', 30);
            dicFromInt.Add(31, 'P'); dicFromChar.Add('P', 31);
            dicFromInt.Add(32, '8'); dicFromChar.Add('8', 32);
            dicFromInt.Add(33, 'N'); dicFromChar.Add('N', 33);
            dicFromInt.Add(34, 'R'); dicFromChar.Add('R', 34);

            dicFromInt.Add(35, 'M'); dicFromChar.Add('M', 35);
        }

        /// <summary>
        /// Builds a key from a six-character string. The first four characters are single digits,
        /// each stored as one key character, and the last two are parsed together as one number,
        /// also stored as one character. Any other length returns "", and a non-digit character
        /// makes int.Parse throw FormatException.
        /// </summary>
        public string Create(string strDate)	//ライセンスキーを生成する関数
        {
            char[] arKey = new char[12];
            int[] arDate = new int[5];

            if (strDate.Length != 6)
            {
                //失敗
                return "";
            }

            string strDateNumber = strDate;

            //ライセンスキーの０～１１文字目までに乱数を入力
            using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                byte[] arRandom = new byte[4];
                // Every position starts as a random character. The layout step later overwrites
                // seven of them. Position 11 is never overwritten in any case, so the layout
                // chosen from it stays readable by Check.
                for (int intSt = 0; intSt < arKey.Length; intSt++)
                {
                    rng.GetBytes(arRandom);
                    // The random 32-bit value taken modulo 35 gives the table index for this
                    // position.
                    arKey[intSt] = dicFromInt[(int)(BitConverter.ToUInt32(arRandom, 0) % 35)];
                }
            }
            arDate[0] = int.Parse(strDateNumber[0].ToString());
            arDate[1] = int.Parse(strDateNumber[1].ToString());
            arDate[2] = int.Parse(strDateNumber[2].ToString());
            arDate[3] = int.Parse(strDateNumber[3].ToString());
            // The last two characters form one number, e.g. "17" becomes 17 and is stored as
            // dicFromInt[17], 'W'. Only values up to 35 exist in the table.
            arDate[4] = int.Parse(strDateNumber[4].ToString() + strDateNumber[5].ToString());

            //ライセンスキーの１１文字目で処理を決定
            int intTmpNumber = 0;
            int intTmpNumber2 = 0;
            string strLicenseKey = "";
            // Example: a final character 'K' maps to 23, and 23 % 6 = 5, so case 5 is used. These
            // six cases must mirror the ones in Check and GetLicenseDateTime position for
            // position.
            int intPattern = dicFromChar[arKey[11]] % 6;

            switch (intPattern)
            {
                // Layout 0 puts date parts at 0, 3, 4, 6 and 8. Positions 5 and 10 hold check
                // characters computed from positions (1,2) and (7,9), and Check case 0 compares at
                // 5 and 10.
                case 0: //発行する期間を記述する
                    arKey[0] = dicFromInt[arDate[0]];
                    arKey[3] = dicFromInt[arDate[1]];
                    arKey[4] = dicFromInt[arDate[2]];
                    arKey[6] = dicFromInt[arDate[3]];
                    arKey[8] = dicFromInt[arDate[4]];

                    intTmpNumber = dicFromChar[arKey[1]] + dicFromChar[arKey[2]];
                    // Example: 'Z' (20) plus 'M' (35) is 55, CharMove turns that into 19, and 19
                    // encodes as 'X'.
                    arKey[5] = dicFromInt[CharMove(intTmpNumber)];

                    intTmpNumber2 = dicFromChar[arKey[7]] + dicFromChar[arKey[9]];
                    arKey[10] = dicFromInt[CharMove(intTmpNumber2)];
                    break;
                case 1: //発行する期間を記述する
                    arKey[1] = dicFromInt[arDate[1]];
                    arKey[4] = dicFromInt[arDate[2]];
                    arKey[6] = dicFromInt[arDate[3]];
                    arKey[7] = dicFromInt[arDate[4]];
                    arKey[8] = dicFromInt[arDate[0]];

                    intTmpNumber = dicFromChar[arKey[0]] + dicFromChar[arKey[3]];
                    arKey[2] = dicFromInt[CharMove(intTmpNumber)];

                    intTmpNumber2 = dicFromChar[arKey[3]] + dicFromChar[arKey[9]];
                    arKey[5] = dicFromInt[CharMove(intTmpNumber2)];
                    break;
                case 2: //発行する期間を記述する
                    arKey[2] = dicFromInt[arDate[2]];
                    arKey[5] = dicFromInt[arDate[3]];
                    arKey[8] = dicFromInt[arDate[4]];
                    arKey[9] = dicFromInt[arDate[1]];
                    arKey[10] = dicFromInt[arDate[0]];

                    intTmpNumber = dicFromChar[arKey[3]] + dicFromChar[arKey[4]];
                    arKey[7] = dicFromInt[CharMove(intTmpNumber)];

                    intTmpNumber2 = dicFromChar[arKey[4]] + dicFromChar[arKey[6]];
                    arKey[1] = dicFromInt[CharMove(intTmpNumber2)];
                    break;
                case 3: //発行する期間を記述する
                    arKey[2] = dicFromInt[arDate[3]];
                    arKey[3] = dicFromInt[arDate[4]];
                    arKey[7] = dicFromInt[arDate[0]];
                    arKey[9] = dicFromInt[arDate[1]];
                    arKey[10] = dicFromInt[arDate[2]];

                    intTmpNumber = dicFromChar[arKey[0]] + dicFromChar[arKey[5]];
                    arKey[6] = dicFromInt[CharMove(intTmpNumber)];

                    intTmpNumber2 = dicFromChar[arKey[1]] + dicFromChar[arKey[5]];
                    arKey[8] = dicFromInt[CharMove(intTmpNumber2)];
                    break;
                case 4: //発行する期間を記述する
                    arKey[1] = dicFromInt[arDate[4]];
                    arKey[3] = dicFromInt[arDate[0]];
                    arKey[5] = dicFromInt[arDate[1]];
                    arKey[7] = dicFromInt[arDate[2]];
                    arKey[10] = dicFromInt[arDate[3]];

                    intTmpNumber = dicFromChar[arKey[2]] + dicFromChar[arKey[6]];
                    arKey[4] = dicFromInt[CharMove(intTmpNumber)];

                    intTmpNumber2 = dicFromChar[arKey[0]] + dicFromChar[arKey[2]];
                    arKey[9] = dicFromInt[CharMove(intTmpNumber2)];
                    break;
                case 5: //発行する期間を記述する
                    arKey[0] = dicFromInt[arDate[0]];
                    arKey[4] = dicFromInt[arDate[2]];
                    arKey[5] = dicFromInt[arDate[4]];
                    arKey[6] = dicFromInt[arDate[3]];
                    arKey[9] = dicFromInt[arDate[1]];

                    intTmpNumber = dicFromChar[arKey[1]] + dicFromChar[arKey[7]];
                    arKey[3] = dicFromInt[CharMove(intTmpNumber)];

                    intTmpNumber2 = dicFromChar[arKey[2]] + dicFromChar[arKey[10]];
                    arKey[8] = dicFromInt[CharMove(intTmpNumber2)];
                    break;
            }


            // Joins the twelve characters in order into the returned key.
            for (int intSt = 0; intSt < arKey.Length; intSt++)
            {
                strLicenseKey = strLicenseKey + arKey[intSt];
            }

            return strLicenseKey;
        }

        /// <summary>
        /// Returns "" for a valid key, or else the message to show. Tests run in order: format,
        /// check characters, date ranges, date parse, expiry, near-expiry warning, file timestamp.
        /// Besides returning, it may show a message box and may update the key file's write time.
        /// </summary>
        internal string Check(string strKey)	//ライセンスキーが正しいかチェックする関数
        {
            //ライセンスキー12桁の正規表現
            string strRegKey = @"^[0-9A-Z]{12}$";

            int intNumber1 = 0;
            int intNumber2 = 0;
            char chrCheck1 = ' ';
            char chrCheck2 = ' ';
            string strDate = "";

            int intDateY1 = 0;
            int intDateY2 = 0;
            int intDateM1 = 0;
            int intDateM2 = 0;
            int intDateD = 0;

            int intPlace1 = 0;
            int intPlace2 = 0;

            //正規表現によるチェック
            if (strKey == null || !Regex.IsMatch(strKey, strRegKey))
            {
                // Null is tested first because Regex.IsMatch throws on null input. Passing the
                // regex guarantees exactly 12 characters, all present in dicFromChar, so the
                // lookups below succeed.
                return "入力されたライセンスキーは無効です。";
            }

            //１２桁目の値の６で割った答えの余りで以下の挙動を決めている。
            int intPattern = dicFromChar[strKey[11]] % 6;

            // Each case maps five positions to the year digits, the month digits and the day. It
            // also names the two positions whose characters must equal the recomputed check
            // characters. The positions match Create's case with the same number.
            switch (intPattern)
            {
                //引数：ライセンスキー
                //参照：dicFromChar[引数の大文字アルファベットもしくは引数の半角数値]
                //	引数：引数の足し算
                //	参照：dicFromInt[引数を36で割った余り]
                case 0:
                    intDateY1 = dicFromChar[strKey[00]];
                    intDateY2 = dicFromChar[strKey[03]];
                    intDateM1 = dicFromChar[strKey[04]];
                    intDateM2 = dicFromChar[strKey[06]];
                    intDateD = dicFromChar[strKey[08]];

                    intNumber1 = dicFromChar[strKey[1]] + dicFromChar[strKey[2]];
                    chrCheck1 = dicFromInt[CharMove(intNumber1)];

                    intNumber2 = dicFromChar[strKey[7]] + dicFromChar[strKey[9]];
                    chrCheck2 = dicFromInt[CharMove(intNumber2)];

                    intPlace1 = 5;
                    intPlace2 = 10;
                    break;

                case 1:
                    intDateY2 = dicFromChar[strKey[1]];
                    intDateM1 = dicFromChar[strKey[4]];
                    intDateM2 = dicFromChar[strKey[6]];
                    intDateD = dicFromChar[strKey[7]];
                    intDateY1 = dicFromChar[strKey[8]];

                    intNumber1 = dicFromChar[strKey[0]] + dicFromChar[strKey[3]];
                    chrCheck1 = dicFromInt[CharMove(intNumber1)];

                    intNumber2 = dicFromChar[strKey[3]] + dicFromChar[strKey[9]];
                    chrCheck2 = dicFromInt[CharMove(intNumber2)];

                    intPlace1 = 2;
                    intPlace2 = 5;
                    break;

                case 2:
                    intDateM1 = dicFromChar[strKey[2]];
                    intDateM2 = dicFromChar[strKey[5]];
                    intDateD = dicFromChar[strKey[8]];
                    intDateY2 = dicFromChar[strKey[9]];
                    intDateY1 = dicFromChar[strKey[10]];

                    intNumber1 = dicFromChar[strKey[3]] + dicFromChar[strKey[4]];
                    chrCheck1 = dicFromInt[CharMove(intNumber1)];

                    intNumber2 = dicFromChar[strKey[4]] + dicFromChar[strKey[6]];
                    chrCheck2 = dicFromInt[CharMove(intNumber2)];

                    intPlace1 = 7;
                    intPlace2 = 1;
                    break;

                case 3:
                    intDateM2 = dicFromChar[strKey[2]];
                    intDateD = dicFromChar[strKey[3]];
                    intDateY1 = dicFromChar[strKey[7]];
                    intDateY2 = dicFromChar[strKey[9]];
                    intDateM1 = dicFromChar[strKey[10]];

                    intNumber1 = dicFromChar[strKey[0]] + dicFromChar[strKey[5]];
                    chrCheck1 = dicFromInt[CharMove(intNumber1)];

                    intNumber2 = dicFromChar[strKey[1]] + dicFromChar[strKey[5]];
                    chrCheck2 = dicFromInt[CharMove(intNumber2)];

                    intPlace1 = 6;
                    intPlace2 = 8;
                    break;

                case 4:
                    intDateD = dicFromChar[strKey[1]];
                    intDateY1 = dicFromChar[strKey[3]];
                    intDateY2 = dicFromChar[strKey[5]];
                    intDateM1 = dicFromChar[strKey[7]];
                    intDateM2 = dicFromChar[strKey[10]];

                    intNumber1 = dicFromChar[strKey[2]] + dicFromChar[strKey[6]];
                    chrCheck1 = dicFromInt[CharMove(intNumber1)];

                    intNumber2 = dicFromChar[strKey[0]] + dicFromChar[strKey[2]];
                    chrCheck2 = dicFromInt[CharMove(intNumber2)];

                    intPlace1 = 4;
                    intPlace2 = 9;
                    break;

                case 5:
                    intDateY1 = dicFromChar[strKey[0]];
                    intDateM2 = dicFromChar[strKey[4]];
                    intDateD = dicFromChar[strKey[5]];
                    intDateM1 = dicFromChar[strKey[6]];
                    intDateY2 = dicFromChar[strKey[9]];

                    intNumber1 = dicFromChar[strKey[1]] + dicFromChar[strKey[7]];
                    chrCheck1 = dicFromInt[CharMove(intNumber1)];

                    intNumber2 = dicFromChar[strKey[2]] + dicFromChar[strKey[10]];
                    chrCheck2 = dicFromInt[CharMove(intNumber2)];

                    intPlace1 = 3;
                    intPlace2 = 8;
                    break;
            }

            //キーに記載されているチェックコードとライセンスキーの指定の場所の値が一致したら良い
            if (chrCheck1 != strKey[intPlace1] || chrCheck2 != strKey[intPlace2])
            {
                return "入力されたライセンスキーは無効です。";
            }

            // Year and month characters must decode to 0..9, and the day to 1..31. For example, a
            // 'M' (35) in a year position is rejected here.
            if (intDateY1 > 9 || intDateY2 > 9 || intDateM1 > 9 || intDateM2 > 9
                || intDateD == 0 || intDateD > 31)
            {
                return "入力されたライセンスキーは無効です。";
            }

            // Produces text of the form 20YY/MM/DD 23:59:59, padding a day below 10 to two digits,
            // so a key stays valid until the last second of its day.
            strDate = "20" + intDateY1 + intDateY2 + "/" + intDateM1 + intDateM2 + "/";

            if (intDateD < 10)
            {
                strDate = strDate + "0" + intDateD;
            }
            else
            {
                strDate = strDate + intDateD;
            }
            strDate = strDate + " 23:59:59";

            DateTime dtLicense;

            //ライセンス期限を作る
            if (!DateTime.TryParse(strDate, out dtLicense))
            {
                // Reached when the text does not parse in the current culture, e.g. month digits
                // 1,3 giving month 13, or day 31 in a 30-day month.
                return "入力されたライセンスキーは無効です。";
            }

            if (DateTime.Now > dtLicense)
            {
                return "ライセンスの有効期限が切れています。";
            }

            //ライセンス期限切れ前に警告を表示
            if (DateTime.Now.AddDays(7) > dtLicense)
            {
                // Only informational: a key within 7 days of expiry still returns "" unless the
                // timestamp test below fails.
                MessageBox.Show("ライセンスキーの有効期限が迫っています。", "",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            //ライセンスキーファイルが存在している場合はファイルの日付を確認し、
            //作業日より古いテキストであればファイルを更新する。
            //作業日より新しいテキストであれば、パソコンの時刻設定が改ざんされていると判断して
            //プログラムの実行を終了する。
            if (File.Exists(filepath))
            {
                // A key file written after the current time counts as a clock set back. Otherwise
                // its write time is moved to now, so the next run compares against this moment.
                // This is skipped when no file exists, as on the first entry.
                if (DateTime.Now < File.GetLastWriteTime(filepath))
                {
                    return "パソコンの時刻設定を確認してください。";
                }
                else
                {
                    File.SetLastWriteTime(filepath, DateTime.Now);
                }
            }

            return "";
        }

        /// <summary>
        /// Wraps a sum back into table range. Count is 36, so two values of 0..35 (sum 0..70) map
        /// to 0..35.
        /// </summary>
        private int CharMove(int intNumber)
        {
            return intNumber % dicFromInt.Count;
        }

        /// <summary>
        /// Overwrites the file with the key text in Shift_JIS. A write failure shows a message and
        /// returns without telling the caller.
        /// </summary>
        private void CreateKeyFile(string strContent)
        {
            using (StreamWriter sw = new StreamWriter(filepath, false, Encoding.GetEncoding("Shift_JIS")))
            {
                try
                {
                    sw.Write(strContent);
                }
                catch
                {
                    MessageBox.Show("ライセンスキーファイルを保存中にエラーが発生しました。", "",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
        }


        /// <summary>
        /// Returns only the first line of the key file, or "" after a message when the read fails.
        /// ReadLine gives null for an empty file.
        /// </summary>
        internal string ReadKeyFile()
        {
            string strContent = "";

            using (StreamReader sr = new StreamReader(filepath, Encoding.GetEncoding("Shift_JIS")))
            {
                try
                {
                    strContent = sr.ReadLine();
                }
                catch
                {
                    MessageBox.Show("ライセンスキーファイルを読み込み中にエラーが発生しました。", "",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return "";
                }
            }
            return strContent;
        }

        /// <summary>
        /// Decodes the expiry from the saved key using the same positions as Check, with no
        /// check-character or expiry test. It returns 1900-01-01 00:00:00 when a digit or the day
        /// is out of range.
        /// </summary>
        internal DateTime GetLicenseDateTime()
        {
            DateTime returnDateTime = new DateTime(1900, 1, 1, 0, 0, 0);

            string strKey = ReadKeyFile();

            int intNumber1 = 0;
            int intNumber2 = 0;
            int intNumber3 = 0;
            int intNumber4 = 0;
            int intNumber5 = 0;

            string strDate;

            int intPattern = dicFromChar[strKey[11]] % 6;
            switch (intPattern)
            {
                //引数：ライセンスキー
                //参照：dicFromChar[引数の大文字アルファベットもしくは引数の半角数値]
                case 0:
                    intNumber1 = dicFromChar[strKey[00]];
                    intNumber2 = dicFromChar[strKey[03]];
                    intNumber3 = dicFromChar[strKey[04]];
                    intNumber4 = dicFromChar[strKey[06]];
                    intNumber5 = dicFromChar[strKey[08]];
                    break;

                case 1:
                    intNumber2 = dicFromChar[strKey[1]];
                    intNumber3 = dicFromChar[strKey[4]];
                    intNumber4 = dicFromChar[strKey[6]];
                    intNumber5 = dicFromChar[strKey[7]];
                    intNumber1 = dicFromChar[strKey[8]];
                    break;

                case 2:
                    intNumber3 = dicFromChar[strKey[2]];
                    intNumber4 = dicFromChar[strKey[5]];
                    intNumber5 = dicFromChar[strKey[8]];
                    intNumber2 = dicFromChar[strKey[9]];
                    intNumber1 = dicFromChar[strKey[10]];
                    break;

                case 3:
                    intNumber4 = dicFromChar[strKey[2]];
                    intNumber5 = dicFromChar[strKey[3]];
                    intNumber1 = dicFromChar[strKey[7]];
                    intNumber2 = dicFromChar[strKey[9]];
                    intNumber3 = dicFromChar[strKey[10]];
                    break;

                case 4:
                    intNumber5 = dicFromChar[strKey[1]];
                    intNumber1 = dicFromChar[strKey[3]];
                    intNumber2 = dicFromChar[strKey[5]];
                    intNumber3 = dicFromChar[strKey[7]];
                    intNumber4 = dicFromChar[strKey[10]];
                    break;

                case 5:
                    intNumber1 = dicFromChar[strKey[0]];
                    intNumber3 = dicFromChar[strKey[4]];
                    intNumber5 = dicFromChar[strKey[5]];
                    intNumber4 = dicFromChar[strKey[6]];
                    intNumber2 = dicFromChar[strKey[9]];
                    break;
            }

            if (intNumber1 > 9 || intNumber2 > 9 || intNumber3 > 9 || intNumber4 > 9 || intNumber5 == 0 || intNumber5 > 31)
            {
                return returnDateTime;
            }

            strDate = "20" + intNumber1 + intNumber2 + "/" + intNumber3 + intNumber4 + "/";

            if (intNumber5 < 10)
            {
                strDate = strDate + "0" + intNumber5;
            }
            else
            {
                strDate = strDate + intNumber5;
            }
            strDate = strDate + " 23:59:59";

            // A failed TryParse sets returnDateTime to DateTime.MinValue, not the 1900 value.
            // Callers can therefore see two different values for an undecodable date.
            DateTime.TryParse(strDate, out returnDateTime);

            return returnDateTime;
        }

        /// <summary>
        /// Compares the local clock with the Date header of an HTTP response and returns true only
        /// when the two differ by less than one hour.
        /// </summary>
        private bool LocalTimeCheck()
        {
            try
            {
                DateTime depDate = new DateTime(2000, 1, 1, 0, 0, 0);
                DateTime dtLocalDate = DateTime.Now;

                System.Net.WebRequest req = System.Net.WebRequest.Create("http://norvane.example/license/index.html");
                System.Net.WebResponse res = req.GetResponse();
                req.Timeout = 3;

                // When the response does not carry exactly one Date value, depDate keeps its
                // year-2000 start value, and the difference test below then fails.
                if (res.Headers.GetValues("Date").Length == 1)
                {
                    depDate = System.DateTime.Parse(res.Headers.GetValues("Date")[0]);
                }
                res.Close();

                //時差1時間以上を判断する。
                if (Math.Abs(depDate.Ticks - dtLocalDate.Ticks) >= 36000000000)
                {
                    // 36,000,000,000 ticks of 100 ns each is 3,600 seconds, so a difference of one
                    // hour or more returns false.
                    return false;
                }
                return true;

            }
            catch
            {
                // Any exception, such as a failed request, ends here and counts as a failed check.
                // Without a server response the key entry in btnInput_Click cannot succeed.
                MessageBox.Show("ライセンス認証中にエラーが発生しました", "エラー",
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }


        }
        /// <summary>
        /// Enter triggers btnInput through AcceptButton, and Escape triggers btnCancel through
        /// CancelButton. btnCancel sits at x=310, beyond the 290-pixel client width, so it is not
        /// visible but still handles Escape. IME is disabled on the key box so typed characters
        /// stay half-width.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnInput = new System.Windows.Forms.Button();
            this.keyTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnInput
            // 
            this.btnInput.Location = new System.Drawing.Point(210, 43);
            this.btnInput.Name = "btnInput";
            this.btnInput.Size = new System.Drawing.Size(43, 23);
            this.btnInput.TabIndex = 0;
            this.btnInput.Text = "決定";
            this.btnInput.UseVisualStyleBackColor = true;
            this.btnInput.Click += new System.EventHandler(this.btnInput_Click);
            // 
            // keyTextBox
            // 
            this.keyTextBox.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.keyTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.keyTextBox.Location = new System.Drawing.Point(23, 42);
            this.keyTextBox.MaxLength = 100;
            this.keyTextBox.Name = "keyTextBox";
            this.keyTextBox.Size = new System.Drawing.Size(181, 22);
            this.keyTextBox.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(22, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(231, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "ライセンスキーを入力してください";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(310, 53);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(30, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "button1";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // F_KeyCtrl
            // 
            this.AcceptButton = this.btnInput;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(290, 82);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.keyTextBox);
            this.Controls.Add(this.btnInput);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "F_KeyCtrl";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.setKey_F_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
