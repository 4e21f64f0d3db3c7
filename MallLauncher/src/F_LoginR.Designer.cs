namespace MallLauncher {
	partial class F_LoginR {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.WebBrowser webB;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing ) {
			if ( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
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
			// F_LoginR
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(421, 347);
			this.Controls.Add(this.webB);
			this.Name = "F_LoginR";
			this.Text = "楽天ログイン";
			this.ResumeLayout(false);

		}

		#endregion
	}
}
