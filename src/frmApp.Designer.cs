namespace amazonproduct
{
    partial class frmApp
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.pnlProgress = new System.Windows.Forms.Panel();
            this.btnProgressStop = new System.Windows.Forms.Button();
            this.pgbProgress = new System.Windows.Forms.ProgressBar();
            this.lblProgressMessage = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPrice = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.gbSubCondition = new System.Windows.Forms.GroupBox();
            this.chkSubConditionAcceptable = new System.Windows.Forms.CheckBox();
            this.chkSubConditionGood = new System.Windows.Forms.CheckBox();
            this.chkSubConditionVerygood = new System.Windows.Forms.CheckBox();
            this.chkSubConditionLikenew = new System.Windows.Forms.CheckBox();
            this.chkShipsFromJp = new System.Windows.Forms.CheckBox();
            this.chkPrime = new System.Windows.Forms.CheckBox();
            this.rdoConditionUsed = new System.Windows.Forms.RadioButton();
            this.rdoConditionNew = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtAsin = new System.Windows.Forms.TextBox();
            this.btnPriceStart = new System.Windows.Forms.Button();
            this.tabSetting = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtSpRefreshtoken = new System.Windows.Forms.TextBox();
            this.txtSpClientSecret = new System.Windows.Forms.TextBox();
            this.txtSpClientId = new System.Windows.Forms.TextBox();
            this.txtSpSecretAccessKey = new System.Windows.Forms.TextBox();
            this.txtSpAccessKeyId = new System.Windows.Forms.TextBox();
            this.lblSpRefreshtoken = new System.Windows.Forms.Label();
            this.lblSpClientSecret = new System.Windows.Forms.Label();
            this.lblSpClientId = new System.Windows.Forms.Label();
            this.lblSpSecretAccessKey = new System.Windows.Forms.Label();
            this.lblSpAccessKeyId = new System.Windows.Forms.Label();
            this.rdoSpClient = new System.Windows.Forms.RadioButton();
            this.rdoSpServer = new System.Windows.Forms.RadioButton();
            this.btnSettingSave = new System.Windows.Forms.Button();
            this.pnlProgress.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPrice.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gbSubCondition.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabSetting.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlProgress
            // 
            this.pnlProgress.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlProgress.BackColor = System.Drawing.Color.Transparent;
            this.pnlProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlProgress.Controls.Add(this.btnProgressStop);
            this.pnlProgress.Controls.Add(this.pgbProgress);
            this.pnlProgress.Controls.Add(this.lblProgressMessage);
            this.pnlProgress.Location = new System.Drawing.Point(49, 194);
            this.pnlProgress.Name = "pnlProgress";
            this.pnlProgress.Size = new System.Drawing.Size(712, 152);
            this.pnlProgress.TabIndex = 3;
            this.pnlProgress.Visible = false;
            // 
            // btnProgressStop
            // 
            this.btnProgressStop.Location = new System.Drawing.Point(280, 112);
            this.btnProgressStop.Name = "btnProgressStop";
            this.btnProgressStop.Size = new System.Drawing.Size(152, 32);
            this.btnProgressStop.TabIndex = 2;
            this.btnProgressStop.Text = "中止";
            this.btnProgressStop.UseVisualStyleBackColor = true;
            this.btnProgressStop.Click += new System.EventHandler(this.btnProgressStop_Click);
            // 
            // pgbProgress
            // 
            this.pgbProgress.Location = new System.Drawing.Point(16, 80);
            this.pgbProgress.Name = "pgbProgress";
            this.pgbProgress.Size = new System.Drawing.Size(680, 23);
            this.pgbProgress.Step = 1;
            this.pgbProgress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pgbProgress.TabIndex = 1;
            // 
            // lblProgressMessage
            // 
            this.lblProgressMessage.Location = new System.Drawing.Point(16, 16);
            this.lblProgressMessage.Name = "lblProgressMessage";
            this.lblProgressMessage.Size = new System.Drawing.Size(680, 56);
            this.lblProgressMessage.TabIndex = 0;
            this.lblProgressMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPrice);
            this.tabControl.Controls.Add(this.tabSetting);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.ItemSize = new System.Drawing.Size(100, 24);
            this.tabControl.Location = new System.Drawing.Point(8, 8);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(794, 525);
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl.TabIndex = 0;
            // 
            // tabPrice
            // 
            this.tabPrice.AutoScroll = true;
            this.tabPrice.AutoScrollMargin = new System.Drawing.Size(8, 8);
            this.tabPrice.Controls.Add(this.groupBox3);
            this.tabPrice.Controls.Add(this.groupBox2);
            this.tabPrice.Controls.Add(this.btnPriceStart);
            this.tabPrice.Location = new System.Drawing.Point(4, 28);
            this.tabPrice.Name = "tabPrice";
            this.tabPrice.Padding = new System.Windows.Forms.Padding(3);
            this.tabPrice.Size = new System.Drawing.Size(786, 493);
            this.tabPrice.TabIndex = 0;
            this.tabPrice.Text = "販売価格取得";
            this.tabPrice.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.gbSubCondition);
            this.groupBox3.Controls.Add(this.chkShipsFromJp);
            this.groupBox3.Controls.Add(this.chkPrime);
            this.groupBox3.Controls.Add(this.rdoConditionUsed);
            this.groupBox3.Controls.Add(this.rdoConditionNew);
            this.groupBox3.Location = new System.Drawing.Point(208, 72);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(288, 328);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "販売価格取得条件";
            // 
            // gbSubCondition
            // 
            this.gbSubCondition.Controls.Add(this.chkSubConditionAcceptable);
            this.gbSubCondition.Controls.Add(this.chkSubConditionGood);
            this.gbSubCondition.Controls.Add(this.chkSubConditionVerygood);
            this.gbSubCondition.Controls.Add(this.chkSubConditionLikenew);
            this.gbSubCondition.Enabled = false;
            this.gbSubCondition.Location = new System.Drawing.Point(16, 144);
            this.gbSubCondition.Name = "gbSubCondition";
            this.gbSubCondition.Size = new System.Drawing.Size(120, 168);
            this.gbSubCondition.TabIndex = 2;
            this.gbSubCondition.TabStop = false;
            this.gbSubCondition.Text = "中古品限定";
            // 
            // chkSubConditionAcceptable
            // 
            this.chkSubConditionAcceptable.AutoSize = true;
            this.chkSubConditionAcceptable.Checked = true;
            this.chkSubConditionAcceptable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSubConditionAcceptable.Location = new System.Drawing.Point(16, 128);
            this.chkSubConditionAcceptable.Name = "chkSubConditionAcceptable";
            this.chkSubConditionAcceptable.Size = new System.Drawing.Size(39, 22);
            this.chkSubConditionAcceptable.TabIndex = 1;
            this.chkSubConditionAcceptable.Text = "可";
            this.chkSubConditionAcceptable.UseVisualStyleBackColor = true;
            // 
            // chkSubConditionGood
            // 
            this.chkSubConditionGood.AutoSize = true;
            this.chkSubConditionGood.Checked = true;
            this.chkSubConditionGood.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSubConditionGood.Location = new System.Drawing.Point(16, 95);
            this.chkSubConditionGood.Name = "chkSubConditionGood";
            this.chkSubConditionGood.Size = new System.Drawing.Size(51, 22);
            this.chkSubConditionGood.TabIndex = 1;
            this.chkSubConditionGood.Text = "良い";
            this.chkSubConditionGood.UseVisualStyleBackColor = true;
            // 
            // chkSubConditionVerygood
            // 
            this.chkSubConditionVerygood.AutoSize = true;
            this.chkSubConditionVerygood.Checked = true;
            this.chkSubConditionVerygood.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSubConditionVerygood.Location = new System.Drawing.Point(16, 62);
            this.chkSubConditionVerygood.Name = "chkSubConditionVerygood";
            this.chkSubConditionVerygood.Size = new System.Drawing.Size(87, 22);
            this.chkSubConditionVerygood.TabIndex = 1;
            this.chkSubConditionVerygood.Text = "非常に良い";
            this.chkSubConditionVerygood.UseVisualStyleBackColor = true;
            // 
            // chkSubConditionLikenew
            // 
            this.chkSubConditionLikenew.AutoSize = true;
            this.chkSubConditionLikenew.Checked = true;
            this.chkSubConditionLikenew.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSubConditionLikenew.Location = new System.Drawing.Point(16, 29);
            this.chkSubConditionLikenew.Name = "chkSubConditionLikenew";
            this.chkSubConditionLikenew.Size = new System.Drawing.Size(75, 22);
            this.chkSubConditionLikenew.TabIndex = 1;
            this.chkSubConditionLikenew.Text = "ほぼ新品";
            this.chkSubConditionLikenew.UseVisualStyleBackColor = true;
            // 
            // chkShipsFromJp
            // 
            this.chkShipsFromJp.AutoSize = true;
            this.chkShipsFromJp.Location = new System.Drawing.Point(16, 104);
            this.chkShipsFromJp.Name = "chkShipsFromJp";
            this.chkShipsFromJp.Size = new System.Drawing.Size(159, 22);
            this.chkShipsFromJp.TabIndex = 1;
            this.chkShipsFromJp.Text = "発送元をJPに限定する。";
            this.chkShipsFromJp.UseVisualStyleBackColor = true;
            // 
            // chkPrime
            // 
            this.chkPrime.AutoSize = true;
            this.chkPrime.Location = new System.Drawing.Point(16, 72);
            this.chkPrime.Name = "chkPrime";
            this.chkPrime.Size = new System.Drawing.Size(266, 22);
            this.chkPrime.TabIndex = 1;
            this.chkPrime.Text = "Amazonプライムマークが付与されている。";
            this.chkPrime.UseVisualStyleBackColor = true;
            // 
            // rdoConditionUsed
            // 
            this.rdoConditionUsed.AutoSize = true;
            this.rdoConditionUsed.Location = new System.Drawing.Point(104, 32);
            this.rdoConditionUsed.Name = "rdoConditionUsed";
            this.rdoConditionUsed.Size = new System.Drawing.Size(62, 22);
            this.rdoConditionUsed.TabIndex = 0;
            this.rdoConditionUsed.Text = "中古品";
            this.rdoConditionUsed.UseVisualStyleBackColor = true;
            this.rdoConditionUsed.CheckedChanged += new System.EventHandler(this.rdoCondition_CheckedChanged);
            // 
            // rdoConditionNew
            // 
            this.rdoConditionNew.AutoSize = true;
            this.rdoConditionNew.Checked = true;
            this.rdoConditionNew.Location = new System.Drawing.Point(16, 32);
            this.rdoConditionNew.Name = "rdoConditionNew";
            this.rdoConditionNew.Size = new System.Drawing.Size(50, 22);
            this.rdoConditionNew.TabIndex = 0;
            this.rdoConditionNew.TabStop = true;
            this.rdoConditionNew.Text = "新品";
            this.rdoConditionNew.UseVisualStyleBackColor = true;
            this.rdoConditionNew.CheckedChanged += new System.EventHandler(this.rdoCondition_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox2.Controls.Add(this.txtAsin);
            this.groupBox2.Location = new System.Drawing.Point(16, 72);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(184, 408);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "ASIN指定";
            // 
            // txtAsin
            // 
            this.txtAsin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.txtAsin.Location = new System.Drawing.Point(16, 32);
            this.txtAsin.Multiline = true;
            this.txtAsin.Name = "txtAsin";
            this.txtAsin.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAsin.Size = new System.Drawing.Size(152, 363);
            this.txtAsin.TabIndex = 1;
            // 
            // btnPriceStart
            // 
            this.btnPriceStart.Location = new System.Drawing.Point(16, 16);
            this.btnPriceStart.Name = "btnPriceStart";
            this.btnPriceStart.Size = new System.Drawing.Size(152, 40);
            this.btnPriceStart.TabIndex = 2;
            this.btnPriceStart.Text = "販売価格取得開始";
            this.btnPriceStart.UseVisualStyleBackColor = true;
            this.btnPriceStart.Click += new System.EventHandler(this.btnPriceStart_Click);
            // 
            // tabSetting
            // 
            this.tabSetting.AutoScroll = true;
            this.tabSetting.AutoScrollMargin = new System.Drawing.Size(8, 8);
            this.tabSetting.Controls.Add(this.groupBox1);
            this.tabSetting.Controls.Add(this.btnSettingSave);
            this.tabSetting.Location = new System.Drawing.Point(4, 28);
            this.tabSetting.Name = "tabSetting";
            this.tabSetting.Padding = new System.Windows.Forms.Padding(3);
            this.tabSetting.Size = new System.Drawing.Size(786, 493);
            this.tabSetting.TabIndex = 2;
            this.tabSetting.Text = "設定";
            this.tabSetting.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtSpRefreshtoken);
            this.groupBox1.Controls.Add(this.txtSpClientSecret);
            this.groupBox1.Controls.Add(this.txtSpClientId);
            this.groupBox1.Controls.Add(this.txtSpSecretAccessKey);
            this.groupBox1.Controls.Add(this.txtSpAccessKeyId);
            this.groupBox1.Controls.Add(this.lblSpRefreshtoken);
            this.groupBox1.Controls.Add(this.lblSpClientSecret);
            this.groupBox1.Controls.Add(this.lblSpClientId);
            this.groupBox1.Controls.Add(this.lblSpSecretAccessKey);
            this.groupBox1.Controls.Add(this.lblSpAccessKeyId);
            this.groupBox1.Controls.Add(this.rdoSpClient);
            this.groupBox1.Controls.Add(this.rdoSpServer);
            this.groupBox1.Location = new System.Drawing.Point(16, 72);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(752, 288);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Amazon Selling Partner API";
            // 
            // txtSpRefreshtoken
            // 
            this.txtSpRefreshtoken.Enabled = false;
            this.txtSpRefreshtoken.Location = new System.Drawing.Point(208, 240);
            this.txtSpRefreshtoken.Name = "txtSpRefreshtoken";
            this.txtSpRefreshtoken.Size = new System.Drawing.Size(528, 25);
            this.txtSpRefreshtoken.TabIndex = 2;
            // 
            // txtSpClientSecret
            // 
            this.txtSpClientSecret.Enabled = false;
            this.txtSpClientSecret.Location = new System.Drawing.Point(208, 208);
            this.txtSpClientSecret.Name = "txtSpClientSecret";
            this.txtSpClientSecret.Size = new System.Drawing.Size(528, 25);
            this.txtSpClientSecret.TabIndex = 2;
            // 
            // txtSpClientId
            // 
            this.txtSpClientId.Enabled = false;
            this.txtSpClientId.Location = new System.Drawing.Point(208, 176);
            this.txtSpClientId.Name = "txtSpClientId";
            this.txtSpClientId.Size = new System.Drawing.Size(528, 25);
            this.txtSpClientId.TabIndex = 2;
            // 
            // txtSpSecretAccessKey
            // 
            this.txtSpSecretAccessKey.Enabled = false;
            this.txtSpSecretAccessKey.Location = new System.Drawing.Point(208, 144);
            this.txtSpSecretAccessKey.Name = "txtSpSecretAccessKey";
            this.txtSpSecretAccessKey.Size = new System.Drawing.Size(528, 25);
            this.txtSpSecretAccessKey.TabIndex = 2;
            // 
            // txtSpAccessKeyId
            // 
            this.txtSpAccessKeyId.Enabled = false;
            this.txtSpAccessKeyId.Location = new System.Drawing.Point(208, 112);
            this.txtSpAccessKeyId.Name = "txtSpAccessKeyId";
            this.txtSpAccessKeyId.Size = new System.Drawing.Size(528, 25);
            this.txtSpAccessKeyId.TabIndex = 2;
            // 
            // lblSpRefreshtoken
            // 
            this.lblSpRefreshtoken.AutoSize = true;
            this.lblSpRefreshtoken.Enabled = false;
            this.lblSpRefreshtoken.Location = new System.Drawing.Point(32, 243);
            this.lblSpRefreshtoken.Name = "lblSpRefreshtoken";
            this.lblSpRefreshtoken.Size = new System.Drawing.Size(128, 18);
            this.lblSpRefreshtoken.TabIndex = 1;
            this.lblSpRefreshtoken.Text = "リフレッシュトークン";
            // 
            // lblSpClientSecret
            // 
            this.lblSpClientSecret.AutoSize = true;
            this.lblSpClientSecret.Enabled = false;
            this.lblSpClientSecret.Location = new System.Drawing.Point(32, 211);
            this.lblSpClientSecret.Name = "lblSpClientSecret";
            this.lblSpClientSecret.Size = new System.Drawing.Size(128, 18);
            this.lblSpClientSecret.TabIndex = 1;
            this.lblSpClientSecret.Text = "クライアント機密情報";
            // 
            // lblSpClientId
            // 
            this.lblSpClientId.AutoSize = true;
            this.lblSpClientId.Enabled = false;
            this.lblSpClientId.Location = new System.Drawing.Point(32, 179);
            this.lblSpClientId.Name = "lblSpClientId";
            this.lblSpClientId.Size = new System.Drawing.Size(94, 18);
            this.lblSpClientId.TabIndex = 1;
            this.lblSpClientId.Text = "クライアントID";
            // 
            // lblSpSecretAccessKey
            // 
            this.lblSpSecretAccessKey.AutoSize = true;
            this.lblSpSecretAccessKey.Enabled = false;
            this.lblSpSecretAccessKey.Location = new System.Drawing.Point(32, 147);
            this.lblSpSecretAccessKey.Name = "lblSpSecretAccessKey";
            this.lblSpSecretAccessKey.Size = new System.Drawing.Size(152, 18);
            this.lblSpSecretAccessKey.TabIndex = 1;
            this.lblSpSecretAccessKey.Text = "シークレットアクセスキー";
            // 
            // lblSpAccessKeyId
            // 
            this.lblSpAccessKeyId.AutoSize = true;
            this.lblSpAccessKeyId.Enabled = false;
            this.lblSpAccessKeyId.Location = new System.Drawing.Point(32, 115);
            this.lblSpAccessKeyId.Name = "lblSpAccessKeyId";
            this.lblSpAccessKeyId.Size = new System.Drawing.Size(94, 18);
            this.lblSpAccessKeyId.TabIndex = 1;
            this.lblSpAccessKeyId.Text = "アクセスキーID";
            // 
            // rdoSpClient
            // 
            this.rdoSpClient.AutoSize = true;
            this.rdoSpClient.Location = new System.Drawing.Point(16, 72);
            this.rdoSpClient.Name = "rdoSpClient";
            this.rdoSpClient.Size = new System.Drawing.Size(214, 22);
            this.rdoSpClient.TabIndex = 0;
            this.rdoSpClient.Text = "所持しているAPIキーで実行する。";
            this.rdoSpClient.UseVisualStyleBackColor = true;
            this.rdoSpClient.CheckedChanged += new System.EventHandler(this.rdoSp_CheckedChanged);
            // 
            // rdoSpServer
            // 
            this.rdoSpServer.AutoSize = true;
            this.rdoSpServer.Checked = true;
            this.rdoSpServer.Location = new System.Drawing.Point(16, 32);
            this.rdoSpServer.Name = "rdoSpServer";
            this.rdoSpServer.Size = new System.Drawing.Size(322, 22);
            this.rdoSpServer.TabIndex = 0;
            this.rdoSpServer.TabStop = true;
            this.rdoSpServer.Text = "共用サーバーに処理を委任する。（※APIキーが不要）";
            this.rdoSpServer.UseVisualStyleBackColor = true;
            this.rdoSpServer.CheckedChanged += new System.EventHandler(this.rdoSp_CheckedChanged);
            // 
            // btnSettingSave
            // 
            this.btnSettingSave.Location = new System.Drawing.Point(16, 16);
            this.btnSettingSave.Name = "btnSettingSave";
            this.btnSettingSave.Size = new System.Drawing.Size(152, 40);
            this.btnSettingSave.TabIndex = 1;
            this.btnSettingSave.Text = "設定を保存する";
            this.btnSettingSave.UseVisualStyleBackColor = true;
            this.btnSettingSave.Click += new System.EventHandler(this.btnSettingSave_Click);
            // 
            // frmApp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(810, 541);
            this.Controls.Add(this.pnlProgress);
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(826, 580);
            this.Name = "frmApp";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmApp";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmApp_FormClosing);
            this.Shown += new System.EventHandler(this.frmApp_Shown);
            this.pnlProgress.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPrice.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gbSubCondition.ResumeLayout(false);
            this.gbSubCondition.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabSetting.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlProgress;
        private System.Windows.Forms.Button btnProgressStop;
        private System.Windows.Forms.ProgressBar pgbProgress;
        private System.Windows.Forms.Label lblProgressMessage;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPrice;
        private System.Windows.Forms.TextBox txtAsin;
        private System.Windows.Forms.Button btnPriceStart;
        private System.Windows.Forms.TabPage tabSetting;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtSpRefreshtoken;
        private System.Windows.Forms.TextBox txtSpClientSecret;
        private System.Windows.Forms.TextBox txtSpClientId;
        private System.Windows.Forms.TextBox txtSpSecretAccessKey;
        private System.Windows.Forms.TextBox txtSpAccessKeyId;
        private System.Windows.Forms.Label lblSpRefreshtoken;
        private System.Windows.Forms.Label lblSpClientSecret;
        private System.Windows.Forms.Label lblSpClientId;
        private System.Windows.Forms.Label lblSpSecretAccessKey;
        private System.Windows.Forms.Label lblSpAccessKeyId;
        private System.Windows.Forms.RadioButton rdoSpClient;
        private System.Windows.Forms.RadioButton rdoSpServer;
        private System.Windows.Forms.Button btnSettingSave;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rdoConditionUsed;
        private System.Windows.Forms.RadioButton rdoConditionNew;
        private System.Windows.Forms.CheckBox chkShipsFromJp;
        private System.Windows.Forms.CheckBox chkPrime;
        private System.Windows.Forms.GroupBox gbSubCondition;
        private System.Windows.Forms.CheckBox chkSubConditionAcceptable;
        private System.Windows.Forms.CheckBox chkSubConditionGood;
        private System.Windows.Forms.CheckBox chkSubConditionVerygood;
        private System.Windows.Forms.CheckBox chkSubConditionLikenew;
    }
}
