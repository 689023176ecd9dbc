namespace GLSharp_template
{
    partial class Config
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.CF_Cbx_ForthReadDefKif = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.CF_Btn_SelectFolder = new System.Windows.Forms.Button();
            this.CF_Btn_SelectKifFile = new System.Windows.Forms.Button();
            this.CF_RBtn_ChooseFolder = new System.Windows.Forms.RadioButton();
            this.CF_Rbtn_ChooseOneKif = new System.Windows.Forms.RadioButton();
            this.CF_Rbtn_UseDefKif = new System.Windows.Forms.RadioButton();
            this.CF_Tbx_FolderPath = new System.Windows.Forms.TextBox();
            this.CF_Tbx_KifFilePath = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.CF_Tbx_Zoom = new System.Windows.Forms.TextBox();
            this.CF_Tbx_Elevation = new System.Windows.Forms.TextBox();
            this.CF_HScr_Zoom = new System.Windows.Forms.HScrollBar();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.CF_HScr_Elevation = new System.Windows.Forms.HScrollBar();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.CF_Cmbx_RotateSpeed = new System.Windows.Forms.ComboBox();
            this.CF_Tbx_InitAngle = new System.Windows.Forms.TextBox();
            this.CF_Tbx_RotateSpeed = new System.Windows.Forms.TextBox();
            this.CF_HScr_RotateSpeed = new System.Windows.Forms.HScrollBar();
            this.CF_Rbtn_SPModeTrue = new System.Windows.Forms.RadioButton();
            this.CF_HScr_InitAngle = new System.Windows.Forms.HScrollBar();
            this.CF_Rbtn_SPModeFalse = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CF_Pnl_GridColor = new System.Windows.Forms.Panel();
            this.CF_Pnl_BackColor = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.CF_Cmbx_MoveInterval = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.CF_Cmbx_MoveSpeed = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.CF_Btn_Cancel = new System.Windows.Forms.Button();
            this.CF_Btn_OK = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(503, 351);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.CF_Cbx_ForthReadDefKif);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(495, 325);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "ファイル設定";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // CF_Cbx_ForthReadDefKif
            // 
            this.CF_Cbx_ForthReadDefKif.AutoSize = true;
            this.CF_Cbx_ForthReadDefKif.Location = new System.Drawing.Point(173, 291);
            this.CF_Cbx_ForthReadDefKif.Name = "CF_Cbx_ForthReadDefKif";
            this.CF_Cbx_ForthReadDefKif.Size = new System.Drawing.Size(303, 16);
            this.CF_Cbx_ForthReadDefKif.TabIndex = 3;
            this.CF_Cbx_ForthReadDefKif.Text = "kifファイルが読み込めないときは、組み込み棋譜を再生する";
            this.CF_Cbx_ForthReadDefKif.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.CF_Btn_SelectFolder);
            this.groupBox2.Controls.Add(this.CF_Btn_SelectKifFile);
            this.groupBox2.Controls.Add(this.CF_RBtn_ChooseFolder);
            this.groupBox2.Controls.Add(this.CF_Rbtn_ChooseOneKif);
            this.groupBox2.Controls.Add(this.CF_Rbtn_UseDefKif);
            this.groupBox2.Controls.Add(this.CF_Tbx_FolderPath);
            this.groupBox2.Controls.Add(this.CF_Tbx_KifFilePath);
            this.groupBox2.Location = new System.Drawing.Point(19, 20);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(457, 255);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "kifファイルの読込設定";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(35, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(319, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "（第45期王将戦7番勝負第4局\u3000\u3000▲谷川浩司 vs. △羽生善治）";
            // 
            // CF_Btn_SelectFolder
            // 
            this.CF_Btn_SelectFolder.Location = new System.Drawing.Point(327, 176);
            this.CF_Btn_SelectFolder.Name = "CF_Btn_SelectFolder";
            this.CF_Btn_SelectFolder.Size = new System.Drawing.Size(105, 23);
            this.CF_Btn_SelectFolder.TabIndex = 2;
            this.CF_Btn_SelectFolder.Text = "フォルダ選択";
            this.CF_Btn_SelectFolder.UseVisualStyleBackColor = true;
            this.CF_Btn_SelectFolder.Click += new System.EventHandler(this.CF_Btn_SelectFolder_Click);
            // 
            // CF_Btn_SelectKifFile
            // 
            this.CF_Btn_SelectKifFile.Location = new System.Drawing.Point(327, 93);
            this.CF_Btn_SelectKifFile.Name = "CF_Btn_SelectKifFile";
            this.CF_Btn_SelectKifFile.Size = new System.Drawing.Size(105, 23);
            this.CF_Btn_SelectKifFile.TabIndex = 2;
            this.CF_Btn_SelectKifFile.Text = "Kifファイル選択";
            this.CF_Btn_SelectKifFile.UseVisualStyleBackColor = true;
            this.CF_Btn_SelectKifFile.Click += new System.EventHandler(this.CF_Btn_SelectKifFile_Click);
            // 
            // CF_RBtn_ChooseFolder
            // 
            this.CF_RBtn_ChooseFolder.AutoSize = true;
            this.CF_RBtn_ChooseFolder.Location = new System.Drawing.Point(17, 179);
            this.CF_RBtn_ChooseFolder.Name = "CF_RBtn_ChooseFolder";
            this.CF_RBtn_ChooseFolder.Size = new System.Drawing.Size(274, 16);
            this.CF_RBtn_ChooseFolder.TabIndex = 1;
            this.CF_RBtn_ChooseFolder.Text = "フォルダを指定して、中のkifファイルをランダム再生する";
            this.CF_RBtn_ChooseFolder.UseVisualStyleBackColor = true;
            this.CF_RBtn_ChooseFolder.CheckedChanged += new System.EventHandler(this.CF_RBtn_ChooseFolder_CheckedChanged);
            // 
            // CF_Rbtn_ChooseOneKif
            // 
            this.CF_Rbtn_ChooseOneKif.AutoSize = true;
            this.CF_Rbtn_ChooseOneKif.Location = new System.Drawing.Point(17, 96);
            this.CF_Rbtn_ChooseOneKif.Name = "CF_Rbtn_ChooseOneKif";
            this.CF_Rbtn_ChooseOneKif.Size = new System.Drawing.Size(147, 16);
            this.CF_Rbtn_ChooseOneKif.TabIndex = 1;
            this.CF_Rbtn_ChooseOneKif.Text = "1つのkifファイルを指定する";
            this.CF_Rbtn_ChooseOneKif.UseVisualStyleBackColor = true;
            this.CF_Rbtn_ChooseOneKif.CheckedChanged += new System.EventHandler(this.CF_Rbtn_ChooseOneKif_CheckedChanged);
            // 
            // CF_Rbtn_UseDefKif
            // 
            this.CF_Rbtn_UseDefKif.AutoSize = true;
            this.CF_Rbtn_UseDefKif.Checked = true;
            this.CF_Rbtn_UseDefKif.Location = new System.Drawing.Point(17, 34);
            this.CF_Rbtn_UseDefKif.Name = "CF_Rbtn_UseDefKif";
            this.CF_Rbtn_UseDefKif.Size = new System.Drawing.Size(145, 16);
            this.CF_Rbtn_UseDefKif.TabIndex = 1;
            this.CF_Rbtn_UseDefKif.TabStop = true;
            this.CF_Rbtn_UseDefKif.Text = "組み込み棋譜を再生する";
            this.CF_Rbtn_UseDefKif.UseVisualStyleBackColor = true;
            // 
            // CF_Tbx_FolderPath
            // 
            this.CF_Tbx_FolderPath.Location = new System.Drawing.Point(17, 205);
            this.CF_Tbx_FolderPath.Name = "CF_Tbx_FolderPath";
            this.CF_Tbx_FolderPath.ReadOnly = true;
            this.CF_Tbx_FolderPath.Size = new System.Drawing.Size(415, 19);
            this.CF_Tbx_FolderPath.TabIndex = 0;
            // 
            // CF_Tbx_KifFilePath
            // 
            this.CF_Tbx_KifFilePath.Location = new System.Drawing.Point(17, 122);
            this.CF_Tbx_KifFilePath.Name = "CF_Tbx_KifFilePath";
            this.CF_Tbx_KifFilePath.ReadOnly = true;
            this.CF_Tbx_KifFilePath.Size = new System.Drawing.Size(415, 19);
            this.CF_Tbx_KifFilePath.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.CF_Tbx_Zoom);
            this.tabPage2.Controls.Add(this.CF_Tbx_Elevation);
            this.tabPage2.Controls.Add(this.CF_HScr_Zoom);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.CF_HScr_Elevation);
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(495, 325);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "視点設定";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // CF_Tbx_Zoom
            // 
            this.CF_Tbx_Zoom.Location = new System.Drawing.Point(425, 63);
            this.CF_Tbx_Zoom.Name = "CF_Tbx_Zoom";
            this.CF_Tbx_Zoom.ReadOnly = true;
            this.CF_Tbx_Zoom.Size = new System.Drawing.Size(35, 19);
            this.CF_Tbx_Zoom.TabIndex = 2;
            // 
            // CF_Tbx_Elevation
            // 
            this.CF_Tbx_Elevation.Location = new System.Drawing.Point(425, 30);
            this.CF_Tbx_Elevation.Name = "CF_Tbx_Elevation";
            this.CF_Tbx_Elevation.ReadOnly = true;
            this.CF_Tbx_Elevation.Size = new System.Drawing.Size(35, 19);
            this.CF_Tbx_Elevation.TabIndex = 2;
            // 
            // CF_HScr_Zoom
            // 
            this.CF_HScr_Zoom.Location = new System.Drawing.Point(229, 63);
            this.CF_HScr_Zoom.Maximum = 209;
            this.CF_HScr_Zoom.Minimum = 50;
            this.CF_HScr_Zoom.Name = "CF_HScr_Zoom";
            this.CF_HScr_Zoom.Size = new System.Drawing.Size(174, 19);
            this.CF_HScr_Zoom.TabIndex = 0;
            this.CF_HScr_Zoom.Value = 60;
            this.CF_HScr_Zoom.Scroll += new System.Windows.Forms.ScrollEventHandler(this.CF_HScr_Zoom_Scroll);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(46, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(125, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "ズームの設定（0.5～2倍）";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(46, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(137, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "仰俯角の設定(-90～90°)";
            // 
            // CF_HScr_Elevation
            // 
            this.CF_HScr_Elevation.Location = new System.Drawing.Point(229, 30);
            this.CF_HScr_Elevation.Maximum = 99;
            this.CF_HScr_Elevation.Minimum = -90;
            this.CF_HScr_Elevation.Name = "CF_HScr_Elevation";
            this.CF_HScr_Elevation.Size = new System.Drawing.Size(174, 19);
            this.CF_HScr_Elevation.TabIndex = 0;
            this.CF_HScr_Elevation.Value = 45;
            this.CF_HScr_Elevation.Scroll += new System.Windows.Forms.ScrollEventHandler(this.CF_HScr_Elevation_Scroll);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.CF_Cmbx_RotateSpeed);
            this.groupBox4.Controls.Add(this.CF_Tbx_InitAngle);
            this.groupBox4.Controls.Add(this.CF_Tbx_RotateSpeed);
            this.groupBox4.Controls.Add(this.CF_HScr_RotateSpeed);
            this.groupBox4.Controls.Add(this.CF_Rbtn_SPModeTrue);
            this.groupBox4.Controls.Add(this.CF_HScr_InitAngle);
            this.groupBox4.Controls.Add(this.CF_Rbtn_SPModeFalse);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Location = new System.Drawing.Point(17, 101);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(465, 204);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "視点回転の設定";
            // 
            // CF_Cmbx_RotateSpeed
            // 
            this.CF_Cmbx_RotateSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CF_Cmbx_RotateSpeed.FormattingEnabled = true;
            this.CF_Cmbx_RotateSpeed.Items.AddRange(new object[] {
            "低速",
            "高速"});
            this.CF_Cmbx_RotateSpeed.Location = new System.Drawing.Point(212, 165);
            this.CF_Cmbx_RotateSpeed.Name = "CF_Cmbx_RotateSpeed";
            this.CF_Cmbx_RotateSpeed.Size = new System.Drawing.Size(77, 20);
            this.CF_Cmbx_RotateSpeed.TabIndex = 3;
            // 
            // CF_Tbx_InitAngle
            // 
            this.CF_Tbx_InitAngle.Location = new System.Drawing.Point(408, 57);
            this.CF_Tbx_InitAngle.Name = "CF_Tbx_InitAngle";
            this.CF_Tbx_InitAngle.ReadOnly = true;
            this.CF_Tbx_InitAngle.Size = new System.Drawing.Size(35, 19);
            this.CF_Tbx_InitAngle.TabIndex = 2;
            // 
            // CF_Tbx_RotateSpeed
            // 
            this.CF_Tbx_RotateSpeed.Location = new System.Drawing.Point(408, 90);
            this.CF_Tbx_RotateSpeed.Name = "CF_Tbx_RotateSpeed";
            this.CF_Tbx_RotateSpeed.ReadOnly = true;
            this.CF_Tbx_RotateSpeed.Size = new System.Drawing.Size(35, 19);
            this.CF_Tbx_RotateSpeed.TabIndex = 2;
            // 
            // CF_HScr_RotateSpeed
            // 
            this.CF_HScr_RotateSpeed.LargeChange = 5;
            this.CF_HScr_RotateSpeed.Location = new System.Drawing.Point(212, 90);
            this.CF_HScr_RotateSpeed.Maximum = 49;
            this.CF_HScr_RotateSpeed.Name = "CF_HScr_RotateSpeed";
            this.CF_HScr_RotateSpeed.Size = new System.Drawing.Size(174, 19);
            this.CF_HScr_RotateSpeed.TabIndex = 0;
            this.CF_HScr_RotateSpeed.Value = 10;
            this.CF_HScr_RotateSpeed.Scroll += new System.Windows.Forms.ScrollEventHandler(this.CF_HScr_RotateSpeed_Scroll);
            // 
            // CF_Rbtn_SPModeTrue
            // 
            this.CF_Rbtn_SPModeTrue.AutoSize = true;
            this.CF_Rbtn_SPModeTrue.Location = new System.Drawing.Point(15, 133);
            this.CF_Rbtn_SPModeTrue.Name = "CF_Rbtn_SPModeTrue";
            this.CF_Rbtn_SPModeTrue.Size = new System.Drawing.Size(139, 16);
            this.CF_Rbtn_SPModeTrue.TabIndex = 0;
            this.CF_Rbtn_SPModeTrue.Text = "指し手ごとに視点を回転";
            this.CF_Rbtn_SPModeTrue.UseVisualStyleBackColor = true;
            // 
            // CF_HScr_InitAngle
            // 
            this.CF_HScr_InitAngle.Location = new System.Drawing.Point(212, 57);
            this.CF_HScr_InitAngle.Maximum = 369;
            this.CF_HScr_InitAngle.Name = "CF_HScr_InitAngle";
            this.CF_HScr_InitAngle.Size = new System.Drawing.Size(174, 19);
            this.CF_HScr_InitAngle.TabIndex = 0;
            this.CF_HScr_InitAngle.Scroll += new System.Windows.Forms.ScrollEventHandler(this.CF_HScr_InitAngle_Scroll);
            // 
            // CF_Rbtn_SPModeFalse
            // 
            this.CF_Rbtn_SPModeFalse.AutoSize = true;
            this.CF_Rbtn_SPModeFalse.Checked = true;
            this.CF_Rbtn_SPModeFalse.Location = new System.Drawing.Point(15, 26);
            this.CF_Rbtn_SPModeFalse.Name = "CF_Rbtn_SPModeFalse";
            this.CF_Rbtn_SPModeFalse.Size = new System.Drawing.Size(101, 16);
            this.CF_Rbtn_SPModeFalse.TabIndex = 0;
            this.CF_Rbtn_SPModeFalse.TabStop = true;
            this.CF_Rbtn_SPModeFalse.Text = "常に視点を回転";
            this.CF_Rbtn_SPModeFalse.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(41, 168);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "回転速度";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(41, 93);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(158, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "1秒あたりの回転角度(0～45°)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(41, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(109, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "初期角度(0～360°)";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.panel3);
            this.tabPage3.Controls.Add(this.groupBox1);
            this.tabPage3.Controls.Add(this.CF_Cmbx_MoveInterval);
            this.tabPage3.Controls.Add(this.label13);
            this.tabPage3.Controls.Add(this.CF_Cmbx_MoveSpeed);
            this.tabPage3.Controls.Add(this.label7);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(495, 325);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "その他設定";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.label12);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Location = new System.Drawing.Point(339, 247);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(121, 64);
            this.panel3.TabIndex = 7;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(3, 40);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(68, 12);
            this.label12.TabIndex = 8;
            this.label12.Text = "Version 1.30";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(3, 24);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(99, 12);
            this.label11.TabIndex = 8;
            this.label11.Text = "Copyright © galtavio";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 12);
            this.label8.TabIndex = 8;
            this.label8.Text = "KifuSaver";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CF_Pnl_GridColor);
            this.groupBox1.Controls.Add(this.CF_Pnl_BackColor);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Location = new System.Drawing.Point(36, 116);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(424, 108);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "色の設定";
            // 
            // CF_Pnl_GridColor
            // 
            this.CF_Pnl_GridColor.BackColor = System.Drawing.Color.Green;
            this.CF_Pnl_GridColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.CF_Pnl_GridColor.Location = new System.Drawing.Point(303, 70);
            this.CF_Pnl_GridColor.Name = "CF_Pnl_GridColor";
            this.CF_Pnl_GridColor.Size = new System.Drawing.Size(39, 20);
            this.CF_Pnl_GridColor.TabIndex = 2;
            this.CF_Pnl_GridColor.Click += new System.EventHandler(this.CF_Pnl_GridColor_Click);
            // 
            // CF_Pnl_BackColor
            // 
            this.CF_Pnl_BackColor.BackColor = System.Drawing.Color.Black;
            this.CF_Pnl_BackColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.CF_Pnl_BackColor.Location = new System.Drawing.Point(303, 26);
            this.CF_Pnl_BackColor.Name = "CF_Pnl_BackColor";
            this.CF_Pnl_BackColor.Size = new System.Drawing.Size(39, 20);
            this.CF_Pnl_BackColor.TabIndex = 2;
            this.CF_Pnl_BackColor.Click += new System.EventHandler(this.CF_Pnl_BackColor_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(51, 74);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(95, 12);
            this.label9.TabIndex = 1;
            this.label9.Text = "将棋盤グリッドの色";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(51, 30);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(51, 12);
            this.label10.TabIndex = 1;
            this.label10.Text = "背景の色";
            // 
            // CF_Cmbx_MoveInterval
            // 
            this.CF_Cmbx_MoveInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CF_Cmbx_MoveInterval.FormattingEnabled = true;
            this.CF_Cmbx_MoveInterval.Items.AddRange(new object[] {
            "なし",
            "1秒",
            "2秒",
            "3秒",
            "4秒",
            "5秒"});
            this.CF_Cmbx_MoveInterval.Location = new System.Drawing.Point(319, 78);
            this.CF_Cmbx_MoveInterval.Name = "CF_Cmbx_MoveInterval";
            this.CF_Cmbx_MoveInterval.Size = new System.Drawing.Size(79, 20);
            this.CF_Cmbx_MoveInterval.TabIndex = 5;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(87, 81);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(72, 12);
            this.label13.TabIndex = 4;
            this.label13.Text = "指し手の間隔";
            // 
            // CF_Cmbx_MoveSpeed
            // 
            this.CF_Cmbx_MoveSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CF_Cmbx_MoveSpeed.FormattingEnabled = true;
            this.CF_Cmbx_MoveSpeed.Items.AddRange(new object[] {
            "低速",
            "中速",
            "高速",
            "超高速"});
            this.CF_Cmbx_MoveSpeed.Location = new System.Drawing.Point(319, 34);
            this.CF_Cmbx_MoveSpeed.Name = "CF_Cmbx_MoveSpeed";
            this.CF_Cmbx_MoveSpeed.Size = new System.Drawing.Size(79, 20);
            this.CF_Cmbx_MoveSpeed.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(87, 37);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 12);
            this.label7.TabIndex = 4;
            this.label7.Text = "指し手の早さ";
            // 
            // CF_Btn_Cancel
            // 
            this.CF_Btn_Cancel.Location = new System.Drawing.Point(263, 367);
            this.CF_Btn_Cancel.Name = "CF_Btn_Cancel";
            this.CF_Btn_Cancel.Size = new System.Drawing.Size(98, 31);
            this.CF_Btn_Cancel.TabIndex = 3;
            this.CF_Btn_Cancel.Text = "Cancel";
            this.CF_Btn_Cancel.UseVisualStyleBackColor = true;
            this.CF_Btn_Cancel.Click += new System.EventHandler(this.CF_Btn_Cancel_Click);
            // 
            // CF_Btn_OK
            // 
            this.CF_Btn_OK.Location = new System.Drawing.Point(116, 367);
            this.CF_Btn_OK.Name = "CF_Btn_OK";
            this.CF_Btn_OK.Size = new System.Drawing.Size(98, 31);
            this.CF_Btn_OK.TabIndex = 2;
            this.CF_Btn_OK.Text = "OK";
            this.CF_Btn_OK.UseVisualStyleBackColor = true;
            this.CF_Btn_OK.Click += new System.EventHandler(this.CF_Btn_OK_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // Config
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(503, 416);
            this.Controls.Add(this.CF_Btn_Cancel);
            this.Controls.Add(this.CF_Btn_OK);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Config";
            this.Text = "設定";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.CheckBox CF_Cbx_ForthReadDefKif;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button CF_Btn_SelectKifFile;
        private System.Windows.Forms.RadioButton CF_RBtn_ChooseFolder;
        private System.Windows.Forms.RadioButton CF_Rbtn_ChooseOneKif;
        private System.Windows.Forms.RadioButton CF_Rbtn_UseDefKif;
        private System.Windows.Forms.TextBox CF_Tbx_KifFilePath;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button CF_Btn_Cancel;
        private System.Windows.Forms.Button CF_Btn_OK;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button CF_Btn_SelectFolder;
        private System.Windows.Forms.TextBox CF_Tbx_FolderPath;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.HScrollBar CF_HScr_Zoom;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.HScrollBar CF_HScr_Elevation;
        private System.Windows.Forms.TextBox CF_Tbx_Zoom;
        private System.Windows.Forms.TextBox CF_Tbx_Elevation;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox CF_Tbx_InitAngle;
        private System.Windows.Forms.TextBox CF_Tbx_RotateSpeed;
        private System.Windows.Forms.HScrollBar CF_HScr_RotateSpeed;
        private System.Windows.Forms.RadioButton CF_Rbtn_SPModeTrue;
        private System.Windows.Forms.HScrollBar CF_HScr_InitAngle;
        private System.Windows.Forms.RadioButton CF_Rbtn_SPModeFalse;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox CF_Cmbx_RotateSpeed;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel CF_Pnl_GridColor;
        private System.Windows.Forms.Panel CF_Pnl_BackColor;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox CF_Cmbx_MoveSpeed;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ComboBox CF_Cmbx_MoveInterval;
        private System.Windows.Forms.Label label13;
    }
}
