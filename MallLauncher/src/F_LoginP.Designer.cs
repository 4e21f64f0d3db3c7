namespace MallLauncher
{
    partial class F_LoginP
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Windows Form デザイナ
        /// </summary>
        private void InitializeComponent()
        {
            this.webB = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webB
            // 
            this.webB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webB.Location = new System.Drawing.Point(0, 0);
            this.webB.MinimumSize = new System.Drawing.Size(20, 20);
            this.webB.Name = "webB";
            this.webB.ScriptErrorsSuppressed = true;
            this.webB.Size = new System.Drawing.Size(421, 347);
            this.webB.TabIndex = 0;
            this.webB.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webB_DocumentCompleted);
            // 
            // F_LoginP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(421, 347);
            this.Controls.Add(this.webB);
            this.Name = "F_LoginP";
            this.Text = "ポンパレログイン";
            this.ResumeLayout(false);
        }
        private System.Windows.Forms.WebBrowser webB;
    }
}
