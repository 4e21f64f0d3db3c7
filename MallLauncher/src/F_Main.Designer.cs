namespace MallLauncher
{
    partial class F_Main
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageR = new System.Windows.Forms.TabPage();
            this.lbl_R_login_id = new System.Windows.Forms.Label();
            this.tB_R_login_id = new System.Windows.Forms.TextBox();
            this.lbl_R_login_pass = new System.Windows.Forms.Label();
            this.tB_R_login_pass = new System.Windows.Forms.TextBox();
            this.lbl_R_user_id = new System.Windows.Forms.Label();
            this.tB_R_user_id = new System.Windows.Forms.TextBox();
            this.lbl_R_user_pass = new System.Windows.Forms.Label();
            this.tB_R_user_pass = new System.Windows.Forms.TextBox();
            this.btnLoginR = new System.Windows.Forms.Button();
            this.btnCheckR = new System.Windows.Forms.Button();
            this.btnBrowserR = new System.Windows.Forms.Button();
            this.lblStatusR = new System.Windows.Forms.Label();
            this.tabPageY = new System.Windows.Forms.TabPage();
            this.lbl_Y_japan_id = new System.Windows.Forms.Label();
            this.tB_Y_japan_id = new System.Windows.Forms.TextBox();
            this.lbl_Y_japan_pass = new System.Windows.Forms.Label();
            this.tB_Y_japan_pass = new System.Windows.Forms.TextBox();
            this.btnLoginY = new System.Windows.Forms.Button();
            this.btnCheckY = new System.Windows.Forms.Button();
            this.btnBrowserY = new System.Windows.Forms.Button();
            this.lblStatusY = new System.Windows.Forms.Label();
            this.tabPageA = new System.Windows.Forms.TabPage();
            this.lbl_A_id = new System.Windows.Forms.Label();
            this.tB_A_id = new System.Windows.Forms.TextBox();
            this.lbl_A_pass = new System.Windows.Forms.Label();
            this.tB_A_pass = new System.Windows.Forms.TextBox();
            this.btnLoginA = new System.Windows.Forms.Button();
            this.btnCheckA = new System.Windows.Forms.Button();
            this.btnBrowserA = new System.Windows.Forms.Button();
            this.lblStatusA = new System.Windows.Forms.Label();
            this.tabPageB = new System.Windows.Forms.TabPage();
            this.lbl_B_id = new System.Windows.Forms.Label();
            this.tB_B_id = new System.Windows.Forms.TextBox();
            this.lbl_B_pass = new System.Windows.Forms.Label();
            this.tB_B_pass = new System.Windows.Forms.TextBox();
            this.btnLoginB = new System.Windows.Forms.Button();
            this.btnCheckB = new System.Windows.Forms.Button();
            this.btnBrowserB = new System.Windows.Forms.Button();
            this.lblStatusB = new System.Windows.Forms.Label();
            this.tabPageG = new System.Windows.Forms.TabPage();
            this.lbl_G_id = new System.Windows.Forms.Label();
            this.tB_G_id = new System.Windows.Forms.TextBox();
            this.lbl_G_pass = new System.Windows.Forms.Label();
            this.tB_G_pass = new System.Windows.Forms.TextBox();
            this.lbl_G_skey = new System.Windows.Forms.Label();
            this.tB_G_skey = new System.Windows.Forms.TextBox();
            this.btnLoginG = new System.Windows.Forms.Button();
            this.btnCheckG = new System.Windows.Forms.Button();
            this.lblStatusG = new System.Windows.Forms.Label();
            this.tabPageP = new System.Windows.Forms.TabPage();
            this.lbl_P_id = new System.Windows.Forms.Label();
            this.tB_P_id = new System.Windows.Forms.TextBox();
            this.lbl_P_pass = new System.Windows.Forms.Label();
            this.tB_P_pass = new System.Windows.Forms.TextBox();
            this.btnLoginP = new System.Windows.Forms.Button();
            this.btnCheckP = new System.Windows.Forms.Button();
            this.lblStatusP = new System.Windows.Forms.Label();
            this.tabPageC = new System.Windows.Forms.TabPage();
            this.lbl_C_id = new System.Windows.Forms.Label();
            this.tB_C_id = new System.Windows.Forms.TextBox();
            this.lbl_C_pass = new System.Windows.Forms.Label();
            this.tB_C_pass = new System.Windows.Forms.TextBox();
            this.lbl_colorme_login_method = new System.Windows.Forms.Label();
            this.rbColormeLoginId = new System.Windows.Forms.RadioButton();
            this.rbColormeShopUrl = new System.Windows.Forms.RadioButton();
            this.btnLoginC = new System.Windows.Forms.Button();
            this.btnCheckC = new System.Windows.Forms.Button();
            this.lblStatusC = new System.Windows.Forms.Label();
            this.gB_browser = new System.Windows.Forms.GroupBox();
            this.rbIE = new System.Windows.Forms.RadioButton();
            this.rbFirefox = new System.Windows.Forms.RadioButton();
            this.rbChrome = new System.Windows.Forms.RadioButton();
            this.lbl_wait_span = new System.Windows.Forms.Label();
            this.nudWaitSpan = new System.Windows.Forms.NumericUpDown();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnKeyChange = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPageR.SuspendLayout();
            this.tabPageY.SuspendLayout();
            this.tabPageA.SuspendLayout();
            this.tabPageB.SuspendLayout();
            this.tabPageG.SuspendLayout();
            this.tabPageP.SuspendLayout();
            this.tabPageC.SuspendLayout();
            this.gB_browser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWaitSpan)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageR);
            this.tabControl1.Controls.Add(this.tabPageY);
            this.tabControl1.Controls.Add(this.tabPageA);
            this.tabControl1.Controls.Add(this.tabPageB);
            this.tabControl1.Controls.Add(this.tabPageG);
            this.tabControl1.Controls.Add(this.tabPageP);
            this.tabControl1.Controls.Add(this.tabPageC);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(456, 250);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageR
            // 
            this.tabPageR.Controls.Add(this.lbl_R_login_id);
            this.tabPageR.Controls.Add(this.tB_R_login_id);
            this.tabPageR.Controls.Add(this.lbl_R_login_pass);
            this.tabPageR.Controls.Add(this.tB_R_login_pass);
            this.tabPageR.Controls.Add(this.lbl_R_user_id);
            this.tabPageR.Controls.Add(this.tB_R_user_id);
            this.tabPageR.Controls.Add(this.lbl_R_user_pass);
            this.tabPageR.Controls.Add(this.tB_R_user_pass);
            this.tabPageR.Controls.Add(this.btnLoginR);
            this.tabPageR.Controls.Add(this.btnCheckR);
            this.tabPageR.Controls.Add(this.btnBrowserR);
            this.tabPageR.Controls.Add(this.lblStatusR);
            this.tabPageR.Location = new System.Drawing.Point(4, 22);
            this.tabPageR.Name = "tabPageR";
            this.tabPageR.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageR.Size = new System.Drawing.Size(448, 224);
            this.tabPageR.TabIndex = 0;
            this.tabPageR.Text = "楽天";
            this.tabPageR.UseVisualStyleBackColor = true;
            // 
            // lbl_R_login_id
            // 
            this.lbl_R_login_id.AutoSize = true;
            this.lbl_R_login_id.Location = new System.Drawing.Point(15, 21);
            this.lbl_R_login_id.Name = "lbl_R_login_id";
            this.lbl_R_login_id.Size = new System.Drawing.Size(110, 12);
            this.lbl_R_login_id.TabIndex = 0;
            this.lbl_R_login_id.Text = "R-Login ID";
            // 
            // tB_R_login_id
            // 
            this.tB_R_login_id.Location = new System.Drawing.Point(150, 18);
            this.tB_R_login_id.Name = "tB_R_login_id";
            this.tB_R_login_id.Size = new System.Drawing.Size(250, 19);
            this.tB_R_login_id.TabIndex = 1;
            // 
            // lbl_R_login_pass
            // 
            this.lbl_R_login_pass.AutoSize = true;
            this.lbl_R_login_pass.Location = new System.Drawing.Point(15, 48);
            this.lbl_R_login_pass.Name = "lbl_R_login_pass";
            this.lbl_R_login_pass.Size = new System.Drawing.Size(110, 12);
            this.lbl_R_login_pass.TabIndex = 2;
            this.lbl_R_login_pass.Text = "R-Login パスワード";
            // 
            // tB_R_login_pass
            // 
            this.tB_R_login_pass.Location = new System.Drawing.Point(150, 45);
            this.tB_R_login_pass.Name = "tB_R_login_pass";
            this.tB_R_login_pass.Size = new System.Drawing.Size(250, 19);
            this.tB_R_login_pass.TabIndex = 3;
            this.tB_R_login_pass.PasswordChar = '*';
            // 
            // lbl_R_user_id
            // 
            this.lbl_R_user_id.AutoSize = true;
            this.lbl_R_user_id.Location = new System.Drawing.Point(15, 75);
            this.lbl_R_user_id.Name = "lbl_R_user_id";
            this.lbl_R_user_id.Size = new System.Drawing.Size(110, 12);
            this.lbl_R_user_id.TabIndex = 4;
            this.lbl_R_user_id.Text = "楽天会員ユーザーID";
            // 
            // tB_R_user_id
            // 
            this.tB_R_user_id.Location = new System.Drawing.Point(150, 72);
            this.tB_R_user_id.Name = "tB_R_user_id";
            this.tB_R_user_id.Size = new System.Drawing.Size(250, 19);
            this.tB_R_user_id.TabIndex = 5;
            // 
            // lbl_R_user_pass
            // 
            this.lbl_R_user_pass.AutoSize = true;
            this.lbl_R_user_pass.Location = new System.Drawing.Point(15, 102);
            this.lbl_R_user_pass.Name = "lbl_R_user_pass";
            this.lbl_R_user_pass.Size = new System.Drawing.Size(110, 12);
            this.lbl_R_user_pass.TabIndex = 6;
            this.lbl_R_user_pass.Text = "楽天会員パスワード";
            // 
            // tB_R_user_pass
            // 
            this.tB_R_user_pass.Location = new System.Drawing.Point(150, 99);
            this.tB_R_user_pass.Name = "tB_R_user_pass";
            this.tB_R_user_pass.Size = new System.Drawing.Size(250, 19);
            this.tB_R_user_pass.TabIndex = 7;
            this.tB_R_user_pass.PasswordChar = '*';
            // 
            // btnLoginR
            // 
            this.btnLoginR.Location = new System.Drawing.Point(15, 140);
            this.btnLoginR.Name = "btnLoginR";
            this.btnLoginR.Size = new System.Drawing.Size(100, 25);
            this.btnLoginR.TabIndex = 8;
            this.btnLoginR.Text = "ログイン";
            this.btnLoginR.UseVisualStyleBackColor = true;
            this.btnLoginR.Click += new System.EventHandler(this.btnLoginR_Click);
            // 
            // btnCheckR
            // 
            this.btnCheckR.Location = new System.Drawing.Point(120, 140);
            this.btnCheckR.Name = "btnCheckR";
            this.btnCheckR.Size = new System.Drawing.Size(100, 25);
            this.btnCheckR.TabIndex = 9;
            this.btnCheckR.Text = "ログイン確認";
            this.btnCheckR.UseVisualStyleBackColor = true;
            this.btnCheckR.Click += new System.EventHandler(this.btnCheckR_Click);
            // 
            // btnBrowserR
            // 
            this.btnBrowserR.Location = new System.Drawing.Point(225, 140);
            this.btnBrowserR.Name = "btnBrowserR";
            this.btnBrowserR.Size = new System.Drawing.Size(100, 25);
            this.btnBrowserR.TabIndex = 10;
            this.btnBrowserR.Text = "ブラウザで開く";
            this.btnBrowserR.UseVisualStyleBackColor = true;
            this.btnBrowserR.Click += new System.EventHandler(this.btnBrowserR_Click);
            // 
            // lblStatusR
            // 
            this.lblStatusR.Location = new System.Drawing.Point(15, 175);
            this.lblStatusR.Name = "lblStatusR";
            this.lblStatusR.Size = new System.Drawing.Size(420, 40);
            this.lblStatusR.TabIndex = 11;
            this.lblStatusR.Text = "";
            // 
            // tabPageY
            // 
            this.tabPageY.Controls.Add(this.lbl_Y_japan_id);
            this.tabPageY.Controls.Add(this.tB_Y_japan_id);
            this.tabPageY.Controls.Add(this.lbl_Y_japan_pass);
            this.tabPageY.Controls.Add(this.tB_Y_japan_pass);
            this.tabPageY.Controls.Add(this.btnLoginY);
            this.tabPageY.Controls.Add(this.btnCheckY);
            this.tabPageY.Controls.Add(this.btnBrowserY);
            this.tabPageY.Controls.Add(this.lblStatusY);
            this.tabPageY.Location = new System.Drawing.Point(4, 22);
            this.tabPageY.Name = "tabPageY";
            this.tabPageY.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageY.Size = new System.Drawing.Size(448, 224);
            this.tabPageY.TabIndex = 1;
            this.tabPageY.Text = "Yahoo!";
            this.tabPageY.UseVisualStyleBackColor = true;
            // 
            // lbl_Y_japan_id
            // 
            this.lbl_Y_japan_id.AutoSize = true;
            this.lbl_Y_japan_id.Location = new System.Drawing.Point(15, 21);
            this.lbl_Y_japan_id.Name = "lbl_Y_japan_id";
            this.lbl_Y_japan_id.Size = new System.Drawing.Size(110, 12);
            this.lbl_Y_japan_id.TabIndex = 0;
            this.lbl_Y_japan_id.Text = "Yahoo! JAPAN ID";
            // 
            // tB_Y_japan_id
            // 
            this.tB_Y_japan_id.Location = new System.Drawing.Point(150, 18);
            this.tB_Y_japan_id.Name = "tB_Y_japan_id";
            this.tB_Y_japan_id.Size = new System.Drawing.Size(250, 19);
            this.tB_Y_japan_id.TabIndex = 1;
            // 
            // lbl_Y_japan_pass
            // 
            this.lbl_Y_japan_pass.AutoSize = true;
            this.lbl_Y_japan_pass.Location = new System.Drawing.Point(15, 48);
            this.lbl_Y_japan_pass.Name = "lbl_Y_japan_pass";
            this.lbl_Y_japan_pass.Size = new System.Drawing.Size(110, 12);
            this.lbl_Y_japan_pass.TabIndex = 2;
            this.lbl_Y_japan_pass.Text = "パスワード";
            // 
            // tB_Y_japan_pass
            // 
            this.tB_Y_japan_pass.Location = new System.Drawing.Point(150, 45);
            this.tB_Y_japan_pass.Name = "tB_Y_japan_pass";
            this.tB_Y_japan_pass.Size = new System.Drawing.Size(250, 19);
            this.tB_Y_japan_pass.TabIndex = 3;
            this.tB_Y_japan_pass.PasswordChar = '*';
            // 
            // btnLoginY
            // 
            this.btnLoginY.Location = new System.Drawing.Point(15, 140);
            this.btnLoginY.Name = "btnLoginY";
            this.btnLoginY.Size = new System.Drawing.Size(100, 25);
            this.btnLoginY.TabIndex = 4;
            this.btnLoginY.Text = "ログイン";
            this.btnLoginY.UseVisualStyleBackColor = true;
            this.btnLoginY.Click += new System.EventHandler(this.btnLoginY_Click);
            // 
            // btnCheckY
            // 
            this.btnCheckY.Location = new System.Drawing.Point(120, 140);
            this.btnCheckY.Name = "btnCheckY";
            this.btnCheckY.Size = new System.Drawing.Size(100, 25);
            this.btnCheckY.TabIndex = 5;
            this.btnCheckY.Text = "ログイン確認";
            this.btnCheckY.UseVisualStyleBackColor = true;
            this.btnCheckY.Click += new System.EventHandler(this.btnCheckY_Click);
            // 
            // btnBrowserY
            // 
            this.btnBrowserY.Location = new System.Drawing.Point(225, 140);
            this.btnBrowserY.Name = "btnBrowserY";
            this.btnBrowserY.Size = new System.Drawing.Size(100, 25);
            this.btnBrowserY.TabIndex = 6;
            this.btnBrowserY.Text = "ブラウザで開く";
            this.btnBrowserY.UseVisualStyleBackColor = true;
            this.btnBrowserY.Click += new System.EventHandler(this.btnBrowserY_Click);
            // 
            // lblStatusY
            // 
            this.lblStatusY.Location = new System.Drawing.Point(15, 175);
            this.lblStatusY.Name = "lblStatusY";
            this.lblStatusY.Size = new System.Drawing.Size(420, 40);
            this.lblStatusY.TabIndex = 7;
            this.lblStatusY.Text = "";
            // 
            // tabPageA
            // 
            this.tabPageA.Controls.Add(this.lbl_A_id);
            this.tabPageA.Controls.Add(this.tB_A_id);
            this.tabPageA.Controls.Add(this.lbl_A_pass);
            this.tabPageA.Controls.Add(this.tB_A_pass);
            this.tabPageA.Controls.Add(this.btnLoginA);
            this.tabPageA.Controls.Add(this.btnCheckA);
            this.tabPageA.Controls.Add(this.btnBrowserA);
            this.tabPageA.Controls.Add(this.lblStatusA);
            this.tabPageA.Location = new System.Drawing.Point(4, 22);
            this.tabPageA.Name = "tabPageA";
            this.tabPageA.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageA.Size = new System.Drawing.Size(448, 224);
            this.tabPageA.TabIndex = 2;
            this.tabPageA.Text = "Amazon";
            this.tabPageA.UseVisualStyleBackColor = true;
            // 
            // lbl_A_id
            // 
            this.lbl_A_id.AutoSize = true;
            this.lbl_A_id.Location = new System.Drawing.Point(15, 21);
            this.lbl_A_id.Name = "lbl_A_id";
            this.lbl_A_id.Size = new System.Drawing.Size(110, 12);
            this.lbl_A_id.TabIndex = 0;
            this.lbl_A_id.Text = "Eメールアドレス";
            // 
            // tB_A_id
            // 
            this.tB_A_id.Location = new System.Drawing.Point(150, 18);
            this.tB_A_id.Name = "tB_A_id";
            this.tB_A_id.Size = new System.Drawing.Size(250, 19);
            this.tB_A_id.TabIndex = 1;
            // 
            // lbl_A_pass
            // 
            this.lbl_A_pass.AutoSize = true;
            this.lbl_A_pass.Location = new System.Drawing.Point(15, 48);
            this.lbl_A_pass.Name = "lbl_A_pass";
            this.lbl_A_pass.Size = new System.Drawing.Size(110, 12);
            this.lbl_A_pass.TabIndex = 2;
            this.lbl_A_pass.Text = "パスワード";
            // 
            // tB_A_pass
            // 
            this.tB_A_pass.Location = new System.Drawing.Point(150, 45);
            this.tB_A_pass.Name = "tB_A_pass";
            this.tB_A_pass.Size = new System.Drawing.Size(250, 19);
            this.tB_A_pass.TabIndex = 3;
            this.tB_A_pass.PasswordChar = '*';
            // 
            // btnLoginA
            // 
            this.btnLoginA.Location = new System.Drawing.Point(15, 140);
            this.btnLoginA.Name = "btnLoginA";
            this.btnLoginA.Size = new System.Drawing.Size(100, 25);
            this.btnLoginA.TabIndex = 4;
            this.btnLoginA.Text = "ログイン";
            this.btnLoginA.UseVisualStyleBackColor = true;
            this.btnLoginA.Click += new System.EventHandler(this.btnLoginA_Click);
            // 
            // btnCheckA
            // 
            this.btnCheckA.Location = new System.Drawing.Point(120, 140);
            this.btnCheckA.Name = "btnCheckA";
            this.btnCheckA.Size = new System.Drawing.Size(100, 25);
            this.btnCheckA.TabIndex = 5;
            this.btnCheckA.Text = "ログイン確認";
            this.btnCheckA.UseVisualStyleBackColor = true;
            this.btnCheckA.Click += new System.EventHandler(this.btnCheckA_Click);
            // 
            // btnBrowserA
            // 
            this.btnBrowserA.Location = new System.Drawing.Point(225, 140);
            this.btnBrowserA.Name = "btnBrowserA";
            this.btnBrowserA.Size = new System.Drawing.Size(100, 25);
            this.btnBrowserA.TabIndex = 6;
            this.btnBrowserA.Text = "ブラウザで開く";
            this.btnBrowserA.UseVisualStyleBackColor = true;
            this.btnBrowserA.Click += new System.EventHandler(this.btnBrowserA_Click);
            // 
            // lblStatusA
            // 
            this.lblStatusA.Location = new System.Drawing.Point(15, 175);
            this.lblStatusA.Name = "lblStatusA";
            this.lblStatusA.Size = new System.Drawing.Size(420, 40);
            this.lblStatusA.TabIndex = 7;
            this.lblStatusA.Text = "";
            // 
            // tabPageB
            // 
            this.tabPageB.Controls.Add(this.lbl_B_id);
            this.tabPageB.Controls.Add(this.tB_B_id);
            this.tabPageB.Controls.Add(this.lbl_B_pass);
            this.tabPageB.Controls.Add(this.tB_B_pass);
            this.tabPageB.Controls.Add(this.btnLoginB);
            this.tabPageB.Controls.Add(this.btnCheckB);
            this.tabPageB.Controls.Add(this.btnBrowserB);
            this.tabPageB.Controls.Add(this.lblStatusB);
            this.tabPageB.Location = new System.Drawing.Point(4, 22);
            this.tabPageB.Name = "tabPageB";
            this.tabPageB.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageB.Size = new System.Drawing.Size(448, 224);
            this.tabPageB.TabIndex = 3;
            this.tabPageB.Text = "Bidders";
            this.tabPageB.UseVisualStyleBackColor = true;
            // 
            // lbl_B_id
            // 
            this.lbl_B_id.AutoSize = true;
            this.lbl_B_id.Location = new System.Drawing.Point(15, 21);
            this.lbl_B_id.Name = "lbl_B_id";
            this.lbl_B_id.Size = new System.Drawing.Size(110, 12);
            this.lbl_B_id.TabIndex = 0;
            this.lbl_B_id.Text = "Eメールアドレス";
            // 
            // tB_B_id
            // 
            this.tB_B_id.Location = new System.Drawing.Point(150, 18);
            this.tB_B_id.Name = "tB_B_id";
            this.tB_B_id.Size = new System.Drawing.Size(250, 19);
            this.tB_B_id.TabIndex = 1;
            // 
            // lbl_B_pass
            // 
            this.lbl_B_pass.AutoSize = true;
            this.lbl_B_pass.Location = new System.Drawing.Point(15, 48);
            this.lbl_B_pass.Name = "lbl_B_pass";
            this.lbl_B_pass.Size = new System.Drawing.Size(110, 12);
            this.lbl_B_pass.TabIndex = 2;
            this.lbl_B_pass.Text = "パスワード";
            // 
            // tB_B_pass
            // 
            this.tB_B_pass.Location = new System.Drawing.Point(150, 45);
            this.tB_B_pass.Name = "tB_B_pass";
            this.tB_B_pass.Size = new System.Drawing.Size(250, 19);
            this.tB_B_pass.TabIndex = 3;
            this.tB_B_pass.PasswordChar = '*';
            // 
            // btnLoginB
            // 
            this.btnLoginB.Location = new System.Drawing.Point(15, 140);
            this.btnLoginB.Name = "btnLoginB";
            this.btnLoginB.Size = new System.Drawing.Size(100, 25);
            this.btnLoginB.TabIndex = 4;
            this.btnLoginB.Text = "ログイン";
            this.btnLoginB.UseVisualStyleBackColor = true;
            this.btnLoginB.Click += new System.EventHandler(this.btnLoginB_Click);
            // 
            // btnCheckB
            // 
            this.btnCheckB.Location = new System.Drawing.Point(120, 140);
            this.btnCheckB.Name = "btnCheckB";
            this.btnCheckB.Size = new System.Drawing.Size(100, 25);
            this.btnCheckB.TabIndex = 5;
            this.btnCheckB.Text = "ログイン確認";
            this.btnCheckB.UseVisualStyleBackColor = true;
            this.btnCheckB.Click += new System.EventHandler(this.btnCheckB_Click);
            // 
            // btnBrowserB
            // 
            this.btnBrowserB.Location = new System.Drawing.Point(225, 140);
            this.btnBrowserB.Name = "btnBrowserB";
            this.btnBrowserB.Size = new System.Drawing.Size(100, 25);
            this.btnBrowserB.TabIndex = 6;
            this.btnBrowserB.Text = "ブラウザで開く";
            this.btnBrowserB.UseVisualStyleBackColor = true;
            this.btnBrowserB.Click += new System.EventHandler(this.btnBrowserB_Click);
            // 
            // lblStatusB
            // 
            this.lblStatusB.Location = new System.Drawing.Point(15, 175);
            this.lblStatusB.Name = "lblStatusB";
            this.lblStatusB.Size = new System.Drawing.Size(420, 40);
            this.lblStatusB.TabIndex = 7;
            this.lblStatusB.Text = "";
            // 
            // tabPageG
            // 
            this.tabPageG.Controls.Add(this.lbl_G_id);
            this.tabPageG.Controls.Add(this.tB_G_id);
            this.tabPageG.Controls.Add(this.lbl_G_pass);
            this.tabPageG.Controls.Add(this.tB_G_pass);
            this.tabPageG.Controls.Add(this.lbl_G_skey);
            this.tabPageG.Controls.Add(this.tB_G_skey);
            this.tabPageG.Controls.Add(this.btnLoginG);
            this.tabPageG.Controls.Add(this.btnCheckG);
            this.tabPageG.Controls.Add(this.lblStatusG);
            this.tabPageG.Location = new System.Drawing.Point(4, 22);
            this.tabPageG.Name = "tabPageG";
            this.tabPageG.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageG.Size = new System.Drawing.Size(448, 224);
            this.tabPageG.TabIndex = 4;
            this.tabPageG.Text = "Groupon";
            this.tabPageG.UseVisualStyleBackColor = true;
            // 
            // lbl_G_id
            // 
            this.lbl_G_id.AutoSize = true;
            this.lbl_G_id.Location = new System.Drawing.Point(15, 21);
            this.lbl_G_id.Name = "lbl_G_id";
            this.lbl_G_id.Size = new System.Drawing.Size(110, 12);
            this.lbl_G_id.TabIndex = 0;
            this.lbl_G_id.Text = "ID";
            // 
            // tB_G_id
            // 
            this.tB_G_id.Location = new System.Drawing.Point(150, 18);
            this.tB_G_id.Name = "tB_G_id";
            this.tB_G_id.Size = new System.Drawing.Size(250, 19);
            this.tB_G_id.TabIndex = 1;
            // 
            // lbl_G_pass
            // 
            this.lbl_G_pass.AutoSize = true;
            this.lbl_G_pass.Location = new System.Drawing.Point(15, 48);
            this.lbl_G_pass.Name = "lbl_G_pass";
            this.lbl_G_pass.Size = new System.Drawing.Size(110, 12);
            this.lbl_G_pass.TabIndex = 2;
            this.lbl_G_pass.Text = "パスワード";
            // 
            // tB_G_pass
            // 
            this.tB_G_pass.Location = new System.Drawing.Point(150, 45);
            this.tB_G_pass.Name = "tB_G_pass";
            this.tB_G_pass.Size = new System.Drawing.Size(250, 19);
            this.tB_G_pass.TabIndex = 3;
            this.tB_G_pass.PasswordChar = '*';
            // 
            // lbl_G_skey
            // 
            this.lbl_G_skey.AutoSize = true;
            this.lbl_G_skey.Location = new System.Drawing.Point(15, 75);
            this.lbl_G_skey.Name = "lbl_G_skey";
            this.lbl_G_skey.Size = new System.Drawing.Size(110, 12);
            this.lbl_G_skey.TabIndex = 4;
            this.lbl_G_skey.Text = "skey";
            // 
            // tB_G_skey
            // 
            this.tB_G_skey.Location = new System.Drawing.Point(150, 72);
            this.tB_G_skey.Name = "tB_G_skey";
            this.tB_G_skey.Size = new System.Drawing.Size(250, 19);
            this.tB_G_skey.TabIndex = 5;
            // 
            // btnLoginG
            // 
            this.btnLoginG.Location = new System.Drawing.Point(15, 140);
            this.btnLoginG.Name = "btnLoginG";
            this.btnLoginG.Size = new System.Drawing.Size(100, 25);
            this.btnLoginG.TabIndex = 6;
            this.btnLoginG.Text = "ログイン";
            this.btnLoginG.UseVisualStyleBackColor = true;
            this.btnLoginG.Click += new System.EventHandler(this.btnLoginG_Click);
            // 
            // btnCheckG
            // 
            this.btnCheckG.Location = new System.Drawing.Point(120, 140);
            this.btnCheckG.Name = "btnCheckG";
            this.btnCheckG.Size = new System.Drawing.Size(100, 25);
            this.btnCheckG.TabIndex = 7;
            this.btnCheckG.Text = "ログイン確認";
            this.btnCheckG.UseVisualStyleBackColor = true;
            this.btnCheckG.Click += new System.EventHandler(this.btnCheckG_Click);
            // 
            // lblStatusG
            // 
            this.lblStatusG.Location = new System.Drawing.Point(15, 175);
            this.lblStatusG.Name = "lblStatusG";
            this.lblStatusG.Size = new System.Drawing.Size(420, 40);
            this.lblStatusG.TabIndex = 8;
            this.lblStatusG.Text = "";
            // 
            // tabPageP
            // 
            this.tabPageP.Controls.Add(this.lbl_P_id);
            this.tabPageP.Controls.Add(this.tB_P_id);
            this.tabPageP.Controls.Add(this.lbl_P_pass);
            this.tabPageP.Controls.Add(this.tB_P_pass);
            this.tabPageP.Controls.Add(this.btnLoginP);
            this.tabPageP.Controls.Add(this.btnCheckP);
            this.tabPageP.Controls.Add(this.lblStatusP);
            this.tabPageP.Location = new System.Drawing.Point(4, 22);
            this.tabPageP.Name = "tabPageP";
            this.tabPageP.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageP.Size = new System.Drawing.Size(448, 224);
            this.tabPageP.TabIndex = 5;
            this.tabPageP.Text = "ポンパレ";
            this.tabPageP.UseVisualStyleBackColor = true;
            // 
            // lbl_P_id
            // 
            this.lbl_P_id.AutoSize = true;
            this.lbl_P_id.Location = new System.Drawing.Point(15, 21);
            this.lbl_P_id.Name = "lbl_P_id";
            this.lbl_P_id.Size = new System.Drawing.Size(110, 12);
            this.lbl_P_id.TabIndex = 0;
            this.lbl_P_id.Text = "ID";
            // 
            // tB_P_id
            // 
            this.tB_P_id.Location = new System.Drawing.Point(150, 18);
            this.tB_P_id.Name = "tB_P_id";
            this.tB_P_id.Size = new System.Drawing.Size(250, 19);
            this.tB_P_id.TabIndex = 1;
            // 
            // lbl_P_pass
            // 
            this.lbl_P_pass.AutoSize = true;
            this.lbl_P_pass.Location = new System.Drawing.Point(15, 48);
            this.lbl_P_pass.Name = "lbl_P_pass";
            this.lbl_P_pass.Size = new System.Drawing.Size(110, 12);
            this.lbl_P_pass.TabIndex = 2;
            this.lbl_P_pass.Text = "パスワード";
            // 
            // tB_P_pass
            // 
            this.tB_P_pass.Location = new System.Drawing.Point(150, 45);
            this.tB_P_pass.Name = "tB_P_pass";
            this.tB_P_pass.Size = new System.Drawing.Size(250, 19);
            this.tB_P_pass.TabIndex = 3;
            this.tB_P_pass.PasswordChar = '*';
            // 
            // btnLoginP
            // 
            this.btnLoginP.Location = new System.Drawing.Point(15, 140);
            this.btnLoginP.Name = "btnLoginP";
            this.btnLoginP.Size = new System.Drawing.Size(100, 25);
            this.btnLoginP.TabIndex = 4;
            this.btnLoginP.Text = "ログイン";
            this.btnLoginP.UseVisualStyleBackColor = true;
            this.btnLoginP.Click += new System.EventHandler(this.btnLoginP_Click);
            // 
            // btnCheckP
            // 
            this.btnCheckP.Location = new System.Drawing.Point(120, 140);
            this.btnCheckP.Name = "btnCheckP";
            this.btnCheckP.Size = new System.Drawing.Size(100, 25);
            this.btnCheckP.TabIndex = 5;
            this.btnCheckP.Text = "ログイン確認";
            this.btnCheckP.UseVisualStyleBackColor = true;
            this.btnCheckP.Click += new System.EventHandler(this.btnCheckP_Click);
            // 
            // lblStatusP
            // 
            this.lblStatusP.Location = new System.Drawing.Point(15, 175);
            this.lblStatusP.Name = "lblStatusP";
            this.lblStatusP.Size = new System.Drawing.Size(420, 40);
            this.lblStatusP.TabIndex = 6;
            this.lblStatusP.Text = "";
            // 
            // tabPageC
            // 
            this.tabPageC.Controls.Add(this.lbl_C_id);
            this.tabPageC.Controls.Add(this.tB_C_id);
            this.tabPageC.Controls.Add(this.lbl_C_pass);
            this.tabPageC.Controls.Add(this.tB_C_pass);
            this.tabPageC.Controls.Add(this.lbl_colorme_login_method);
            this.tabPageC.Controls.Add(this.rbColormeLoginId);
            this.tabPageC.Controls.Add(this.rbColormeShopUrl);
            this.tabPageC.Controls.Add(this.btnLoginC);
            this.tabPageC.Controls.Add(this.btnCheckC);
            this.tabPageC.Controls.Add(this.lblStatusC);
            this.tabPageC.Location = new System.Drawing.Point(4, 22);
            this.tabPageC.Name = "tabPageC";
            this.tabPageC.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageC.Size = new System.Drawing.Size(448, 224);
            this.tabPageC.TabIndex = 6;
            this.tabPageC.Text = "カラーミー";
            this.tabPageC.UseVisualStyleBackColor = true;
            // 
            // lbl_C_id
            // 
            this.lbl_C_id.AutoSize = true;
            this.lbl_C_id.Location = new System.Drawing.Point(15, 21);
            this.lbl_C_id.Name = "lbl_C_id";
            this.lbl_C_id.Size = new System.Drawing.Size(110, 12);
            this.lbl_C_id.TabIndex = 0;
            this.lbl_C_id.Text = "ログインID";
            // 
            // tB_C_id
            // 
            this.tB_C_id.Location = new System.Drawing.Point(150, 18);
            this.tB_C_id.Name = "tB_C_id";
            this.tB_C_id.Size = new System.Drawing.Size(250, 19);
            this.tB_C_id.TabIndex = 1;
            // 
            // lbl_C_pass
            // 
            this.lbl_C_pass.AutoSize = true;
            this.lbl_C_pass.Location = new System.Drawing.Point(15, 48);
            this.lbl_C_pass.Name = "lbl_C_pass";
            this.lbl_C_pass.Size = new System.Drawing.Size(110, 12);
            this.lbl_C_pass.TabIndex = 2;
            this.lbl_C_pass.Text = "パスワード";
            // 
            // tB_C_pass
            // 
            this.tB_C_pass.Location = new System.Drawing.Point(150, 45);
            this.tB_C_pass.Name = "tB_C_pass";
            this.tB_C_pass.Size = new System.Drawing.Size(250, 19);
            this.tB_C_pass.TabIndex = 3;
            this.tB_C_pass.PasswordChar = '*';
            // 
            // lbl_colorme_login_method
            // 
            this.lbl_colorme_login_method.AutoSize = true;
            this.lbl_colorme_login_method.Location = new System.Drawing.Point(15, 75);
            this.lbl_colorme_login_method.Name = "lbl_colorme_login_method";
            this.lbl_colorme_login_method.Size = new System.Drawing.Size(110, 12);
            this.lbl_colorme_login_method.TabIndex = 4;
            this.lbl_colorme_login_method.Text = "ログイン方法";
            // 
            // rbColormeLoginId
            // 
            this.rbColormeLoginId.AutoSize = true;
            this.rbColormeLoginId.Location = new System.Drawing.Point(150, 73);
            this.rbColormeLoginId.Name = "rbColormeLoginId";
            this.rbColormeLoginId.Size = new System.Drawing.Size(100, 16);
            this.rbColormeLoginId.TabIndex = 5;
            this.rbColormeLoginId.TabStop = true;
            this.rbColormeLoginId.Text = "ログインID";
            this.rbColormeLoginId.UseVisualStyleBackColor = true;
            // 
            // rbColormeShopUrl
            // 
            this.rbColormeShopUrl.AutoSize = true;
            this.rbColormeShopUrl.Location = new System.Drawing.Point(260, 73);
            this.rbColormeShopUrl.Name = "rbColormeShopUrl";
            this.rbColormeShopUrl.Size = new System.Drawing.Size(100, 16);
            this.rbColormeShopUrl.TabIndex = 6;
            this.rbColormeShopUrl.TabStop = true;
            this.rbColormeShopUrl.Text = "ショップURL";
            this.rbColormeShopUrl.UseVisualStyleBackColor = true;
            // 
            // btnLoginC
            // 
            this.btnLoginC.Location = new System.Drawing.Point(15, 140);
            this.btnLoginC.Name = "btnLoginC";
            this.btnLoginC.Size = new System.Drawing.Size(100, 25);
            this.btnLoginC.TabIndex = 7;
            this.btnLoginC.Text = "ログイン";
            this.btnLoginC.UseVisualStyleBackColor = true;
            this.btnLoginC.Click += new System.EventHandler(this.btnLoginC_Click);
            // 
            // btnCheckC
            // 
            this.btnCheckC.Location = new System.Drawing.Point(120, 140);
            this.btnCheckC.Name = "btnCheckC";
            this.btnCheckC.Size = new System.Drawing.Size(100, 25);
            this.btnCheckC.TabIndex = 8;
            this.btnCheckC.Text = "ログイン確認";
            this.btnCheckC.UseVisualStyleBackColor = true;
            this.btnCheckC.Click += new System.EventHandler(this.btnCheckC_Click);
            // 
            // lblStatusC
            // 
            this.lblStatusC.Location = new System.Drawing.Point(15, 175);
            this.lblStatusC.Name = "lblStatusC";
            this.lblStatusC.Size = new System.Drawing.Size(420, 40);
            this.lblStatusC.TabIndex = 9;
            this.lblStatusC.Text = "";
            // 
            // gB_browser
            // 
            this.gB_browser.Controls.Add(this.rbIE);
            this.gB_browser.Controls.Add(this.rbFirefox);
            this.gB_browser.Controls.Add(this.rbChrome);
            this.gB_browser.Location = new System.Drawing.Point(12, 270);
            this.gB_browser.Name = "gB_browser";
            this.gB_browser.Size = new System.Drawing.Size(456, 50);
            this.gB_browser.TabIndex = 1;
            this.gB_browser.TabStop = false;
            this.gB_browser.Text = "ブラウザ";
            // 
            // rbIE
            // 
            this.rbIE.AutoSize = true;
            this.rbIE.Location = new System.Drawing.Point(15, 20);
            this.rbIE.Name = "rbIE";
            this.rbIE.Size = new System.Drawing.Size(120, 16);
            this.rbIE.TabIndex = 0;
            this.rbIE.TabStop = true;
            this.rbIE.Text = "Internet Explorer";
            this.rbIE.UseVisualStyleBackColor = true;
            // 
            // rbFirefox
            // 
            this.rbFirefox.AutoSize = true;
            this.rbFirefox.Location = new System.Drawing.Point(180, 20);
            this.rbFirefox.Name = "rbFirefox";
            this.rbFirefox.Size = new System.Drawing.Size(120, 16);
            this.rbFirefox.TabIndex = 1;
            this.rbFirefox.TabStop = true;
            this.rbFirefox.Text = "Firefox";
            this.rbFirefox.UseVisualStyleBackColor = true;
            // 
            // rbChrome
            // 
            this.rbChrome.AutoSize = true;
            this.rbChrome.Location = new System.Drawing.Point(300, 20);
            this.rbChrome.Name = "rbChrome";
            this.rbChrome.Size = new System.Drawing.Size(120, 16);
            this.rbChrome.TabIndex = 2;
            this.rbChrome.TabStop = true;
            this.rbChrome.Text = "Chrome";
            this.rbChrome.UseVisualStyleBackColor = true;
            // 
            // lbl_wait_span
            // 
            this.lbl_wait_span.AutoSize = true;
            this.lbl_wait_span.Location = new System.Drawing.Point(15, 338);
            this.lbl_wait_span.Name = "lbl_wait_span";
            this.lbl_wait_span.Size = new System.Drawing.Size(130, 12);
            this.lbl_wait_span.TabIndex = 2;
            this.lbl_wait_span.Text = "画面の待ち時間（ミリ秒）";
            // 
            // nudWaitSpan
            // 
            this.nudWaitSpan.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudWaitSpan.Location = new System.Drawing.Point(162, 335);
            this.nudWaitSpan.Maximum = C_Config.MAX_WAITTIME;
            this.nudWaitSpan.Minimum = C_Config.MIN_WAITTIME;
            this.nudWaitSpan.Name = "nudWaitSpan";
            this.nudWaitSpan.Size = new System.Drawing.Size(80, 19);
            this.nudWaitSpan.TabIndex = 3;
            this.nudWaitSpan.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(262, 332);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(60, 25);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnKeyChange
            // 
            this.btnKeyChange.Location = new System.Drawing.Point(328, 332);
            this.btnKeyChange.Name = "btnKeyChange";
            this.btnKeyChange.Size = new System.Drawing.Size(140, 25);
            this.btnKeyChange.TabIndex = 5;
            this.btnKeyChange.Text = "ライセンスキーの変更";
            this.btnKeyChange.UseVisualStyleBackColor = true;
            this.btnKeyChange.Click += new System.EventHandler(this.btnKeyChange_Click);
            // 
            // F_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 370);
            this.Controls.Add(this.btnKeyChange);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.nudWaitSpan);
            this.Controls.Add(this.lbl_wait_span);
            this.Controls.Add(this.gB_browser);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "F_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MallLauncher";
            this.Load += new System.EventHandler(this.F_Main_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPageR.ResumeLayout(false);
            this.tabPageR.PerformLayout();
            this.tabPageY.ResumeLayout(false);
            this.tabPageY.PerformLayout();
            this.tabPageA.ResumeLayout(false);
            this.tabPageA.PerformLayout();
            this.tabPageB.ResumeLayout(false);
            this.tabPageB.PerformLayout();
            this.tabPageG.ResumeLayout(false);
            this.tabPageG.PerformLayout();
            this.tabPageP.ResumeLayout(false);
            this.tabPageP.PerformLayout();
            this.tabPageC.ResumeLayout(false);
            this.tabPageC.PerformLayout();
            this.gB_browser.ResumeLayout(false);
            this.gB_browser.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWaitSpan)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageR;
        private System.Windows.Forms.Label lbl_R_login_id;
        private System.Windows.Forms.TextBox tB_R_login_id;
        private System.Windows.Forms.Label lbl_R_login_pass;
        private System.Windows.Forms.TextBox tB_R_login_pass;
        private System.Windows.Forms.Label lbl_R_user_id;
        private System.Windows.Forms.TextBox tB_R_user_id;
        private System.Windows.Forms.Label lbl_R_user_pass;
        private System.Windows.Forms.TextBox tB_R_user_pass;
        private System.Windows.Forms.Button btnLoginR;
        private System.Windows.Forms.Button btnCheckR;
        private System.Windows.Forms.Button btnBrowserR;
        private System.Windows.Forms.Label lblStatusR;
        private System.Windows.Forms.TabPage tabPageY;
        private System.Windows.Forms.Label lbl_Y_japan_id;
        private System.Windows.Forms.TextBox tB_Y_japan_id;
        private System.Windows.Forms.Label lbl_Y_japan_pass;
        private System.Windows.Forms.TextBox tB_Y_japan_pass;
        private System.Windows.Forms.Button btnLoginY;
        private System.Windows.Forms.Button btnCheckY;
        private System.Windows.Forms.Button btnBrowserY;
        private System.Windows.Forms.Label lblStatusY;
        private System.Windows.Forms.TabPage tabPageA;
        private System.Windows.Forms.Label lbl_A_id;
        private System.Windows.Forms.TextBox tB_A_id;
        private System.Windows.Forms.Label lbl_A_pass;
        private System.Windows.Forms.TextBox tB_A_pass;
        private System.Windows.Forms.Button btnLoginA;
        private System.Windows.Forms.Button btnCheckA;
        private System.Windows.Forms.Button btnBrowserA;
        private System.Windows.Forms.Label lblStatusA;
        private System.Windows.Forms.TabPage tabPageB;
        private System.Windows.Forms.Label lbl_B_id;
        private System.Windows.Forms.TextBox tB_B_id;
        private System.Windows.Forms.Label lbl_B_pass;
        private System.Windows.Forms.TextBox tB_B_pass;
        private System.Windows.Forms.Button btnLoginB;
        private System.Windows.Forms.Button btnCheckB;
        private System.Windows.Forms.Button btnBrowserB;
        private System.Windows.Forms.Label lblStatusB;
        private System.Windows.Forms.TabPage tabPageG;
        private System.Windows.Forms.Label lbl_G_id;
        private System.Windows.Forms.TextBox tB_G_id;
        private System.Windows.Forms.Label lbl_G_pass;
        private System.Windows.Forms.TextBox tB_G_pass;
        private System.Windows.Forms.Label lbl_G_skey;
        private System.Windows.Forms.TextBox tB_G_skey;
        private System.Windows.Forms.Button btnLoginG;
        private System.Windows.Forms.Button btnCheckG;
        private System.Windows.Forms.Label lblStatusG;
        private System.Windows.Forms.TabPage tabPageP;
        private System.Windows.Forms.Label lbl_P_id;
        private System.Windows.Forms.TextBox tB_P_id;
        private System.Windows.Forms.Label lbl_P_pass;
        private System.Windows.Forms.TextBox tB_P_pass;
        private System.Windows.Forms.Button btnLoginP;
        private System.Windows.Forms.Button btnCheckP;
        private System.Windows.Forms.Label lblStatusP;
        private System.Windows.Forms.TabPage tabPageC;
        private System.Windows.Forms.Label lbl_C_id;
        private System.Windows.Forms.TextBox tB_C_id;
        private System.Windows.Forms.Label lbl_C_pass;
        private System.Windows.Forms.TextBox tB_C_pass;
        private System.Windows.Forms.Label lbl_colorme_login_method;
        private System.Windows.Forms.RadioButton rbColormeLoginId;
        private System.Windows.Forms.RadioButton rbColormeShopUrl;
        private System.Windows.Forms.Button btnLoginC;
        private System.Windows.Forms.Button btnCheckC;
        private System.Windows.Forms.Label lblStatusC;
        private System.Windows.Forms.GroupBox gB_browser;
        private System.Windows.Forms.RadioButton rbIE;
        private System.Windows.Forms.RadioButton rbFirefox;
        private System.Windows.Forms.RadioButton rbChrome;
        private System.Windows.Forms.Label lbl_wait_span;
        private System.Windows.Forms.NumericUpDown nudWaitSpan;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnKeyChange;
    }
}
