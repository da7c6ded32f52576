namespace Ixreto.ListeningStudio
{
    partial class DetailPlayDialog
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナーのサポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailPlayDialog));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkUseSmallVideo = new System.Windows.Forms.CheckBox();
            this.udRepeatCount = new System.Windows.Forms.NumericUpDown();
            this.chkRepeatPlay = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkWithMute = new System.Windows.Forms.CheckBox();
            this.chkSoundOnly = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.udPlaybackRate = new System.Windows.Forms.NumericUpDown();
            this.rdNormal = new System.Windows.Forms.RadioButton();
            this.rdListening = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdAll = new System.Windows.Forms.RadioButton();
            this.rdFillBlank = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.udRepeatCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udPlaybackRate)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // chkUseSmallVideo
            // 
            resources.ApplyResources(this.chkUseSmallVideo, "chkUseSmallVideo");
            this.chkUseSmallVideo.Name = "chkUseSmallVideo";
            this.chkUseSmallVideo.UseVisualStyleBackColor = true;
            // 
            // udRepeatCount
            // 
            resources.ApplyResources(this.udRepeatCount, "udRepeatCount");
            this.udRepeatCount.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.udRepeatCount.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.udRepeatCount.Name = "udRepeatCount";
            this.udRepeatCount.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // chkRepeatPlay
            // 
            resources.ApplyResources(this.chkRepeatPlay, "chkRepeatPlay");
            this.chkRepeatPlay.Name = "chkRepeatPlay";
            this.chkRepeatPlay.UseVisualStyleBackColor = true;
            this.chkRepeatPlay.CheckedChanged += new System.EventHandler(this.chkRepeatPlay_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // chkWithMute
            // 
            resources.ApplyResources(this.chkWithMute, "chkWithMute");
            this.chkWithMute.Name = "chkWithMute";
            this.chkWithMute.UseVisualStyleBackColor = true;
            // 
            // chkSoundOnly
            // 
            resources.ApplyResources(this.chkSoundOnly, "chkSoundOnly");
            this.chkSoundOnly.Name = "chkSoundOnly";
            this.chkSoundOnly.UseVisualStyleBackColor = true;
            this.chkSoundOnly.CheckedChanged += new System.EventHandler(this.chkSoundOnly_CheckedChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // udPlaybackRate
            // 
            resources.ApplyResources(this.udPlaybackRate, "udPlaybackRate");
            this.udPlaybackRate.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.udPlaybackRate.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udPlaybackRate.Name = "udPlaybackRate";
            this.udPlaybackRate.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // rdNormal
            // 
            this.rdNormal.AutoCheck = false;
            this.rdNormal.Checked = true;
            resources.ApplyResources(this.rdNormal, "rdNormal");
            this.rdNormal.Name = "rdNormal";
            this.rdNormal.TabStop = true;
            this.rdNormal.UseVisualStyleBackColor = true;
            this.rdNormal.CheckedChanged += new System.EventHandler(this.rdNormal_CheckedChanged);
            this.rdNormal.Click += new System.EventHandler(this.RadioButton_Click_Common);
            // 
            // rdListening
            // 
            this.rdListening.AutoCheck = false;
            resources.ApplyResources(this.rdListening, "rdListening");
            this.rdListening.Name = "rdListening";
            this.rdListening.TabStop = true;
            this.rdListening.UseVisualStyleBackColor = true;
            this.rdListening.CheckedChanged += new System.EventHandler(this.rdListening_CheckedChanged);
            this.rdListening.Click += new System.EventHandler(this.RadioButton_Click_Common);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.udRepeatCount);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.chkRepeatPlay);
            this.groupBox1.Controls.Add(this.chkWithMute);
            this.groupBox1.Controls.Add(this.rdNormal);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdAll);
            this.groupBox2.Controls.Add(this.rdFillBlank);
            this.groupBox2.Controls.Add(this.rdListening);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // rdAll
            // 
            this.rdAll.AutoCheck = false;
            resources.ApplyResources(this.rdAll, "rdAll");
            this.rdAll.Name = "rdAll";
            this.rdAll.TabStop = true;
            this.rdAll.UseVisualStyleBackColor = true;
            this.rdAll.CheckedChanged += new System.EventHandler(this.rdAll_CheckedChanged);
            this.rdAll.Click += new System.EventHandler(this.RadioButton_Click_Common);
            // 
            // rdFillBlank
            // 
            this.rdFillBlank.AutoCheck = false;
            resources.ApplyResources(this.rdFillBlank, "rdFillBlank");
            this.rdFillBlank.Name = "rdFillBlank";
            this.rdFillBlank.TabStop = true;
            this.rdFillBlank.UseVisualStyleBackColor = true;
            this.rdFillBlank.CheckedChanged += new System.EventHandler(this.rdFillBlank_CheckedChanged);
            this.rdFillBlank.Click += new System.EventHandler(this.RadioButton_Click_Common);
            // 
            // DetailPlayDialog
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chkSoundOnly);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.udPlaybackRate);
            this.Controls.Add(this.chkUseSmallVideo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DetailPlayDialog";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.DetailPlayDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.udRepeatCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udPlaybackRate)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.NumericUpDown udRepeatCount;
        internal System.Windows.Forms.CheckBox chkRepeatPlay;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkWithMute;
        private System.Windows.Forms.CheckBox chkSoundOnly;
        internal const string KEY_CHECK_REPEAT = "CheckRepeat";
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown udPlaybackRate;
        private System.Windows.Forms.RadioButton rdNormal;
        private System.Windows.Forms.RadioButton rdListening;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rdFillBlank;
        private System.Windows.Forms.RadioButton rdAll;
        private const string KEY_UD_REPEATCOUNT = "UDRepeatCount";
    }
}
