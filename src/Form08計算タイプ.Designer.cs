namespace 精算システム_維持補修
{
    partial class Form08計算タイプ
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form08計算タイプ));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lb箇所数 = new System.Windows.Forms.Label();
            this.pl桝取本 = new System.Windows.Forms.Panel();
            this.dgv桝取本 = new System.Windows.Forms.DataGridView();
            this.tx箇所数 = new System.Windows.Forms.TextBox();
            this.pl箇所数_備考 = new System.Windows.Forms.Panel();
            this.dgv箇所数_備考 = new System.Windows.Forms.DataGridView();
            this.pl箇所数_備考_分割数 = new System.Windows.Forms.Panel();
            this.dgv箇所数_備考_分割数 = new System.Windows.Forms.DataGridView();
            this.txタイトル = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btキャンセル = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.rb桝取本 = new System.Windows.Forms.RadioButton();
            this.rb本復旧単独 = new System.Windows.Forms.RadioButton();
            this.rbます上部補修工 = new System.Windows.Forms.RadioButton();
            this.rb人孔補修工開削 = new System.Windows.Forms.RadioButton();
            this.rb人孔補修工機械 = new System.Windows.Forms.RadioButton();
            this.rb陥没_空洞調査 = new System.Windows.Forms.RadioButton();
            this.rb内面被覆 = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.pl桝取本.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv桝取本)).BeginInit();
            this.pl箇所数_備考.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv箇所数_備考)).BeginInit();
            this.pl箇所数_備考_分割数.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv箇所数_備考_分割数)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lb箇所数);
            this.groupBox1.Controls.Add(this.pl桝取本);
            this.groupBox1.Controls.Add(this.tx箇所数);
            this.groupBox1.Controls.Add(this.pl箇所数_備考);
            this.groupBox1.Controls.Add(this.pl箇所数_備考_分割数);
            this.groupBox1.Location = new System.Drawing.Point(13, 308);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(501, 403);
            this.groupBox1.TabIndex = 113;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "桝・取付管・本管補修工";
            // 
            // lb箇所数
            // 
            this.lb箇所数.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lb箇所数.Enabled = false;
            this.lb箇所数.Location = new System.Drawing.Point(12, 24);
            this.lb箇所数.Margin = new System.Windows.Forms.Padding(3);
            this.lb箇所数.Name = "lb箇所数";
            this.lb箇所数.Size = new System.Drawing.Size(129, 25);
            this.lb箇所数.TabIndex = 123;
            this.lb箇所数.Text = "箇所数";
            this.lb箇所数.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pl桝取本
            // 
            this.pl桝取本.Controls.Add(this.dgv桝取本);
            this.pl桝取本.Location = new System.Drawing.Point(6, 62);
            this.pl桝取本.Name = "pl桝取本";
            this.pl桝取本.Size = new System.Drawing.Size(489, 335);
            this.pl桝取本.TabIndex = 131;
            // 
            // dgv桝取本
            // 
            this.dgv桝取本.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv桝取本.Location = new System.Drawing.Point(3, 3);
            this.dgv桝取本.Name = "dgv桝取本";
            this.dgv桝取本.RowTemplate.Height = 21;
            this.dgv桝取本.Size = new System.Drawing.Size(483, 329);
            this.dgv桝取本.TabIndex = 124;
            this.dgv桝取本.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv桝取本_CellContentClick);
            // 
            // tx箇所数
            // 
            this.tx箇所数.Location = new System.Drawing.Point(147, 27);
            this.tx箇所数.Name = "tx箇所数";
            this.tx箇所数.Size = new System.Drawing.Size(87, 19);
            this.tx箇所数.TabIndex = 126;
            this.tx箇所数.TextChanged += new System.EventHandler(this.tx箇所数_TextChanged);
            // 
            // pl箇所数_備考
            // 
            this.pl箇所数_備考.Controls.Add(this.dgv箇所数_備考);
            this.pl箇所数_備考.Location = new System.Drawing.Point(6, 62);
            this.pl箇所数_備考.Name = "pl箇所数_備考";
            this.pl箇所数_備考.Size = new System.Drawing.Size(489, 335);
            this.pl箇所数_備考.TabIndex = 130;
            // 
            // dgv箇所数_備考
            // 
            this.dgv箇所数_備考.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv箇所数_備考.Location = new System.Drawing.Point(3, 3);
            this.dgv箇所数_備考.Name = "dgv箇所数_備考";
            this.dgv箇所数_備考.RowTemplate.Height = 21;
            this.dgv箇所数_備考.Size = new System.Drawing.Size(483, 329);
            this.dgv箇所数_備考.TabIndex = 124;
            // 
            // pl箇所数_備考_分割数
            // 
            this.pl箇所数_備考_分割数.Controls.Add(this.dgv箇所数_備考_分割数);
            this.pl箇所数_備考_分割数.Location = new System.Drawing.Point(6, 62);
            this.pl箇所数_備考_分割数.Name = "pl箇所数_備考_分割数";
            this.pl箇所数_備考_分割数.Size = new System.Drawing.Size(489, 335);
            this.pl箇所数_備考_分割数.TabIndex = 130;
            // 
            // dgv箇所数_備考_分割数
            // 
            this.dgv箇所数_備考_分割数.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv箇所数_備考_分割数.Location = new System.Drawing.Point(3, 3);
            this.dgv箇所数_備考_分割数.Name = "dgv箇所数_備考_分割数";
            this.dgv箇所数_備考_分割数.RowTemplate.Height = 21;
            this.dgv箇所数_備考_分割数.Size = new System.Drawing.Size(483, 329);
            this.dgv箇所数_備考_分割数.TabIndex = 124;
            // 
            // txタイトル
            // 
            this.txタイトル.Location = new System.Drawing.Point(160, 267);
            this.txタイトル.Name = "txタイトル";
            this.txタイトル.Size = new System.Drawing.Size(337, 19);
            this.txタイトル.TabIndex = 112;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(13, 264);
            this.label1.Margin = new System.Windows.Forms.Padding(3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 25);
            this.label1.TabIndex = 117;
            this.label1.Text = "タイトル";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btキャンセル
            // 
            this.btキャンセル.Location = new System.Drawing.Point(459, 51);
            this.btキャンセル.Name = "btキャンセル";
            this.btキャンセル.Size = new System.Drawing.Size(88, 23);
            this.btキャンセル.TabIndex = 115;
            this.btキャンセル.Text = "キャンセル";
            this.btキャンセル.UseVisualStyleBackColor = true;
            this.btキャンセル.Click += new System.EventHandler(this.btキャンセル_Click);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(459, 15);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(88, 23);
            this.btOK.TabIndex = 114;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(13, 13);
            this.label4.Margin = new System.Windows.Forms.Padding(3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(129, 25);
            this.label4.TabIndex = 116;
            this.label4.Text = "計算タイプ";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rb桝取本
            // 
            this.rb桝取本.Appearance = System.Windows.Forms.Appearance.Button;
            this.rb桝取本.Location = new System.Drawing.Point(160, 13);
            this.rb桝取本.Name = "rb桝取本";
            this.rb桝取本.Size = new System.Drawing.Size(255, 28);
            this.rb桝取本.TabIndex = 118;
            this.rb桝取本.TabStop = true;
            this.rb桝取本.Text = "桝・取付管・本管補修工";
            this.rb桝取本.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rb桝取本.UseVisualStyleBackColor = true;
            this.rb桝取本.CheckedChanged += new System.EventHandler(this.rb桝取本_CheckedChanged);
            // 
            // rb本復旧単独
            // 
            this.rb本復旧単独.Appearance = System.Windows.Forms.Appearance.Button;
            this.rb本復旧単独.Location = new System.Drawing.Point(160, 149);
            this.rb本復旧単独.Name = "rb本復旧単独";
            this.rb本復旧単独.Size = new System.Drawing.Size(255, 28);
            this.rb本復旧単独.TabIndex = 119;
            this.rb本復旧単独.TabStop = true;
            this.rb本復旧単独.Text = "本復旧単独";
            this.rb本復旧単独.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rb本復旧単独.UseVisualStyleBackColor = true;
            this.rb本復旧単独.CheckedChanged += new System.EventHandler(this.rb本復旧単独_CheckedChanged);
            // 
            // rbます上部補修工
            // 
            this.rbます上部補修工.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbます上部補修工.Location = new System.Drawing.Point(160, 47);
            this.rbます上部補修工.Name = "rbます上部補修工";
            this.rbます上部補修工.Size = new System.Drawing.Size(255, 28);
            this.rbます上部補修工.TabIndex = 120;
            this.rbます上部補修工.TabStop = true;
            this.rbます上部補修工.Text = "ます上部補修工";
            this.rbます上部補修工.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbます上部補修工.UseVisualStyleBackColor = true;
            this.rbます上部補修工.CheckedChanged += new System.EventHandler(this.rbます上部補修工_CheckedChanged);
            // 
            // rb人孔補修工開削
            // 
            this.rb人孔補修工開削.Appearance = System.Windows.Forms.Appearance.Button;
            this.rb人孔補修工開削.Location = new System.Drawing.Point(160, 81);
            this.rb人孔補修工開削.Name = "rb人孔補修工開削";
            this.rb人孔補修工開削.Size = new System.Drawing.Size(255, 28);
            this.rb人孔補修工開削.TabIndex = 121;
            this.rb人孔補修工開削.TabStop = true;
            this.rb人孔補修工開削.Text = "人孔補修工(開削)";
            this.rb人孔補修工開削.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rb人孔補修工開削.UseVisualStyleBackColor = true;
            this.rb人孔補修工開削.CheckedChanged += new System.EventHandler(this.rb人孔補修工_開削_CheckedChanged);
            // 
            // rb人孔補修工機械
            // 
            this.rb人孔補修工機械.Appearance = System.Windows.Forms.Appearance.Button;
            this.rb人孔補修工機械.Location = new System.Drawing.Point(160, 115);
            this.rb人孔補修工機械.Name = "rb人孔補修工機械";
            this.rb人孔補修工機械.Size = new System.Drawing.Size(255, 28);
            this.rb人孔補修工機械.TabIndex = 122;
            this.rb人孔補修工機械.TabStop = true;
            this.rb人孔補修工機械.Text = "人孔補修工(機械施工)";
            this.rb人孔補修工機械.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rb人孔補修工機械.UseVisualStyleBackColor = true;
            this.rb人孔補修工機械.CheckedChanged += new System.EventHandler(this.rb人孔補修工_機械施工_CheckedChanged);
            // 
            // rb陥没_空洞調査
            // 
            this.rb陥没_空洞調査.Appearance = System.Windows.Forms.Appearance.Button;
            this.rb陥没_空洞調査.Location = new System.Drawing.Point(160, 183);
            this.rb陥没_空洞調査.Name = "rb陥没_空洞調査";
            this.rb陥没_空洞調査.Size = new System.Drawing.Size(255, 28);
            this.rb陥没_空洞調査.TabIndex = 123;
            this.rb陥没_空洞調査.TabStop = true;
            this.rb陥没_空洞調査.Text = "陥没・空洞調査";
            this.rb陥没_空洞調査.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rb陥没_空洞調査.UseVisualStyleBackColor = true;
            this.rb陥没_空洞調査.CheckedChanged += new System.EventHandler(this.rb陥没_空洞調査_CheckedChanged);
            // 
            // rb内面被覆
            // 
            this.rb内面被覆.Appearance = System.Windows.Forms.Appearance.Button;
            this.rb内面被覆.Location = new System.Drawing.Point(160, 217);
            this.rb内面被覆.Name = "rb内面被覆";
            this.rb内面被覆.Size = new System.Drawing.Size(255, 28);
            this.rb内面被覆.TabIndex = 124;
            this.rb内面被覆.TabStop = true;
            this.rb内面被覆.Text = "内面被覆";
            this.rb内面被覆.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rb内面被覆.UseVisualStyleBackColor = true;
            this.rb内面被覆.CheckedChanged += new System.EventHandler(this.rb内面被覆_CheckedChanged);
            // 
            // Form08計算タイプ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(574, 729);
            this.Controls.Add(this.rb内面被覆);
            this.Controls.Add(this.rb陥没_空洞調査);
            this.Controls.Add(this.rb人孔補修工機械);
            this.Controls.Add(this.rb人孔補修工開削);
            this.Controls.Add(this.rbます上部補修工);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txタイトル);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btキャンセル);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.rb本復旧単独);
            this.Controls.Add(this.rb桝取本);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form08計算タイプ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "計算タイプ";
            this.Load += new System.EventHandler(this.Form08計算タイプ_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pl桝取本.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv桝取本)).EndInit();
            this.pl箇所数_備考.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv箇所数_備考)).EndInit();
            this.pl箇所数_備考_分割数.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv箇所数_備考_分割数)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lb箇所数;
        private System.Windows.Forms.Panel pl桝取本;
        private System.Windows.Forms.DataGridView dgv桝取本;
        private System.Windows.Forms.TextBox tx箇所数;
        private System.Windows.Forms.Panel pl箇所数_備考;
        private System.Windows.Forms.DataGridView dgv箇所数_備考;
        private System.Windows.Forms.Panel pl箇所数_備考_分割数;
        private System.Windows.Forms.DataGridView dgv箇所数_備考_分割数;
        private System.Windows.Forms.TextBox txタイトル;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btキャンセル;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rb桝取本;
        private System.Windows.Forms.RadioButton rb本復旧単独;
        private System.Windows.Forms.RadioButton rbます上部補修工;
        private System.Windows.Forms.RadioButton rb人孔補修工開削;
        private System.Windows.Forms.RadioButton rb人孔補修工機械;
        private System.Windows.Forms.RadioButton rb陥没_空洞調査;
        private System.Windows.Forms.RadioButton rb内面被覆;
    }
}
