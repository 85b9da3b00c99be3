namespace 精算システム_維持補修 {
    public partial class Form06桝取本補修工入力 {

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form06桝取本補修工入力));
            this.tab_page_桝 = new System.Windows.Forms.TabPage();
            this.rg桝断面 = new unvell.ReoGrid.ReoGridControl();
            this.rg桝 = new unvell.ReoGrid.ReoGridControl();
            this.tab_page_取付管 = new System.Windows.Forms.TabPage();
            this.rg取付管断面 = new unvell.ReoGrid.ReoGridControl();
            this.rg取付管 = new unvell.ReoGrid.ReoGridControl();
            this.tb桝断面 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pl取付管 = new System.Windows.Forms.Panel();
            this.tb取付管断面 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.bt舗装_歩_舗装入力 = new System.Windows.Forms.Button();
            this.tx舗装_歩_舗装構成番号 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.bt街渠_舗装入力 = new System.Windows.Forms.Button();
            this.tx街渠_仮復旧舗装構成番号 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.dataGridView11 = new System.Windows.Forms.DataGridView();
            this.dataGridView12 = new System.Windows.Forms.DataGridView();
            this.dataGridView13 = new System.Windows.Forms.DataGridView();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.bt舗装_車_舗装入力 = new System.Windows.Forms.Button();
            this.tx舗装_車_舗装構成番号 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.dataGridView14 = new System.Windows.Forms.DataGridView();
            this.dataGridView15 = new System.Windows.Forms.DataGridView();
            this.dataGridView16 = new System.Windows.Forms.DataGridView();
            this.pl本管 = new System.Windows.Forms.Panel();
            this.tb本管断面 = new System.Windows.Forms.TabControl();
            this.pl桝 = new System.Windows.Forms.Panel();
            this.tb桝_取_本 = new System.Windows.Forms.TabControl();
            this.tab_page_本管 = new System.Windows.Forms.TabPage();
            this.rg本管断面 = new unvell.ReoGrid.ReoGridControl();
            this.rg本管 = new unvell.ReoGrid.ReoGridControl();
            this.tsm終了 = new System.Windows.Forms.ToolStripMenuItem();
            this.bt終了 = new System.Windows.Forms.Button();
            this.bt集計 = new System.Windows.Forms.Button();
            this.bt計算書編集 = new System.Windows.Forms.Button();
            this.tx占用延長 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cb取付管_新設 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cb取付管_既設 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.bt計算実行 = new System.Windows.Forms.Button();
            this.cb施工単価使用 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tab_page_桝.SuspendLayout();
            this.tab_page_取付管.SuspendLayout();
            this.tb桝断面.SuspendLayout();
            this.pl取付管.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView13)).BeginInit();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView16)).BeginInit();
            this.pl本管.SuspendLayout();
            this.tb本管断面.SuspendLayout();
            this.pl桝.SuspendLayout();
            this.tb桝_取_本.SuspendLayout();
            this.tab_page_本管.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab_page_桝
            // 
            this.tab_page_桝.Controls.Add(this.rg桝断面);
            this.tab_page_桝.Controls.Add(this.rg桝);
            this.tab_page_桝.Location = new System.Drawing.Point(4, 22);
            this.tab_page_桝.Name = "tab_page_桝";
            this.tab_page_桝.Padding = new System.Windows.Forms.Padding(3);
            this.tab_page_桝.Size = new System.Drawing.Size(1484, 403);
            this.tab_page_桝.TabIndex = 1;
            this.tab_page_桝.Text = "桝補修工";
            this.tab_page_桝.UseVisualStyleBackColor = true;
            // 
            // rg桝断面
            // 
            this.rg桝断面.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.rg桝断面.ColumnHeaderContextMenuStrip = null;
            this.rg桝断面.LeadHeaderContextMenuStrip = null;
            this.rg桝断面.Location = new System.Drawing.Point(486, 4);
            this.rg桝断面.Name = "rg桝断面";
            this.rg桝断面.RowHeaderContextMenuStrip = null;
            this.rg桝断面.Script = null;
            this.rg桝断面.SheetTabContextMenuStrip = null;
            this.rg桝断面.SheetTabNewButtonVisible = true;
            this.rg桝断面.SheetTabVisible = true;
            this.rg桝断面.SheetTabWidth = 60;
            this.rg桝断面.ShowScrollEndSpacing = true;
            this.rg桝断面.Size = new System.Drawing.Size(992, 312);
            this.rg桝断面.TabIndex = 3;
            this.rg桝断面.Text = "reoGridControl1";
            // 
            // rg桝
            // 
            this.rg桝.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.rg桝.ColumnHeaderContextMenuStrip = null;
            this.rg桝.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.rg桝.LeadHeaderContextMenuStrip = null;
            this.rg桝.Location = new System.Drawing.Point(4, 4);
            this.rg桝.Name = "rg桝";
            this.rg桝.RowHeaderContextMenuStrip = null;
            this.rg桝.Script = null;
            this.rg桝.SheetTabContextMenuStrip = null;
            this.rg桝.SheetTabNewButtonVisible = true;
            this.rg桝.SheetTabVisible = true;
            this.rg桝.SheetTabWidth = 60;
            this.rg桝.ShowScrollEndSpacing = true;
            this.rg桝.Size = new System.Drawing.Size(476, 378);
            this.rg桝.TabIndex = 2;
            this.rg桝.Text = "reoGridControl1";
            // 
            // tab_page_取付管
            // 
            this.tab_page_取付管.Controls.Add(this.rg取付管断面);
            this.tab_page_取付管.Controls.Add(this.rg取付管);
            this.tab_page_取付管.Location = new System.Drawing.Point(4, 22);
            this.tab_page_取付管.Name = "tab_page_取付管";
            this.tab_page_取付管.Padding = new System.Windows.Forms.Padding(3);
            this.tab_page_取付管.Size = new System.Drawing.Size(1484, 403);
            this.tab_page_取付管.TabIndex = 2;
            this.tab_page_取付管.Text = "取付管補修工";
            this.tab_page_取付管.UseVisualStyleBackColor = true;
            // 
            // rg取付管断面
            // 
            this.rg取付管断面.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.rg取付管断面.ColumnHeaderContextMenuStrip = null;
            this.rg取付管断面.LeadHeaderContextMenuStrip = null;
            this.rg取付管断面.Location = new System.Drawing.Point(486, 6);
            this.rg取付管断面.Name = "rg取付管断面";
            this.rg取付管断面.RowHeaderContextMenuStrip = null;
            this.rg取付管断面.Script = null;
            this.rg取付管断面.SheetTabContextMenuStrip = null;
            this.rg取付管断面.SheetTabNewButtonVisible = true;
            this.rg取付管断面.SheetTabVisible = true;
            this.rg取付管断面.SheetTabWidth = 60;
            this.rg取付管断面.ShowScrollEndSpacing = true;
            this.rg取付管断面.Size = new System.Drawing.Size(992, 319);
            this.rg取付管断面.TabIndex = 5;
            this.rg取付管断面.Text = "reoGridControl1";
            // 
            // rg取付管
            // 
            this.rg取付管.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.rg取付管.ColumnHeaderContextMenuStrip = null;
            this.rg取付管.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.rg取付管.LeadHeaderContextMenuStrip = null;
            this.rg取付管.Location = new System.Drawing.Point(6, 6);
            this.rg取付管.Name = "rg取付管";
            this.rg取付管.RowHeaderContextMenuStrip = null;
            this.rg取付管.Script = null;
            this.rg取付管.SheetTabContextMenuStrip = null;
            this.rg取付管.SheetTabNewButtonVisible = true;
            this.rg取付管.SheetTabVisible = true;
            this.rg取付管.SheetTabWidth = 60;
            this.rg取付管.ShowScrollEndSpacing = true;
            this.rg取付管.Size = new System.Drawing.Size(476, 304);
            this.rg取付管.TabIndex = 4;
            this.rg取付管.Text = "reoGridControl1";
            // 
            // tb桝断面
            // 
            this.tb桝断面.Controls.Add(this.tabPage2);
            this.tb桝断面.Controls.Add(this.tabPage1);
            this.tb桝断面.Location = new System.Drawing.Point(4, 3);
            this.tb桝断面.Name = "tb桝断面";
            this.tb桝断面.SelectedIndex = 0;
            this.tb桝断面.Size = new System.Drawing.Size(1282, 310);
            this.tb桝断面.TabIndex = 130;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1274, 284);
            this.tabPage2.TabIndex = 2;
            this.tabPage2.Text = "1) 境界ブロック";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1274, 284);
            this.tabPage1.TabIndex = 3;
            this.tabPage1.Text = "2) 桝";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // pl取付管
            // 
            this.pl取付管.Controls.Add(this.tb取付管断面);
            this.pl取付管.Location = new System.Drawing.Point(16, 526);
            this.pl取付管.Name = "pl取付管";
            this.pl取付管.Size = new System.Drawing.Size(1290, 306);
            this.pl取付管.TabIndex = 160;
            // 
            // tb取付管断面
            // 
            this.tb取付管断面.Location = new System.Drawing.Point(4, 3);
            this.tb取付管断面.Name = "tb取付管断面";
            this.tb取付管断面.SelectedIndex = 0;
            this.tb取付管断面.Size = new System.Drawing.Size(1286, 300);
            this.tb取付管断面.TabIndex = 130;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.bt舗装_歩_舗装入力);
            this.tabPage3.Controls.Add(this.tx舗装_歩_舗装構成番号);
            this.tabPage3.Controls.Add(this.label11);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(1278, 274);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "1) 舗装(歩)";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // bt舗装_歩_舗装入力
            // 
            this.bt舗装_歩_舗装入力.Location = new System.Drawing.Point(610, 7);
            this.bt舗装_歩_舗装入力.Name = "bt舗装_歩_舗装入力";
            this.bt舗装_歩_舗装入力.Size = new System.Drawing.Size(88, 23);
            this.bt舗装_歩_舗装入力.TabIndex = 122;
            this.bt舗装_歩_舗装入力.Text = "舗装入力";
            this.bt舗装_歩_舗装入力.UseVisualStyleBackColor = true;
            // 
            // tx舗装_歩_舗装構成番号
            // 
            this.tx舗装_歩_舗装構成番号.Location = new System.Drawing.Point(157, 9);
            this.tx舗装_歩_舗装構成番号.Name = "tx舗装_歩_舗装構成番号";
            this.tx舗装_歩_舗装構成番号.Size = new System.Drawing.Size(447, 19);
            this.tx舗装_歩_舗装構成番号.TabIndex = 121;
            // 
            // label11
            // 
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label11.Location = new System.Drawing.Point(6, 6);
            this.label11.Margin = new System.Windows.Forms.Padding(3);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(145, 25);
            this.label11.TabIndex = 27;
            this.label11.Text = "舗装構成番号";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.bt街渠_舗装入力);
            this.tabPage4.Controls.Add(this.tx街渠_仮復旧舗装構成番号);
            this.tabPage4.Controls.Add(this.label12);
            this.tabPage4.Controls.Add(this.dataGridView11);
            this.tabPage4.Controls.Add(this.dataGridView12);
            this.tabPage4.Controls.Add(this.dataGridView13);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(1278, 274);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "2) 街渠";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // bt街渠_舗装入力
            // 
            this.bt街渠_舗装入力.Location = new System.Drawing.Point(610, 7);
            this.bt街渠_舗装入力.Name = "bt街渠_舗装入力";
            this.bt街渠_舗装入力.Size = new System.Drawing.Size(88, 23);
            this.bt街渠_舗装入力.TabIndex = 128;
            this.bt街渠_舗装入力.Text = "舗装入力";
            this.bt街渠_舗装入力.UseVisualStyleBackColor = true;
            // 
            // tx街渠_仮復旧舗装構成番号
            // 
            this.tx街渠_仮復旧舗装構成番号.Location = new System.Drawing.Point(157, 9);
            this.tx街渠_仮復旧舗装構成番号.Name = "tx街渠_仮復旧舗装構成番号";
            this.tx街渠_仮復旧舗装構成番号.Size = new System.Drawing.Size(447, 19);
            this.tx街渠_仮復旧舗装構成番号.TabIndex = 127;
            // 
            // label12
            // 
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label12.Location = new System.Drawing.Point(6, 6);
            this.label12.Margin = new System.Windows.Forms.Padding(3);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(145, 25);
            this.label12.TabIndex = 126;
            this.label12.Text = "仮復旧舗装構成番号";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dataGridView11
            // 
            this.dataGridView11.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView11.Location = new System.Drawing.Point(624, 39);
            this.dataGridView11.Name = "dataGridView11";
            this.dataGridView11.RowTemplate.Height = 21;
            this.dataGridView11.Size = new System.Drawing.Size(303, 220);
            this.dataGridView11.TabIndex = 125;
            // 
            // dataGridView12
            // 
            this.dataGridView12.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView12.Location = new System.Drawing.Point(315, 39);
            this.dataGridView12.Name = "dataGridView12";
            this.dataGridView12.RowTemplate.Height = 21;
            this.dataGridView12.Size = new System.Drawing.Size(303, 220);
            this.dataGridView12.TabIndex = 124;
            // 
            // dataGridView13
            // 
            this.dataGridView13.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView13.Location = new System.Drawing.Point(6, 39);
            this.dataGridView13.Name = "dataGridView13";
            this.dataGridView13.RowTemplate.Height = 21;
            this.dataGridView13.Size = new System.Drawing.Size(303, 220);
            this.dataGridView13.TabIndex = 123;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.bt舗装_車_舗装入力);
            this.tabPage5.Controls.Add(this.tx舗装_車_舗装構成番号);
            this.tabPage5.Controls.Add(this.label13);
            this.tabPage5.Controls.Add(this.dataGridView14);
            this.tabPage5.Controls.Add(this.dataGridView15);
            this.tabPage5.Controls.Add(this.dataGridView16);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(1278, 274);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "3) 舗装(車)";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // bt舗装_車_舗装入力
            // 
            this.bt舗装_車_舗装入力.Location = new System.Drawing.Point(610, 7);
            this.bt舗装_車_舗装入力.Name = "bt舗装_車_舗装入力";
            this.bt舗装_車_舗装入力.Size = new System.Drawing.Size(88, 23);
            this.bt舗装_車_舗装入力.TabIndex = 134;
            this.bt舗装_車_舗装入力.Text = "舗装入力";
            this.bt舗装_車_舗装入力.UseVisualStyleBackColor = true;
            // 
            // tx舗装_車_舗装構成番号
            // 
            this.tx舗装_車_舗装構成番号.Location = new System.Drawing.Point(157, 9);
            this.tx舗装_車_舗装構成番号.Name = "tx舗装_車_舗装構成番号";
            this.tx舗装_車_舗装構成番号.Size = new System.Drawing.Size(447, 19);
            this.tx舗装_車_舗装構成番号.TabIndex = 133;
            // 
            // label13
            // 
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label13.Location = new System.Drawing.Point(6, 6);
            this.label13.Margin = new System.Windows.Forms.Padding(3);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(145, 25);
            this.label13.TabIndex = 132;
            this.label13.Text = "舗装構成番号";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dataGridView14
            // 
            this.dataGridView14.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView14.Location = new System.Drawing.Point(624, 39);
            this.dataGridView14.Name = "dataGridView14";
            this.dataGridView14.RowTemplate.Height = 21;
            this.dataGridView14.Size = new System.Drawing.Size(303, 220);
            this.dataGridView14.TabIndex = 131;
            // 
            // dataGridView15
            // 
            this.dataGridView15.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView15.Location = new System.Drawing.Point(315, 39);
            this.dataGridView15.Name = "dataGridView15";
            this.dataGridView15.RowTemplate.Height = 21;
            this.dataGridView15.Size = new System.Drawing.Size(303, 220);
            this.dataGridView15.TabIndex = 130;
            // 
            // dataGridView16
            // 
            this.dataGridView16.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView16.Location = new System.Drawing.Point(6, 39);
            this.dataGridView16.Name = "dataGridView16";
            this.dataGridView16.RowTemplate.Height = 21;
            this.dataGridView16.Size = new System.Drawing.Size(303, 220);
            this.dataGridView16.TabIndex = 129;
            // 
            // pl本管
            // 
            this.pl本管.Controls.Add(this.tb本管断面);
            this.pl本管.Location = new System.Drawing.Point(16, 526);
            this.pl本管.Name = "pl本管";
            this.pl本管.Size = new System.Drawing.Size(1290, 306);
            this.pl本管.TabIndex = 160;
            // 
            // tb本管断面
            // 
            this.tb本管断面.Controls.Add(this.tabPage3);
            this.tb本管断面.Controls.Add(this.tabPage4);
            this.tb本管断面.Controls.Add(this.tabPage5);
            this.tb本管断面.Location = new System.Drawing.Point(4, 3);
            this.tb本管断面.Name = "tb本管断面";
            this.tb本管断面.SelectedIndex = 0;
            this.tb本管断面.Size = new System.Drawing.Size(1286, 300);
            this.tb本管断面.TabIndex = 130;
            // 
            // pl桝
            // 
            this.pl桝.Controls.Add(this.tb桝断面);
            this.pl桝.Location = new System.Drawing.Point(16, 526);
            this.pl桝.Name = "pl桝";
            this.pl桝.Size = new System.Drawing.Size(1290, 273);
            this.pl桝.TabIndex = 159;
            // 
            // tb桝_取_本
            // 
            this.tb桝_取_本.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb桝_取_本.Controls.Add(this.tab_page_桝);
            this.tb桝_取_本.Controls.Add(this.tab_page_取付管);
            this.tb桝_取_本.Controls.Add(this.tab_page_本管);
            this.tb桝_取_本.Location = new System.Drawing.Point(16, 91);
            this.tb桝_取_本.Name = "tb桝_取_本";
            this.tb桝_取_本.SelectedIndex = 0;
            this.tb桝_取_本.Size = new System.Drawing.Size(1492, 429);
            this.tb桝_取_本.TabIndex = 158;
            this.tb桝_取_本.Selected += new System.Windows.Forms.TabControlEventHandler(this.tb桝取本_Selected);
            // 
            // tab_page_本管
            // 
            this.tab_page_本管.Controls.Add(this.rg本管断面);
            this.tab_page_本管.Controls.Add(this.rg本管);
            this.tab_page_本管.Location = new System.Drawing.Point(4, 22);
            this.tab_page_本管.Name = "tab_page_本管";
            this.tab_page_本管.Padding = new System.Windows.Forms.Padding(3);
            this.tab_page_本管.Size = new System.Drawing.Size(1484, 403);
            this.tab_page_本管.TabIndex = 3;
            this.tab_page_本管.Text = "本管補修工";
            this.tab_page_本管.UseVisualStyleBackColor = true;
            // 
            // rg本管断面
            // 
            this.rg本管断面.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.rg本管断面.ColumnHeaderContextMenuStrip = null;
            this.rg本管断面.LeadHeaderContextMenuStrip = null;
            this.rg本管断面.Location = new System.Drawing.Point(486, 6);
            this.rg本管断面.Name = "rg本管断面";
            this.rg本管断面.RowHeaderContextMenuStrip = null;
            this.rg本管断面.Script = null;
            this.rg本管断面.SheetTabContextMenuStrip = null;
            this.rg本管断面.SheetTabNewButtonVisible = true;
            this.rg本管断面.SheetTabVisible = true;
            this.rg本管断面.SheetTabWidth = 60;
            this.rg本管断面.ShowScrollEndSpacing = true;
            this.rg本管断面.Size = new System.Drawing.Size(992, 391);
            this.rg本管断面.TabIndex = 7;
            this.rg本管断面.Text = "reoGridControl1";
            // 
            // rg本管
            // 
            this.rg本管.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.rg本管.ColumnHeaderContextMenuStrip = null;
            this.rg本管.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.rg本管.LeadHeaderContextMenuStrip = null;
            this.rg本管.Location = new System.Drawing.Point(6, 6);
            this.rg本管.Name = "rg本管";
            this.rg本管.RowHeaderContextMenuStrip = null;
            this.rg本管.Script = null;
            this.rg本管.SheetTabContextMenuStrip = null;
            this.rg本管.SheetTabNewButtonVisible = true;
            this.rg本管.SheetTabVisible = true;
            this.rg本管.SheetTabWidth = 60;
            this.rg本管.ShowScrollEndSpacing = true;
            this.rg本管.Size = new System.Drawing.Size(476, 302);
            this.rg本管.TabIndex = 6;
            this.rg本管.Text = "reoGridControl1";
            // 
            // tsm終了
            // 
            this.tsm終了.Name = "tsm終了";
            this.tsm終了.Size = new System.Drawing.Size(43, 20);
            this.tsm終了.Text = "終了";
            this.tsm終了.Click += new System.EventHandler(this.tsm終了_Click);
            // 
            // bt終了
            // 
            this.bt終了.Location = new System.Drawing.Point(1302, 46);
            this.bt終了.Name = "bt終了";
            this.bt終了.Size = new System.Drawing.Size(88, 23);
            this.bt終了.TabIndex = 145;
            this.bt終了.Text = "終了";
            this.bt終了.UseVisualStyleBackColor = true;
            this.bt終了.Click += new System.EventHandler(this.bt終了_Click);
            // 
            // bt集計
            // 
            this.bt集計.Location = new System.Drawing.Point(1208, 46);
            this.bt集計.Name = "bt集計";
            this.bt集計.Size = new System.Drawing.Size(88, 23);
            this.bt集計.TabIndex = 144;
            this.bt集計.Text = "集計";
            this.bt集計.UseVisualStyleBackColor = true;
            this.bt集計.Click += new System.EventHandler(this.bt集計_Click);
            // 
            // bt計算書編集
            // 
            this.bt計算書編集.Location = new System.Drawing.Point(1114, 46);
            this.bt計算書編集.Name = "bt計算書編集";
            this.bt計算書編集.Size = new System.Drawing.Size(88, 23);
            this.bt計算書編集.TabIndex = 143;
            this.bt計算書編集.Text = "計算書編集";
            this.bt計算書編集.UseVisualStyleBackColor = true;
            this.bt計算書編集.Click += new System.EventHandler(this.bt計算書編集_Click);
            // 
            // tx占用延長
            // 
            this.tx占用延長.Location = new System.Drawing.Point(876, 49);
            this.tx占用延長.Name = "tx占用延長";
            this.tx占用延長.Size = new System.Drawing.Size(73, 19);
            this.tx占用延長.TabIndex = 142;
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Location = new System.Drawing.Point(777, 46);
            this.label3.Margin = new System.Windows.Forms.Padding(3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 25);
            this.label3.TabIndex = 141;
            this.label3.Text = "占用延長(m)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cb取付管_新設
            // 
            this.cb取付管_新設.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            this.cb取付管_新設.FormattingEnabled = true;
            this.cb取付管_新設.Location = new System.Drawing.Point(545, 49);
            this.cb取付管_新設.Name = "cb取付管_新設";
            this.cb取付管_新設.Size = new System.Drawing.Size(226, 20);
            this.cb取付管_新設.TabIndex = 140;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(494, 46);
            this.label2.Margin = new System.Windows.Forms.Padding(3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 25);
            this.label2.TabIndex = 139;
            this.label2.Text = "新設";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cb取付管_既設
            // 
            this.cb取付管_既設.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            this.cb取付管_既設.FormattingEnabled = true;
            this.cb取付管_既設.Location = new System.Drawing.Point(325, 49);
            this.cb取付管_既設.Name = "cb取付管_既設";
            this.cb取付管_既設.Size = new System.Drawing.Size(163, 20);
            this.cb取付管_既設.TabIndex = 138;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(226, 46);
            this.label1.Margin = new System.Windows.Forms.Padding(3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 25);
            this.label1.TabIndex = 137;
            this.label1.Text = "【取付管】 既設";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bt計算実行
            // 
            this.bt計算実行.Location = new System.Drawing.Point(1020, 46);
            this.bt計算実行.Name = "bt計算実行";
            this.bt計算実行.Size = new System.Drawing.Size(88, 23);
            this.bt計算実行.TabIndex = 136;
            this.bt計算実行.Text = "計算実行";
            this.bt計算実行.UseVisualStyleBackColor = true;
            this.bt計算実行.Click += new System.EventHandler(this.bt計算実行_Click);
            // 
            // cb施工単価使用
            // 
            this.cb施工単価使用.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            this.cb施工単価使用.FormattingEnabled = true;
            this.cb施工単価使用.Location = new System.Drawing.Point(115, 49);
            this.cb施工単価使用.Name = "cb施工単価使用";
            this.cb施工単価使用.Size = new System.Drawing.Size(105, 20);
            this.cb施工単価使用.TabIndex = 135;
            this.cb施工単価使用.SelectedIndexChanged += new System.EventHandler(this.cb施工単価使用_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(16, 46);
            this.label4.Margin = new System.Windows.Forms.Padding(3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(93, 25);
            this.label4.TabIndex = 134;
            this.label4.Text = "施工単価使用";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm終了,
            this.保存ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1520, 24);
            this.menuStrip1.TabIndex = 133;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 保存ToolStripMenuItem
            // 
            this.保存ToolStripMenuItem.Name = "保存ToolStripMenuItem";
            this.保存ToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.保存ToolStripMenuItem.Text = "保存";
            this.保存ToolStripMenuItem.Click += new System.EventHandler(this.保存ToolStripMenuItem_Click);
            // 
            // Form06桝取本補修工入力
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1520, 852);
            this.Controls.Add(this.pl取付管);
            this.Controls.Add(this.pl本管);
            this.Controls.Add(this.pl桝);
            this.Controls.Add(this.tb桝_取_本);
            this.Controls.Add(this.bt終了);
            this.Controls.Add(this.bt集計);
            this.Controls.Add(this.bt計算書編集);
            this.Controls.Add(this.tx占用延長);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cb取付管_新設);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cb取付管_既設);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bt計算実行);
            this.Controls.Add(this.cb施工単価使用);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form06桝取本補修工入力";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "桝・取付管・本管補修工";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form06桝取本補修工入力_FormClosed);
            this.Load += new System.EventHandler(this.Form06桝取本補修工入力_Load);
            this.tab_page_桝.ResumeLayout(false);
            this.tab_page_取付管.ResumeLayout(false);
            this.tb桝断面.ResumeLayout(false);
            this.pl取付管.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView13)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView16)).EndInit();
            this.pl本管.ResumeLayout(false);
            this.tb本管断面.ResumeLayout(false);
            this.pl桝.ResumeLayout(false);
            this.tb桝_取_本.ResumeLayout(false);
            this.tab_page_本管.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
