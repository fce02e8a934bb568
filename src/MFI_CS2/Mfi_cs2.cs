/*
 * Windows Forms dialog that reads 3 to 12 X/Y pairs from a grid, fits an interpolation formula to
 * them, plots the points and the fitted curve on a 640x640 bitmap, and shows a picture of the
 * formula with its coefficients. The interpolate button reads and sorts the grid into org_xy, then
 * either runs the least-squares search in cal and lists three candidate types, or for the
 * averaging method fits a straight line directly. A candidate (GraphButton) or a manually chosen
 * type (F_comboBox) then has its coefficients computed, its curve points put into graph_lxy, and
 * the plot and formula picture redrawn. Every handler shares the single cal, org_xy and graph_lxy
 * instances, so the grid must be interpolated before any formula can be drawn or evaluated. After
 * a successful fit m_mfi is set; Reset and End store the fit as an MFI_Result in final, and End
 * can write all stored results to a text file.
 */
namespace MFI_CS2
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	/// <summary>
	/// Mfi_cs2 に関する概要の説明です。
	/// </summary>
	public class Mfi_cs2 : System.Windows.Forms.Form
	{
		#region 基礎定数
			/// <summary>
			/// Mfi_cs2_Load sizes pictureBox1 from these values, and Draw_GraphPaper derives the
			/// graph origin and drawing area from them. Changing one therefore changes both the
			/// form layout and the plot scaling.
			/// </summary>
			private const int HSIZE = 640;			// グラフ横サイズ
			private const int VSIZE = 640;			// グラフ縦サイズ
		#endregion 基礎定数

		#region フィールド変数
			/// <summary>
			/// Refilled from the grid by GetData_FrmGrid on every interpolation and then sorted; it
			/// is emptied first, so after a failed read it stays empty and the later handlers
			/// report that no interpolation has been done.
			/// </summary>
			private DataList	org_xy = new DataList();			//もともとのデータXY
			/// <summary>
			/// Curve points filled by ApproxGraph or ApproxGraph2 and drawn by Draw_GraphPaper;
			/// emptied before each new interpolation and on reset.
			/// </summary>
			private GraphList	graph_lxy = new GraphList();		// グラフ用データ
			/// <summary>
			/// Holds the state of the current fit: Pattern (formula type, 0 for none, 14 for the
			/// averaging line), Ma (order), Max, and the coefficients read through getAa_At. Every
			/// handler reads and writes this one instance.
			/// </summary>
			private MFI_Calcu	cal = new MFI_Calcu();
			/// <summary>
			/// Collects one MFI_Result for each completed fit; EndButton_Click offers to save only
			/// when it holds at least one.
			/// </summary>
			private MFI_Final	final = new MFI_Final();

			/// <summary>
			/// Set after a successful interpolation and cleared once Reset or End has stored the
			/// fit, so a second Reset or End without a new interpolation does not add the same fit
			/// again.
			/// </summary>
			private bool m_mfi;
		#endregion

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox LocationTextBox;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button MFI_Button;
		private System.Windows.Forms.RadioButton 最小二乗法Radio;
		private System.Windows.Forms.RadioButton 平均法radioButton;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label ma2_Label;
		private System.Windows.Forms.Label ma1_Label;
		private System.Windows.Forms.Label ma0_Label;
		private System.Windows.Forms.Label em2_Label;
		private System.Windows.Forms.Label em1_Label;
		private System.Windows.Forms.Label em0_Label;
		private System.Windows.Forms.Label Type2_Label;
		private System.Windows.Forms.Label Type1_Label;
		private System.Windows.Forms.Label Type0_Label;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RadioButton F3_radioButton;
		private System.Windows.Forms.RadioButton F2_radioButton;
		private System.Windows.Forms.RadioButton F1_radioButton;
		private System.Windows.Forms.ComboBox F_comboBox;
		private System.Windows.Forms.Button GraphButton;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Label AA_Label;
		private System.Windows.Forms.Label BB_Label;
		private System.Windows.Forms.Label CC_Label;
		private System.Windows.Forms.Label DD_Label;
		private System.Windows.Forms.Label EE_Label;
		private System.Windows.Forms.Label FF_Label;
		private System.Windows.Forms.Label GG_Label;
		private System.Windows.Forms.Label HH_Label;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox X_TextBox;
		private System.Windows.Forms.Label Y_Label;
		private System.Windows.Forms.Button Cal_Button;
		private System.Windows.Forms.Button ResetButton;
		private System.Windows.Forms.Button EndButton;
		private System.Windows.Forms.ToolStripContainer toolStripContainer1;
		private DataGridViewEx dataGridViewEx;

		public Mfi_cs2()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// The help file is looked up in the executable's directory, whatever the current
			// working directory is.
			this.helpProvider1.HelpNamespace = AppDomain.CurrentDomain.BaseDirectory + "mfi.chm";
		}

		#region 後始末
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when disposing is true, not on the finalizer
			// path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mfi_cs2));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.label1 = new System.Windows.Forms.Label();
			this.LocationTextBox = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.MFI_Button = new System.Windows.Forms.Button();
			this.最小二乗法Radio = new System.Windows.Forms.RadioButton();
			this.平均法radioButton = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.ma2_Label = new System.Windows.Forms.Label();
			this.ma1_Label = new System.Windows.Forms.Label();
			this.ma0_Label = new System.Windows.Forms.Label();
			this.em2_Label = new System.Windows.Forms.Label();
			this.em1_Label = new System.Windows.Forms.Label();
			this.em0_Label = new System.Windows.Forms.Label();
			this.Type2_Label = new System.Windows.Forms.Label();
			this.Type1_Label = new System.Windows.Forms.Label();
			this.Type0_Label = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.F3_radioButton = new System.Windows.Forms.RadioButton();
			this.F2_radioButton = new System.Windows.Forms.RadioButton();
			this.F1_radioButton = new System.Windows.Forms.RadioButton();
			this.F_comboBox = new System.Windows.Forms.ComboBox();
			this.GraphButton = new System.Windows.Forms.Button();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.AA_Label = new System.Windows.Forms.Label();
			this.BB_Label = new System.Windows.Forms.Label();
			this.CC_Label = new System.Windows.Forms.Label();
			this.DD_Label = new System.Windows.Forms.Label();
			this.EE_Label = new System.Windows.Forms.Label();
			this.FF_Label = new System.Windows.Forms.Label();
			this.GG_Label = new System.Windows.Forms.Label();
			this.HH_Label = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.X_TextBox = new System.Windows.Forms.TextBox();
			this.Y_Label = new System.Windows.Forms.Label();
			this.Cal_Button = new System.Windows.Forms.Button();
			this.ResetButton = new System.Windows.Forms.Button();
			this.EndButton = new System.Windows.Forms.Button();
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.dataGridViewEx = new DataGridViewEx();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(640, 643);
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(655, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(70, 12);
			this.label1.TabIndex = 2;
			this.label1.Text = "補間式名称";
			// 
			// LocationTextBox
			// 
			this.LocationTextBox.Location = new System.Drawing.Point(731, 7);
			this.LocationTextBox.MaxLength = 25;
			this.LocationTextBox.Name = "LocationTextBox";
			this.LocationTextBox.Size = new System.Drawing.Size(140, 19);
			this.LocationTextBox.TabIndex = 3;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.MFI_Button);
			this.groupBox1.Controls.Add(this.最小二乗法Radio);
			this.groupBox1.Controls.Add(this.平均法radioButton);
			this.groupBox1.Location = new System.Drawing.Point(649, 157);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(222, 59);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			// 
			// MFI_Button
			// 
			this.MFI_Button.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.MFI_Button.Location = new System.Drawing.Point(121, 11);
			this.MFI_Button.Name = "MFI_Button";
			this.MFI_Button.Size = new System.Drawing.Size(90, 45);
			this.MFI_Button.TabIndex = 2;
			this.MFI_Button.Text = "補間開始";
			this.MFI_Button.UseVisualStyleBackColor = true;
			this.MFI_Button.Click += new System.EventHandler(this.MFI_Button_Click);
			// 
			// 最小二乗法Radio
			// 
			this.最小二乗法Radio.AutoSize = true;
			this.最小二乗法Radio.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.最小二乗法Radio.Location = new System.Drawing.Point(9, 33);
			this.最小二乗法Radio.Name = "最小二乗法Radio";
			this.最小二乗法Radio.Size = new System.Drawing.Size(88, 16);
			this.最小二乗法Radio.TabIndex = 4;
			this.最小二乗法Radio.Text = "最小二乗法";
			this.最小二乗法Radio.UseVisualStyleBackColor = true;
			this.最小二乗法Radio.CheckedChanged += new System.EventHandler(this.最小二乗法Radio_CheckedChanged);
			// 
			// 平均法radioButton
			// 
			this.平均法radioButton.AutoSize = true;
			this.平均法radioButton.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.平均法radioButton.Checked = true;
			this.平均法radioButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.平均法radioButton.Location = new System.Drawing.Point(9, 11);
			this.平均法radioButton.Name = "平均法radioButton";
			this.平均法radioButton.Size = new System.Drawing.Size(62, 16);
			this.平均法radioButton.TabIndex = 3;
			this.平均法radioButton.TabStop = true;
			this.平均法radioButton.Text = "平均法";
			this.平均法radioButton.UseVisualStyleBackColor = false;
			this.平均法radioButton.CheckedChanged += new System.EventHandler(this.平均法radioButton_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.ma2_Label);
			this.groupBox2.Controls.Add(this.ma1_Label);
			this.groupBox2.Controls.Add(this.ma0_Label);
			this.groupBox2.Controls.Add(this.em2_Label);
			this.groupBox2.Controls.Add(this.em1_Label);
			this.groupBox2.Controls.Add(this.em0_Label);
			this.groupBox2.Controls.Add(this.Type2_Label);
			this.groupBox2.Controls.Add(this.Type1_Label);
			this.groupBox2.Controls.Add(this.Type0_Label);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.F3_radioButton);
			this.groupBox2.Controls.Add(this.F2_radioButton);
			this.groupBox2.Controls.Add(this.F1_radioButton);
			this.groupBox2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.groupBox2.Location = new System.Drawing.Point(649, 222);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(222, 98);
			this.groupBox2.TabIndex = 23;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "自動式選定";
			// 
			// ma2_Label
			// 
			this.ma2_Label.AutoSize = true;
			this.ma2_Label.Location = new System.Drawing.Point(193, 77);
			this.ma2_Label.Name = "ma2_Label";
			this.ma2_Label.Size = new System.Drawing.Size(0, 12);
			this.ma2_Label.TabIndex = 17;
			// 
			// ma1_Label
			// 
			this.ma1_Label.AutoSize = true;
			this.ma1_Label.Location = new System.Drawing.Point(193, 57);
			this.ma1_Label.Name = "ma1_Label";
			this.ma1_Label.Size = new System.Drawing.Size(0, 12);
			this.ma1_Label.TabIndex = 13;
			// 
			// ma0_Label
			// 
			this.ma0_Label.AutoSize = true;
			this.ma0_Label.Location = new System.Drawing.Point(193, 37);
			this.ma0_Label.Name = "ma0_Label";
			this.ma0_Label.Size = new System.Drawing.Size(0, 12);
			this.ma0_Label.TabIndex = 9;
			// 
			// em2_Label
			// 
			this.em2_Label.AutoSize = true;
			this.em2_Label.Location = new System.Drawing.Point(116, 77);
			this.em2_Label.Name = "em2_Label";
			this.em2_Label.Size = new System.Drawing.Size(0, 12);
			this.em2_Label.TabIndex = 16;
			// 
			// em1_Label
			// 
			this.em1_Label.AutoSize = true;
			this.em1_Label.Location = new System.Drawing.Point(116, 57);
			this.em1_Label.Name = "em1_Label";
			this.em1_Label.Size = new System.Drawing.Size(0, 12);
			this.em1_Label.TabIndex = 12;
			// 
			// em0_Label
			// 
			this.em0_Label.AutoSize = true;
			this.em0_Label.Location = new System.Drawing.Point(116, 37);
			this.em0_Label.Name = "em0_Label";
			this.em0_Label.Size = new System.Drawing.Size(0, 12);
			this.em0_Label.TabIndex = 8;
			// 
			// Type2_Label
			// 
			this.Type2_Label.AutoSize = true;
			this.Type2_Label.Location = new System.Drawing.Point(75, 75);
			this.Type2_Label.Name = "Type2_Label";
			this.Type2_Label.Size = new System.Drawing.Size(0, 12);
			this.Type2_Label.TabIndex = 15;
			this.Type2_Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Type1_Label
			// 
			this.Type1_Label.AutoSize = true;
			this.Type1_Label.Location = new System.Drawing.Point(76, 56);
			this.Type1_Label.Name = "Type1_Label";
			this.Type1_Label.Size = new System.Drawing.Size(0, 12);
			this.Type1_Label.TabIndex = 11;
			this.Type1_Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Type0_Label
			// 
			this.Type0_Label.AutoSize = true;
			this.Type0_Label.Location = new System.Drawing.Point(75, 37);
			this.Type0_Label.Name = "Type0_Label";
			this.Type0_Label.Size = new System.Drawing.Size(0, 12);
			this.Type0_Label.TabIndex = 22;
			this.Type0_Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(181, 17);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(31, 12);
			this.label4.TabIndex = 20;
			this.label4.Text = "次数";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(125, 17);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(31, 12);
			this.label3.TabIndex = 19;
			this.label3.Text = "階差";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(63, 17);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(34, 12);
			this.label2.TabIndex = 18;
			this.label2.Text = "Type";
			// 
			// F3_radioButton
			// 
			this.F3_radioButton.AutoSize = true;
			this.F3_radioButton.Location = new System.Drawing.Point(9, 76);
			this.F3_radioButton.Name = "F3_radioButton";
			this.F3_radioButton.Size = new System.Drawing.Size(38, 16);
			this.F3_radioButton.TabIndex = 14;
			this.F3_radioButton.Text = "F3";
			this.F3_radioButton.UseVisualStyleBackColor = true;
			// 
			// F2_radioButton
			// 
			this.F2_radioButton.AutoSize = true;
			this.F2_radioButton.Location = new System.Drawing.Point(9, 57);
			this.F2_radioButton.Name = "F2_radioButton";
			this.F2_radioButton.Size = new System.Drawing.Size(38, 16);
			this.F2_radioButton.TabIndex = 10;
			this.F2_radioButton.Text = "F2";
			this.F2_radioButton.UseVisualStyleBackColor = true;
			// 
			// F1_radioButton
			// 
			this.F1_radioButton.AutoSize = true;
			this.F1_radioButton.Location = new System.Drawing.Point(9, 38);
			this.F1_radioButton.Name = "F1_radioButton";
			this.F1_radioButton.Size = new System.Drawing.Size(38, 16);
			this.F1_radioButton.TabIndex = 21;
			this.F1_radioButton.Text = "F1";
			this.F1_radioButton.UseVisualStyleBackColor = true;
			// 
			// F_comboBox
			// 
			this.F_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.F_comboBox.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.F_comboBox.FormattingEnabled = true;
			this.F_comboBox.Items.AddRange(new object[] {
            "手動式選定",
            "Type 1",
            "Type 2",
            "Type 3",
            "Type 4",
            "Type 5",
            "Type 6",
            "Type 7",
            "Type 8",
            "Type 9",
            "Type 10",
            "Type 11",
            "Type 12",
            "Type 13"});
			this.F_comboBox.Location = new System.Drawing.Point(663, 348);
			this.F_comboBox.Name = "F_comboBox";
			this.F_comboBox.Size = new System.Drawing.Size(93, 20);
			this.F_comboBox.TabIndex = 24;
			this.F_comboBox.SelectedIndexChanged += new System.EventHandler(this.F_comboBox_SelectedIndexChanged);
			// 
			// GraphButton
			// 
			this.GraphButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.GraphButton.Location = new System.Drawing.Point(776, 326);
			this.GraphButton.Name = "GraphButton";
			this.GraphButton.Size = new System.Drawing.Size(90, 45);
			this.GraphButton.TabIndex = 23;
			this.GraphButton.Text = "グラフ描画";
			this.GraphButton.UseVisualStyleBackColor = true;
			this.GraphButton.Click += new System.EventHandler(this.GraphButton_Click);
			// 
			// pictureBox2
			// 
			this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox2.Image = global::MFI_CS2.Properties.Resources.bitmap2;
			this.pictureBox2.Location = new System.Drawing.Point(649, 383);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(222, 48);
			this.pictureBox2.TabIndex = 25;
			this.pictureBox2.TabStop = false;
			// 
			// AA_Label
			// 
			this.AA_Label.AutoSize = true;
			this.AA_Label.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.AA_Label.Location = new System.Drawing.Point(672, 434);
			this.AA_Label.Name = "AA_Label";
			this.AA_Label.Size = new System.Drawing.Size(41, 12);
			this.AA_Label.TabIndex = 26;
			this.AA_Label.Text = "label5";
			this.AA_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// BB_Label
			// 
			this.BB_Label.AutoSize = true;
			this.BB_Label.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.BB_Label.Location = new System.Drawing.Point(672, 451);
			this.BB_Label.Name = "BB_Label";
			this.BB_Label.Size = new System.Drawing.Size(41, 12);
			this.BB_Label.TabIndex = 27;
			this.BB_Label.Text = "label6";
			this.BB_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CC_Label
			// 
			this.CC_Label.AutoSize = true;
			this.CC_Label.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.CC_Label.Location = new System.Drawing.Point(672, 468);
			this.CC_Label.Name = "CC_Label";
			this.CC_Label.Size = new System.Drawing.Size(41, 12);
			this.CC_Label.TabIndex = 28;
			this.CC_Label.Text = "label7";
			this.CC_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// DD_Label
			// 
			this.DD_Label.AutoSize = true;
			this.DD_Label.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DD_Label.Location = new System.Drawing.Point(672, 485);
			this.DD_Label.Name = "DD_Label";
			this.DD_Label.Size = new System.Drawing.Size(41, 12);
			this.DD_Label.TabIndex = 29;
			this.DD_Label.Text = "label8";
			this.DD_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// EE_Label
			// 
			this.EE_Label.AutoSize = true;
			this.EE_Label.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.EE_Label.Location = new System.Drawing.Point(672, 502);
			this.EE_Label.Name = "EE_Label";
			this.EE_Label.Size = new System.Drawing.Size(41, 12);
			this.EE_Label.TabIndex = 30;
			this.EE_Label.Text = "label9";
			this.EE_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FF_Label
			// 
			this.FF_Label.AutoSize = true;
			this.FF_Label.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FF_Label.Location = new System.Drawing.Point(672, 519);
			this.FF_Label.Name = "FF_Label";
			this.FF_Label.Size = new System.Drawing.Size(48, 12);
			this.FF_Label.TabIndex = 31;
			this.FF_Label.Text = "label10";
			this.FF_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// GG_Label
			// 
			this.GG_Label.AutoSize = true;
			this.GG_Label.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.GG_Label.Location = new System.Drawing.Point(672, 536);
			this.GG_Label.Name = "GG_Label";
			this.GG_Label.Size = new System.Drawing.Size(48, 12);
			this.GG_Label.TabIndex = 32;
			this.GG_Label.Text = "label11";
			this.GG_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// HH_Label
			// 
			this.HH_Label.AutoSize = true;
			this.HH_Label.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.HH_Label.Location = new System.Drawing.Point(672, 553);
			this.HH_Label.Name = "HH_Label";
			this.HH_Label.Size = new System.Drawing.Size(48, 12);
			this.HH_Label.TabIndex = 33;
			this.HH_Label.Text = "label12";
			this.HH_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label13.Location = new System.Drawing.Point(652, 581);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(24, 12);
			this.label13.TabIndex = 34;
			this.label13.Text = "x =";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label14.Location = new System.Drawing.Point(652, 603);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(24, 12);
			this.label14.TabIndex = 35;
			this.label14.Text = "y =";
			// 
			// X_TextBox
			// 
			this.X_TextBox.Location = new System.Drawing.Point(682, 578);
			this.X_TextBox.Name = "X_TextBox";
			this.X_TextBox.Size = new System.Drawing.Size(60, 19);
			this.X_TextBox.TabIndex = 36;
			this.X_TextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.X_TextBox_MouseClick);
			// 
			// Y_Label
			// 
			this.Y_Label.AutoSize = true;
			this.Y_Label.Location = new System.Drawing.Point(683, 603);
			this.Y_Label.Name = "Y_Label";
			this.Y_Label.Size = new System.Drawing.Size(0, 12);
			this.Y_Label.TabIndex = 37;
			// 
			// Cal_Button
			// 
			this.Cal_Button.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Cal_Button.Location = new System.Drawing.Point(748, 578);
			this.Cal_Button.Name = "Cal_Button";
			this.Cal_Button.Size = new System.Drawing.Size(42, 42);
			this.Cal_Button.TabIndex = 38;
			this.Cal_Button.Text = "計算";
			this.Cal_Button.UseVisualStyleBackColor = true;
			this.Cal_Button.Click += new System.EventHandler(this.Cal_Button_Click);
			// 
			// ResetButton
			// 
			this.ResetButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.ResetButton.Location = new System.Drawing.Point(790, 578);
			this.ResetButton.Name = "ResetButton";
			this.ResetButton.Size = new System.Drawing.Size(42, 42);
			this.ResetButton.TabIndex = 39;
			this.ResetButton.Text = "更改";
			this.ResetButton.UseVisualStyleBackColor = true;
			this.ResetButton.Click += new System.EventHandler(this.ResetButton_Click);
			// 
			// EndButton
			// 
			this.EndButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.EndButton.Location = new System.Drawing.Point(832, 578);
			this.EndButton.Name = "EndButton";
			this.EndButton.Size = new System.Drawing.Size(42, 42);
			this.EndButton.TabIndex = 40;
			this.EndButton.Text = "終了";
			this.EndButton.UseVisualStyleBackColor = true;
			this.EndButton.Click += new System.EventHandler(this.EndButton_Click);
			// 
			// toolStripContainer1
			// 
			this.toolStripContainer1.BottomToolStripPanelVisible = false;
			// 
			// toolStripContainer1.ContentPanel
			// 
			this.toolStripContainer1.ContentPanel.AutoScroll = true;
			this.toolStripContainer1.ContentPanel.Controls.Add(this.EndButton);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.ResetButton);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.Cal_Button);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.Y_Label);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.X_TextBox);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.label14);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.label13);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.HH_Label);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.GG_Label);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.FF_Label);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.EE_Label);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.DD_Label);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.CC_Label);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.BB_Label);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.AA_Label);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.pictureBox2);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.GraphButton);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.F_comboBox);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.groupBox2);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.groupBox1);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.LocationTextBox);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.label1);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.pictureBox1);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.dataGridViewEx);
			this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(881, 596);
			this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainer1.LeftToolStripPanelVisible = false;
			this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
			this.toolStripContainer1.Name = "toolStripContainer1";
			this.toolStripContainer1.RightToolStripPanelVisible = false;
			this.toolStripContainer1.Size = new System.Drawing.Size(881, 596);
			this.toolStripContainer1.TabIndex = 42;
			this.toolStripContainer1.Text = "toolStripContainer1";
			this.toolStripContainer1.TopToolStripPanelVisible = false;
			// 
			// dataGridViewEx
			// 
			this.dataGridViewEx.AllowDrop = true;
			this.dataGridViewEx.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewEx.BackgroundColor = System.Drawing.SystemColors.ButtonShadow;
			this.dataGridViewEx.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridViewEx.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
			this.dataGridViewEx.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle19.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewEx.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle19;
			this.dataGridViewEx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridViewEx.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
			dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle20.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle20.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle20.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewEx.DefaultCellStyle = dataGridViewCellStyle20;
			this.dataGridViewEx.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dataGridViewEx.Location = new System.Drawing.Point(649, 27);
			this.dataGridViewEx.MultiSelect = false;
			this.dataGridViewEx.Name = "dataGridViewEx";
			dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle22.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle22.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle22.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle22.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewEx.RowHeadersDefaultCellStyle = dataGridViewCellStyle22;
			this.dataGridViewEx.RowHeadersWidth = 40;
			this.dataGridViewEx.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCellStyle23.BackColor = System.Drawing.SystemColors.Info;
			dataGridViewCellStyle23.SelectionBackColor = System.Drawing.Color.White;
			this.dataGridViewEx.RowsDefaultCellStyle = dataGridViewCellStyle23;
			this.dataGridViewEx.RowTemplate.Height = 21;
			this.dataGridViewEx.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.dataGridViewEx.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dataGridViewEx.Size = new System.Drawing.Size(222, 135);
			this.dataGridViewEx.TabIndex = 1;
			this.dataGridViewEx.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridViewEx_CellPainting);
			this.dataGridViewEx.RowHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewEx_RowHeaderMouseDoubleClick);
			// 
			// Column1
			// 
			this.Column1.HeaderText = "Value X";
			this.Column1.Name = "Column1";
			this.Column1.ToolTipText = "の値を入力";
			// 
			// Column2
			// 
			this.Column2.HeaderText = "Value Y";
			this.Column2.Name = "Column2";
			this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column2.ToolTipText = "Yの値を入力";
			// 
			// Mfi_cs2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(881, 596);
			this.Controls.Add(this.toolStripContainer1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Mfi_cs2";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MFI_CS2";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Mfi_cs2_HelpButtonClicked);
			this.Load += new System.EventHandler(this.Mfi_cs2_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.ContentPanel.PerformLayout();
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region イベント
		/// <summary>
		/// Renames the grid headers, sizes the form around the fixed-size plot, and blanks the
		/// result labels.
		/// </summary>
		private void Mfi_cs2_Load(object sender, EventArgs e)
		{
			this.dataGridViewEx.Columns[0].HeaderCell.Value = " X Value";
			this.dataGridViewEx.Columns[1].HeaderCell.Value = " Y Value";

			// 表画面領域(FORM)の生成

			int h, w;
			
			// Height is VSIZE plus the heights of the top and bottom tool strip panels plus a
			// 20-pixel margin. Width is HSIZE plus the grid width plus 20, so the controls to the
			// right of the plot still fit; with the designer grid width of 222 the client width
			// becomes 640 + 242 = 882.
			h = toolStripContainer1.TopToolStripPanel.Height + toolStripContainer1.BottomToolStripPanel.Height + 20;	//20は調整
			w = dataGridViewEx.Size.Width + 20;

			this.ClientSize = new System.Drawing.Size(HSIZE + w, VSIZE + h);
		
			// The plot is placed 2 pixels from the top left and resized to exactly HSIZE x VSIZE,
			// which replaces the designer's 640x643.
			pictureBox1.Left = 2;
			pictureBox1.Top = 2;
			pictureBox1.Size = new System.Drawing.Size(HSIZE, VSIZE);

			//F_comboBoxの初期値は手動式選定
			F_comboBox.SelectedIndex = 0;

			//表示画面の初期化
			IreaseDisplay_em();
			// Without this the coefficient labels would show their designer placeholder texts
			// (label5 to label12) until the first formula is displayed.
			IreaseFomular();

		}

		#region グラフの描画方法
		/// <summary>
		/// CheckedChanged fires on both radio buttons when the method changes, so switching runs
		/// this handler and the least-squares handler. Either way, the candidate list and
		/// coefficients are cleared and the default formula picture is shown.
		/// </summary>
		private void 平均法radioButton_CheckedChanged(object sender, EventArgs e)
		{
			//平均化の誤差とMaの値表示を消去
			IreaseDisplay_em();

			// Pattern 0 makes Disp_Fomular draw the default picture (bitmap2), unless cal.Max is
			// -1, in which case the F_N picture is drawn instead.
			cal.Pattern = 0;
			Disp_Fomular(cal);

			IreaseFomular();

			// ラジオボタンのリセット
			this.F1_radioButton.Checked = true;
		}

		/// <summary>
		/// Same reset as the averaging handler: clears the candidate list, shows the default
		/// picture and reselects F1, so stale results never match the newly chosen method.
		/// </summary>
		private void 最小二乗法Radio_CheckedChanged(object sender, EventArgs e)
		{
			
			//平均化の誤差とMaの値表示を消去
			IreaseDisplay_em();

			cal.Pattern = 0;
			Disp_Fomular(cal);

			//補完式の消去
			IreaseFomular();

			//ラシオボタンのリセット
			this.F1_radioButton.Checked = true;

		}
		#endregion

		#region 補間ボタンクリック
		/// <summary>
		/// Main interpolation step. It clears earlier results, reads the grid, writes the sorted
		/// points back, and then fits with the selected method. Nothing past the GetData_FrmGrid
		/// check runs if the grid is invalid.
		/// </summary>
		private void MFI_Button_Click(object sender, EventArgs e)
		{
			groupBox2.Enabled = true;
			this.F1_radioButton.Enabled = true;
			IreaseDisplay_em();			//em0_Label,em1_Label,em2_Label,Ma0_Label,Ma1_Label,Ma2_Label消去
			IreaseFomular();
			//補間チャートを指定なしに戻す
			cal.Pattern = 0;
			Disp_Fomular(cal);
			int row;
			// The last grid row is the empty row for new input, which GetData_FrmGrid also skips.
			// Moving the current cell there ends any cell edit in progress, so the value just
			// typed is in the grid before it is read.
			row = this.dataGridViewEx.RowCount - 1;
			this.dataGridViewEx.CurrentCell = this.dataGridViewEx[0, row];
			
			if (this.GetData_FrmGrid())
			{

				// The grid is rewritten in sorted order, so row numbers shown afterwards match
				// org_xy indexes.
				org_xy.Sorting();			//DataGridViewに手入力したデータをソートしなおす
				AfterSortOrgData();
				graph_lxy.removeGraphXY_AllData();	//グラフ用データの消去

				// graph_lxy has just been emptied, so this draw shows only the data points on
				// fresh graph paper.
				Draw_GraphPaper();
				X_TextBox.Text = "";
				Y_Label.Text = "";

				if(最小二乗法Radio.Checked == true)							//最小二乗法は計算結果で決める
				{
					GraphButton.Enabled = true;

					groupBox2.Enabled = true;	
					// Step_1 evaluates the candidate formulas against all points in org_xy, and
					// Display_em then fills the three Type/error/order rows from the result.
					// GraphButton uses whichever row F1, F2 or F3 selects.
					this.F1_radioButton.Checked = true;
					//渡された全ての式の誤差rmを計算し、最小値を求める
					cal.Step_1(org_xy.Count_OrgXY(), cal, org_xy);

					//答えを表示する
					Display_em(cal);
				}
				else										//平均化は手計算（オリジナル関数ではない）
				{
					// The averaging method produces no candidate list, so the F1 to F3 group is
					// disabled and GraphButton is left as it was.
					平均法radioButton.Checked = true;
					groupBox2.Enabled = false;
					
					// Max = 1, Ma = 1 and Pattern = 14 select the straight-line display Disp_F14
					// and the line evaluation y = aa[1] + aa[0]·x used by Cal_Button_Click.
					cal.Max = 1;
					cal.Ma = 1;
					cal.Pattern = 14;  //(手計算の関係上）オリジナル通りとは異なる
					
					// Cal_2 computes the line coefficients from org_xy, and ApproxGraph2 fills
					// graph_lxy, so the redraw that follows shows the curve.
					cal.Cal_2(org_xy);
					cal.ApproxGraph2(cal, org_xy, graph_lxy);

					Draw_GraphPaper();
					Disp_Fomular(cal);
				}

				// Set for either method, so Reset and End will store this fit.
				m_mfi = true;
			}
		}

		/// <summary>
		/// Copies the sorted points back into the grid cells. Row i exists for each point because
		/// org_xy was read from exactly RowCount - 1 data rows.
		/// </summary>
		private void AfterSortOrgData()
		{
			int rowcount;
			rowcount = org_xy.Count_OrgXY();

			for (int i = 0; i < rowcount; i++)
			{
				XYData mydata;
				mydata = org_xy.GetOrgXY_At(i);

				dataGridViewEx[0, i].Value = mydata.My_X;
				// The cells now hold doubles rather than typed strings; GetData_FrmGrid calls
				// ToString before parsing, so re-reading them still works.
				dataGridViewEx[1, i].Value = mydata.My_Y;
			}
		}

		//em0～2,ma0～2,Type0～2が表示
		private void Display_em(MFI_Calcu cal)
		{
			//Typeの値
			int First;
			// Type numbers of the three candidates returned by Get_minEm. They are 1-based, so the
			// order for a type is read with index type - 1; for example, type 3 reads
			// getEm_Ma_At(2).
			int Second;
			int Third;

			//First〜Third dataをそれぞれ代入
			First = cal.Get_minEm(cal).m_nEm0;
			Second = cal.Get_minEm(cal).m_nEm1;
			Third = cal.Get_minEm(cal).m_nEm2;

			//Type欄にType数表示
			this.Type0_Label.Text = First.ToString();

			//rmを欄に表示
			this.em0_Label.Text = cal.Get_minEm(cal).m_Em0.ToString("0.000000");	//小数点第6位まで表示

			//Ma欄に次数を表示
			this.ma0_Label.Text = cal.getEm_Ma_At(First - 1).ToString();

			//平均法だったら中止
			if (cal.Pattern > 0)
			{
				// If cal.Pattern is above zero after the search, only the first candidate row is
				// filled and F2/F3 are disabled, so GraphButton can only use m_nEm0.
				this.F2_radioButton.Enabled = false;
				this.F3_radioButton.Enabled = false;
				return;
			}

			//最小二乗法だっら続く。
			this.F2_radioButton.Enabled = true;
			this.F3_radioButton.Enabled = true;
			//以下同上
			this.Type1_Label.Text = Second.ToString();
			// Errors are formatted to six decimals, e.g. 0.0123456 is shown as 0.012346.
			this.em1_Label.Text = cal.Get_minEm(cal).m_Em1.ToString("0.000000");
			this.ma1_Label.Text = cal.getEm_Ma_At(Second - 1).ToString();
			this.Type2_Label.Text = Third.ToString();
			this.em2_Label.Text = cal.Get_minEm(cal).m_Em2.ToString("0.000000");
			this.ma2_Label.Text = cal.getEm_Ma_At(Third - 1).ToString();


		}

		
		private void IreaseDisplay_em()
		{
			// Clears the nine candidate labels (type, error, order for three rows); the formula
			// picture and coefficient labels are handled by IreaseFomular and Disp_Fomular.
			this.Type0_Label.Text = "";
			this.Type1_Label.Text = "";
			this.Type2_Label.Text = "";
			this.em0_Label.Text = "";
			this.em1_Label.Text = "";
			this.em2_Label.Text = "";
			this.ma0_Label.Text = "";
			this.ma1_Label.Text = "";
			this.ma2_Label.Text = "";
		}

		//補完チャートの画像以外を表示するラベルを消去する
		private void IreaseFomular()	//補完式に関する表示ラベルを消去
		{
			// Clears all eight coefficient labels. The formula picture in pictureBox2 is not
			// touched here.
			this.AA_Label.Text = "";
			this.BB_Label.Text = "";
			this.CC_Label.Text = "";
			this.DD_Label.Text = "";
			this.EE_Label.Text = "";
			this.FF_Label.Text = "";
			this.GG_Label.Text = "";
			this.HH_Label.Text = "";
		}

//データテーブルからXY値を取得
		public bool GetData_FrmGrid()
		{
			// Emptied before validation, so every failed return leaves org_xy empty rather than
			// holding the previous data set.
			this.org_xy.RemoveOrgXY_All();
			int dataNum;
			dataNum = this.dataGridViewEx.RowCount;
			// RowCount includes the trailing input row, so RowCount 4 to 13 means 3 to 12 data
			// pairs are accepted. For example, RowCount 3 holds only 2 pairs and is rejected.
			if (dataNum <= (2 + 1))														//データが2以下だった場合
			{
				System.Windows.Forms.MessageBox.Show("少なくとも、3組以上データを入力して下さい！", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				return false;
			}
			if (dataNum > (12 + 1))													//データが13以上だった場合
			{

				System.Windows.Forms.MessageBox.Show("入力データが多過ぎます、12組以下として下さい！", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				DialogResult = System.Windows.Forms.DialogResult.Cancel;
				return false;
			}

			// Stops one row short to skip the trailing input row.
			for (int i = 0; i < (dataNum - 1); i++)									//Column1・Column2
			{
				try
				{
					// An empty cell has a null Value, so ToString throws NullReferenceException
					// and the blank-data message appears. Text that is not a number throws
					// FormatException from Double.Parse, which uses the current culture's number
					// format.
					Double dX = Double.Parse(this.dataGridViewEx[0, i].Value.ToString());
					Double dY = Double.Parse(this.dataGridViewEx[1, i].Value.ToString());
					XYData xyData = new XYData();
					xyData.My_X = dX;
					xyData.My_Y = dY;
					// Points are added in grid order; the caller sorts them afterwards.
					org_xy.Add_OrgXY(xyData);
				}
				catch (System.NullReferenceException)
				{
					System.Windows.Forms.MessageBox.Show("空白のデータがあります、確認してください！", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
					DialogResult = System.Windows.Forms.DialogResult.Cancel;
					return false;
				}
				catch (System.FormatException)
				{
					System.Windows.Forms.MessageBox.Show("入力文字列の形式が正しくありません、確認してください！", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
					DialogResult = System.Windows.Forms.DialogResult.Cancel;
					return false;
				}

			}
			return true;
		}	

		//行ヘッダーダブルクリック時のイベント
		private void dataGridViewEx_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Deletes a data row after confirmation. Only the grid changes; org_xy keeps the old
			// points until the next interpolation re-reads the grid.
			int rowIndex;
			int lastcount;

			rowIndex = e.RowIndex;
			lastcount = this.dataGridViewEx.RowCount - 1;
			// lastcount > rowIndex excludes the trailing input row, which cannot be removed.
			if (rowIndex >= 0 && lastcount > rowIndex)
			{
				// The row number shown is 1-based to match the number painted in the row header.
				if (MessageBox.Show(String.Format("マウス指定列 [ {0} ] のデータを削除しますか？", rowIndex + 1), "データ削除",
					MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					this.dataGridViewEx.Rows.RemoveAt(rowIndex);
				}
			}
		}

		private void dataGridViewEx_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			// Handles only row header cells (column index -1) of real rows, not the column header
			// row (row index -1).
			if (e.ColumnIndex < 0 && e.RowIndex >= 0)
			{
				// The header is painted normally first, then the 1-based row number is drawn over
				// it right-aligned and inset by 2 pixels. For example, row index 0 shows 1.
				e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
				
				Rectangle indexRect = e.CellBounds;
				indexRect.Inflate(-2, -2);
				TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), e.CellStyle.Font, indexRect, e.CellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);

				// Marks the cell as painted, so the grid skips its default header drawing, which
				// would cover the number.
				e.Handled = true;
			}
		}
		#endregion

		#region 平均法・最小二乗法の補間チャート終了ボタンを押した時の処理
		/// <summary>
		/// Fits the candidate chosen with F1, F2 or F3. The chosen row gives the formula slot (0 to
		/// 2) and the type number, and cal.Ma is set to that type's order before the coefficients
		/// are computed.
		/// </summary>
		private void GraphButton_Click(object sender, EventArgs e)
		{
			EM_Data fomular;
			fomular = cal.Get_Em_Fomular();
			int formularnum = 0; 
			int emnum = 0;
			
			//ラジオボタンの状態によって補完式を変える。
			if (this.F1_radioButton.Checked == true)
			{
				formularnum = 0;
				emnum = fomular.m_nEm0;
				cal.Ma = cal.GetEm_Ma(emnum);
			}

			// The three checks are independent, but the buttons share one group, so at most one
			// applies. For example, with F2 checked and m_nEm1 = 5, formularnum is 1 and Ma
			// becomes GetEm_Ma(5).
			if (this.F2_radioButton.Checked == true)
			{
				formularnum = 1;
				emnum = fomular.m_nEm1;
				cal.Ma = cal.GetEm_Ma(emnum);
			}

			if (F3_radioButton.Checked == true)
			{
				formularnum = 2;
				emnum = fomular.m_nEm2;
				cal.Ma = cal.GetEm_Ma(emnum);
			}

			// An empty org_xy means no successful interpolation since the last reset or failed
			// read.
			if (org_xy.Count_OrgXY() != 0)
			{
				//定数aの計算
				cal.Final_Step(formularnum, cal, org_xy);
				//補完式を描く
				cal.ApproxGraph(cal, org_xy, graph_lxy);
				
				//補完式を表示
				Disp_Fomular(cal);
				
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("補間されていません！", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				DialogResult = System.Windows.Forms.DialogResult.Cancel;
				return;
			}
			// Reached only on the success path, so the plot then shows the newly filled graph_lxy.
			Draw_GraphPaper();
		}
		#endregion

		#region 
		/// <summary>
		/// Rebuilds the whole plot on a new bitmap: scale from the data range, 30-pixel margins,
		/// origin at the bottom left, then graph paper, points and curve.
		/// </summary>
		private void Draw_GraphPaper()
		{
			Graph_Func func = new Graph_Func();
			MaxMin_Data maxmin;
			maxmin = func.Set_GraphScale(this.org_xy);


			int displace;		//グラフ目盛り上下左右左右隙間
			displace = 30;

			// Picture Boxの座標を元にしたグラフの原点座標：左下
			Point org;
			// With VSIZE 640 and a 30-pixel margin, the origin is (30, 610) in picture-box pixels,
			// and the drawing area passed to GetMagnification is 580 x 580.
			org = new Point(displace, VSIZE - displace);
			
			// 表示倍率の取得
			Mag_Data mag;
			mag = func.GetMagnification(new Size(HSIZE - 2 * displace, VSIZE - 2 * displace), maxmin);

			// ビットマップの作成
			Bitmap bmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
			// The old image is disposed before being replaced, so repeated redraws do not keep
			// earlier bitmaps alive.
			if (pictureBox1.Image != null) pictureBox1.Image.Dispose();
			pictureBox1.Image = bmp;

			// 作成したビットマップからグラフィックを取得
			Graphics g = Graphics.FromImage(pictureBox1.Image);

			// グラフ用紙の座標変換
			var pt = func.TransferPoint(maxmin, mag);
			
			// グラフ開始座標
			g.TranslateTransform(-pt.X, pt.Y);

			// グラフ用紙の描画
			func.GraphPaper(g, org, maxmin, mag);

			// 補間曲線と元データの描画
			func.DrawAppGraph(g, org, mag, maxmin, org_xy, graph_lxy);

			// Only the Graphics is disposed; the bitmap stays in use as pictureBox1.Image.
			g.Dispose();
			
		}

		//初期化
		private void Graph_Clear()
		{
			// Replaces the plot with an empty bitmap, which lets the picture box's background
			// colour show; the Graphics object is created and disposed without drawing anything.
			Bitmap bmp = new Bitmap(this.pictureBox1.Width, this.pictureBox1.Height);
			if (this.pictureBox1.Image != null) this.pictureBox1.Image.Dispose();
			this.pictureBox1.Image = bmp;
			Graphics graph = Graphics.FromImage(this.pictureBox1.Image);

			graph.Dispose();
		}
		#endregion

		#region　手動でType選択した時の処理
		/// <summary>
		/// Manual type selection. The combo index equals the type number (items 1 to 13 are Type 1
		/// to Type 13), and index 0 only clears the display.
		/// </summary>
		private void F_comboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			IreaseFomular();
			// GraphButton and the F1 to F3 group are switched off, so a candidate choice cannot
			// override the manual one. Only MFI_Button_Click turns them back on.
			GraphButton.Enabled = false;
			groupBox2.Enabled = false;
			Y_Label.Text = "";
			int F_SelectedIndex; 
			F_SelectedIndex = F_comboBox.SelectedIndex;

			//「手動式選定」の場合何も実行しない			
			if(F_SelectedIndex == 0)
			{
				return;
			}

			// Needs a successful interpolation. Final_StepB computes the coefficients for the
			// selected type, ApproxGraph refills graph_lxy, and the plot is redrawn after this
			// block.
			if (org_xy.Count_OrgXY() > 0)
			{
				//定数aの計算
				cal.Final_StepB(F_SelectedIndex, cal, org_xy);
				//補完式を描く
				cal.ApproxGraph(cal, org_xy, graph_lxy);

				//補完式を表示
				Disp_Fomular(cal);
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("補間されていません！", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				DialogResult = System.Windows.Forms.DialogResult.Cancel;
				return ;
			}
			Draw_GraphPaper();

		}
		#endregion

		#region 補完式の表示
		/// <summary>
		/// Draws the formula picture chosen by cal.Pattern and cal.Ma, and fills the coefficient
		/// labels through the Disp_F helpers.
		/// </summary>
		private void Disp_Fomular(MFI_Calcu cal)
		{

			//各Typeの計算結果の表示
			IreaseFomular();
			// The picture is drawn straight onto the control surface rather than assigned to
			// Image, so a repaint of pictureBox2 shows its Image property again.
			Graphics g2 = this.pictureBox2.CreateGraphics();

			Bitmap bmp = new Bitmap(this.pictureBox2.Width, this.pictureBox2.Height);
			int max_Fa;

			//Maxが-1の場合はF_Nを表示
			if (cal.Max == -1)
			{
				// Max = -1 forces the F_N picture, whatever Pattern holds.
				max_Fa = 15;
			}
			else
			{
				max_Fa = cal.Pattern;
			}

			// Patterns 1 to 14 each go to their own helper. For example, Pattern 9 with Ma 3 goes
			// to Disp_F9 case 3, which shows picture F9_3 and labels a to d from aa[3] down to
			// aa[0]. A value outside 0 to 15 leaves the blank bitmap from above.
			switch (max_Fa)
			{
				case 0:
					bmp = MFI_CS2.Properties.Resources.bitmap2;
					break;

				case 1:
					bmp = Disp_F1(cal);
					break;

				case 2:
					bmp = Disp_F2(cal);
					break;

				case 3:
					bmp = Disp_F3(cal);
					break;

				case 4:
					bmp = Disp_F4(cal);
					break;

				case 5:
					bmp = Disp_F5(cal);
					break;

				case 6:
					bmp = Disp_F6(cal);
					break;

				case 7:
					bmp = Disp_F7(cal);
					break;

				case 8:
					bmp = Disp_F8(cal);
					break;

				case 9:
					bmp = Disp_F9(cal);
					break;

				case 10:
					bmp = Disp_F10(cal);
					break;

				case 11:
					bmp = Disp_F11(cal);
					break;

				case 12:
					bmp = Disp_F12(cal);
					break;

				case 13:
					bmp = Disp_F13(cal);
					break;

				case 14:
					bmp = Disp_F14(cal);
					break;
				case 15:
					bmp = MFI_CS2.Properties.Resources.F_N;
					break;
			}

			g2.DrawImage(bmp, 0, 0);
			// Whichever bitmap was drawn is disposed together with the Graphics right after
			// drawing.
			bmp.Dispose();
			g2.Dispose();
		}

		/// <summary>
		/// Averaging line: a is aa[0] and b is aa[1], in the opposite order to the polynomial
		/// displays. This matches Cal_Button_Click, where y = b + a·x; e.g. aa[0] = 2, aa[1] = 1, x
		/// = 3 gives y = 7.
		/// </summary>
		private Bitmap Disp_F14(MFI_Calcu cal)
		{
			AA_Label.Text = "a = " + cal.getAa_At(0).ToString("0.000000");
			BB_Label.Text = "b = " + cal.getAa_At(1).ToString("0.000000");
			return MFI_CS2.Properties.Resources.F_0;
		}
		

		//補間式の描く処理
		//Fa1の場合
		private Bitmap Disp_F1(MFI_Calcu cal)
		{
			// For polynomial-type displays, the highest coefficient aa[Ma] is labelled a, down to
			// aa[0] as the last letter; Ma 3 gives a = aa[3], b = aa[2], c = aa[1], d = aa[0]. An
			// order outside 1 to 5 returns a blank bitmap with no labels set.
			Bitmap bmp = new Bitmap(this.pictureBox2.Width, this.pictureBox2.Height);
			
			switch (cal.Ma)
			{
				case 1:
					AA_Label.Text = "a = " + cal.getAa_At(1).ToString("0.000000");
					BB_Label.Text = "b = " + cal.getAa_At(0).ToString("0.000000");
					bmp = MFI_CS2.Properties.Resources.F1_1;
					break;

				case 2:
					AA_Label.Text = "a = " + cal.getAa_At(2).ToString("0.000000");
					BB_Label.Text = "b = " + cal.getAa_At(1).ToString("0.000000");
					CC_Label.Text = "c = " + cal.getAa_At(0).ToString("0.000000");
					bmp = MFI_CS2.Properties.Resources.F1_2;
					break;

				case 3:
					AA_Label.Text = "a = " + cal.getAa_At(3).ToString("0.000000");
					BB_Label.Text = "b = " + cal.getAa_At(2).ToString("0.000000");
					CC_Label.Text = "c = " + cal.getAa_At(1).ToString("0.000000");
					DD_Label.Text = "d = " + cal.getAa_At(0).ToString("0.000000");
					bmp = MFI_CS2.Properties.Resources.F1_3;
					break;

				case 4:
					AA_Label.Text = "a = " + cal.getAa_At(4).ToString("0.000000");
					BB_Label.Text = "b = " + cal.getAa_At(3).ToString("0.000000");
					CC_Label.Text = "c = " + cal.getAa_At(2).ToString("0.000000");
					DD_Label.Text = "d = " + cal.getAa_At(1).ToString("0.000000");
					EE_Label.Text = "e = " + cal.getAa_At(0).ToString("0.000000");
					bmp = MFI_CS2.Properties.Resources.F1_4;
					break;

				case 5:
					AA_Label.Text = "a = " + cal.getAa_At(5).ToString("0.000000");
					BB_Label.Text = "b = " + cal.getAa_At(4).ToString("0.000000");
					CC_Label.Text = "c = " + cal.getAa_At(3).ToString("0.000000");
					DD_Label.Text = "d = " + cal.getAa_At(2).ToString("0.000000");
					EE_Label.Text = "e = " + cal.getAa_At(1).ToString("0.000000");
					FF_Label.Text = "f = " + cal.getAa_At(0).ToString("0.000000");
					bmp = MFI_CS2.Properties.Resources.F1_5;
					break;
			}

			return bmp;

		}

		//Fa2の場合
		private Bitmap Disp_F2(MFI_Calcu cal)
		{
			Bitmap bmp = new Bitmap(this.pictureBox2.Width, this.pictureBox2.Height);
			
			switch (cal.Ma)
			{
				case 1:
					AA_Label.Text = "a = " + cal.getAa_At(1).ToString("0.000000");
					BB_Label.Text = "b = " + cal.getAa_At(0).ToString("0.000000");
					bmp = MFI_CS2.Properties.Resources.F2_1;
					break;

				case 2:
					AA_Label.Text = "a = " + cal.getAa_At(2).ToString("0.000000");
					BB_Label.Text = "b = " + cal.getAa_At(1).ToString("0.000000");
					CC_Label.Text = "c = " + cal.getAa_At(0).ToString("0.000000");
					bmp = MFI_CS2.Properties.Resources.F2_2;
					break;

				case 3:
					AA_Label.Text = "a = " + cal.getAa_At(3).ToString("0.000000");
					BB_Label.Text = "b = " + cal.getAa_At(2).ToString("0.000000");
					CC_Label.Text = "c = " + cal.getAa_At(1).ToString("0.000000");
					DD_Label.Text = "d = " + cal.getAa_At(0).ToString("0.000000");
					bmp = MFI_CS2.Properties.Resources.F2_3;
					break;

				case 4:
					AA_Label.Text = "a = " + cal.getAa_At(4).ToString("0.000000");
					BB_Label.Text = "b = " + cal.getAa_At(3).ToString("0.000000");
					CC_Label.Text = "c = " + cal.getAa_At(2).ToString("0.000000");
					DD_Label.Text = "d = " + cal.getAa_At(1).ToString("0.000000");
					EE_Label.Text = "e = " + cal.getAa_At(0).ToString("0.000000");
					bmp = MFI_CS2.Properties.Resources.F2_4;
					break;

				case 5:
					AA_Label.Text = "a = " + cal.getAa_At(5).ToString("0.000000");
					BB_Label.Text = "b = " + cal.getAa_At(4).ToString("0.000000");
					CC_Label.Text = "c = " + cal.getAa_At(3).ToString("0.000000");
					DD_Label.Text = "d = " + cal.getAa_At(2).ToString("0.000000");
					EE_Label.Text = "e = " + cal.getAa_At(1).ToString("0.000000");
					FF_Label.Text = "f = " + cal.getAa_At(0).ToString("0.000000");
					bmp = MFI_CS2.Properties.Resources.F2_5;
					break;
			}

			return bmp;

		}

		//Fa3の場合
		private Bitmap Disp_F3(MFI_Calcu cal)
		{
			// Types 3 to 6 and 11 have pictures only for orders 1 and 2; any other Ma gives a
			// blank picture.
			Bitmap bmp = new Bitmap(this.pictureBox2.Width, this.pictureBox2.Height);
			
			switch (cal.Ma)
			{
				case 1:
					AA_Label.Text = "a = " + cal.getAa_At(1).ToString("0.000000");
					BB_Label.Text = "b = " + cal.getAa_At(0).ToString("0.000000");
					bmp = MFI_CS2.Properties.Resources.F3_1;
					break;

				case 2:
					AA_Label.Text = "a = " + cal.getAa_At(2).ToString("0.000000");
					BB_Label.Text = "b = " + cal.getAa_At(1).ToString("0.000000");
					CC_Label.Text = "c = " + cal.getAa_At(0).ToString("0.000000");
					bmp = MFI_CS2.Properties.Resources.F3_2;
					break;
			}

			return bmp;

		}

		//Fa4の場合
		private Bitmap Disp_F4(MFI_Calcu cal)
		{
			Bitmap bmp = new Bitmap(this.pictureBox2.Width, this.pictureBox2.Height);
			
			switch (cal.Ma)
			{
				case 1:
					AA_Label.Text = "a = " + cal.getAa_At(1).ToString("0.000000");
					BB_Label.Text = "b = " + cal.getAa_At(0).ToString("0.000000");
					bmp = MFI_CS2.Properties.Resources.F4_1;
					break;

				case 2:
					AA_Label.Text = "a = " + cal.getAa_At(2).ToString("0.000000");
					BB_Label.Text = "b = " + cal.getAa_At(1).ToString("0.000000");
					CC_Label.Text = "c = " + cal.getAa_At(0).ToString("0.000000");
					bmp = MFI_CS2.Properties.Resources.F4_2;
					break;
			}

			return bmp;

		}

		//Fa5の場合
		private Bitmap Disp_F5(MFI_Calcu cal)
		{

			Bitmap bmp = new Bitmap(this.pictureBox2.Width, this.pictureBox2.Height);
			
			switch (cal.Ma)
			{
				case 1:
					AA_Label.Text = "a = " + cal.getAa_At(1).ToString("0.000000");
					BB_Label.Text = "b = " + cal.getAa_At(0).ToString("0.000000");
					bmp = MFI_CS2.Properties.Resources.F5_1;
					break;

				case 2:
					AA_Label.Text = "a = " + cal.getAa_At(2).ToString("0.000000");
					BB_Label.Text = "b = " + cal.getAa_At(1).ToString("0.000000");
					CC_Label.Text = "c = " + cal.getAa_At(0).ToString("0.000000");
					bmp = MFI_CS2.Properties.Resources.F5_2;
					break;
			}

			return bmp;

		}

		//Fa6の場合
		private Bitmap Disp_F6(MFI_Calcu cal)
		{

			Bitmap bmp = new Bitmap(this.pictureBox2.Width, this.pictureBox2.Height);
			
			switch (cal.Ma)
			{
				case 1:
					AA_Label.Text = "a = " + cal.getAa_At(1).ToString("0.000000");
					BB_Label.Text = "b = " + cal.getAa_At(0).ToString("0.000000");
					bmp = MFI_CS2.Properties.Resources.F6_1;
					break;

				case 2:
					AA_Label.Text = "a = " + cal.getAa_At(2).ToString("0.000000");
					BB_Label.Text = "b = " + cal.getAa_At(1).ToString("0.000000");
					CC_Label.Text = "c = " + cal.getAa_At(0).ToString("0.000000");
					bmp = MFI_CS2.Properties.Resources.F6_2;
					break;
			}

			return bmp;

		}

		//Fa7の場合
		private Bitmap Disp_F7(MFI_Calcu cal)
		{

			// Types 7 and 12 show two coefficients plus the Xcc and Ycc values held in cal.
			AA_Label.Text = "a = " + cal.getAa_At(1).ToString("0.000000");
			BB_Label.Text = "b = " + cal.getAa_At(0).ToString("0.000000");
			CC_Label.Text = "XC = " + cal.Xcc.ToString("0.000000");
			DD_Label.Text = "YC = " + cal.Ycc.ToString("0.000000");
			
			return MFI_CS2.Properties.Resources.F7_1;
		}

		//Fa8の場合
		private Bitmap Disp_F8(MFI_Calcu cal)
		{

			// Types 8 and 13 show two coefficients plus Cn.
			AA_Label.Text = "a = " + cal.getAa_At(1).ToString("0.000000");
			BB_Label.Text = "b = " + cal.getAa_At(0).ToString("0.000000");
			CC_Label.Text = "CN = " + cal.Cn.ToString("0.000000");
			
			return MFI_CS2.Properties.Resources.F8_1;
		}

		//Fa9の場合
		private Bitmap Disp_F9(MFI_Calcu cal)
		{

			Bitmap bmp = new Bitmap(this.pictureBox2.Width, this.pictureBox2.Height);
			
			switch (cal.Ma)
			{
				case 1:
					AA_Label.Text = "a = " + cal.getAa_At(1).ToString("0.000000");
					BB_Label.Text = "b = " + cal.getAa_At(0).ToString("0.000000");
					bmp = MFI_CS2.Properties.Resources.F9_1;
					break;

				case 2:
					AA_Label.Text = "a = " + cal.getAa_At(2).ToString("0.000000");
					BB_Label.Text = "b = " + cal.getAa_At(1).ToString("0.000000");
					CC_Label.Text = "c = " + cal.getAa_At(0).ToString("0.000000");
					bmp = MFI_CS2.Properties.Resources.F9_2;
					break;

				case 3:
					AA_Label.Text = "a = " + cal.getAa_At(3).ToString("0.000000");
					BB_Label.Text = "b = " + cal.getAa_At(2).ToString("0.000000");
					CC_Label.Text = "c = " + cal.getAa_At(1).ToString("0.000000");
					DD_Label.Text = "d = " + cal.getAa_At(0).ToString("0.000000");
					bmp = MFI_CS2.Properties.Resources.F9_3;
					break;

				case 4:
					AA_Label.Text = "a = " + cal.getAa_At(4).ToString("0.000000");
					BB_Label.Text = "b = " + cal.getAa_At(3).ToString("0.000000");
					CC_Label.Text = "c = " + cal.getAa_At(2).ToString("0.000000");
					DD_Label.Text = "d = " + cal.getAa_At(1).ToString("0.000000");
					EE_Label.Text = "e = " + cal.getAa_At(0).ToString("0.000000");
					bmp = MFI_CS2.Properties.Resources.F9_4;
					break;

				case 5:
					AA_Label.Text = "a = " + cal.getAa_At(5).ToString("0.000000");
					BB_Label.Text = "b = " + cal.getAa_At(4).ToString("0.000000");
					CC_Label.Text = "c = " + cal.getAa_At(3).ToString("0.000000");
					DD_Label.Text = "d = " + cal.getAa_At(2).ToString("0.000000");
					EE_Label.Text = "e = " + cal.getAa_At(1).ToString("0.000000");
					FF_Label.Text = "f = " + cal.getAa_At(0).ToString("0.000000");
					bmp = MFI_CS2.Properties.Resources.F9_5;
					break;
			}

			return bmp;
		}
		
		//Fa10の場合
		private Bitmap Disp_F10(MFI_Calcu cal)
		{

			Bitmap bmp = new Bitmap(this.pictureBox2.Width, this.pictureBox2.Height);
			
			switch (cal.Ma)
			{
				case 1:
					AA_Label.Text = "a = " + cal.getAa_At(1).ToString("0.000000");
					BB_Label.Text = "b = " + cal.getAa_At(0).ToString("0.000000");
					bmp = MFI_CS2.Properties.Resources.F10_1;
					break;

				case 2:
					AA_Label.Text = "a = " + cal.getAa_At(2).ToString("0.000000");
					BB_Label.Text = "b = " + cal.getAa_At(1).ToString("0.000000");
					CC_Label.Text = "c = " + cal.getAa_At(0).ToString("0.000000");
					bmp = MFI_CS2.Properties.Resources.F10_2;
					break;

				case 3:
					AA_Label.Text = "a = " + cal.getAa_At(3).ToString("0.000000");
					BB_Label.Text = "b = " + cal.getAa_At(2).ToString("0.000000");
					CC_Label.Text = "c = " + cal.getAa_At(1).ToString("0.000000");
					DD_Label.Text = "d = " + cal.getAa_At(0).ToString("0.000000");
					bmp = MFI_CS2.Properties.Resources.F10_3;
					break;

				case 4:
					AA_Label.Text = "a = " + cal.getAa_At(4).ToString("0.000000");
					BB_Label.Text = "b = " + cal.getAa_At(3).ToString("0.000000");
					CC_Label.Text = "c = " + cal.getAa_At(2).ToString("0.000000");
					DD_Label.Text = "d = " + cal.getAa_At(1).ToString("0.000000");
					EE_Label.Text = "e = " + cal.getAa_At(0).ToString("0.000000");
					bmp = MFI_CS2.Properties.Resources.F10_4;
					break;

				case 5:
					AA_Label.Text = "a = " + cal.getAa_At(5).ToString("0.000000");
					BB_Label.Text = "b = " + cal.getAa_At(4).ToString("0.000000");
					CC_Label.Text = "c = " + cal.getAa_At(3).ToString("0.000000");
					DD_Label.Text = "d = " + cal.getAa_At(2).ToString("0.000000");
					EE_Label.Text = "e = " + cal.getAa_At(1).ToString("0.000000");
					FF_Label.Text = "f = " + cal.getAa_At(0).ToString("0.000000");
					bmp = MFI_CS2.Properties.Resources.F10_5;
					break;
			}

			return bmp;

		}

		//Fa11の場合
		private Bitmap Disp_F11(MFI_Calcu cal)
		{

			Bitmap bmp = new Bitmap(this.pictureBox2.Width, this.pictureBox2.Height);
			
			switch (cal.Ma)
			{
				case 1:
					AA_Label.Text = "a = " + cal.getAa_At(1).ToString("0.000000");
					BB_Label.Text = "b = " + cal.getAa_At(0).ToString("0.000000");
					bmp = MFI_CS2.Properties.Resources.F11_1;
					break;

				case 2:
					AA_Label.Text = "a = " + cal.getAa_At(2).ToString("0.000000");
					BB_Label.Text = "b = " + cal.getAa_At(1).ToString("0.000000");
					CC_Label.Text = "c = " + cal.getAa_At(0).ToString("0.000000");
					bmp = MFI_CS2.Properties.Resources.F11_2;
					break;
			}

			return bmp;

		}

		//Fa12の場合
		private Bitmap Disp_F12(MFI_Calcu cal)
		{

			AA_Label.Text = "a = " + cal.getAa_At(1).ToString("0.000000");
			BB_Label.Text = "b = " + cal.getAa_At(0).ToString("0.000000");
			CC_Label.Text = "XC = " + cal.Xcc.ToString("0.000000");
			DD_Label.Text = "YC = " + cal.Ycc.ToString("0.000000");
			
			return MFI_CS2.Properties.Resources.F12_1;
		}

		//Fa13の場合
		private Bitmap Disp_F13(MFI_Calcu cal)
		{

			AA_Label.Text = "a = " + cal.getAa_At(1).ToString("0.000000");
			BB_Label.Text = "b = " + cal.getAa_At(0).ToString("0.000000");
			CC_Label.Text = "CN = " + cal.Cn.ToString("0.000000");
			
			return MFI_CS2.Properties.Resources.F13_1;
		}
		#endregion

		#region 計算ボタンを押した時の処理
		/// <summary>
		/// Evaluates the current fit at the X typed by the user. Count_Aa of zero means there are
		/// no coefficients yet.
		/// </summary>
		private void Cal_Button_Click(object sender, EventArgs e)
		{
			double y;
			y = 0;

			if (cal.Count_Aa() > 0)
			{
				try
				{
					if (平均法radioButton.Checked == true)
					{
						// Averaging line: y = aa[1] + aa[0]·x, the same order as the Disp_F14
						// labels.
						y = cal.getAa_At(1) + cal.getAa_At(0) * System.Double.Parse(this.X_TextBox.Text);	//double型に変換
					}

					if (最小二乗法Radio.Checked == true)
					{
						int formularNo;
						int maNo;

						formularNo = cal.Pattern;
						maNo = cal.Ma;

						// Pattern 14 (the averaging line) is evaluated through get_y as formula 1
						// of order 1.
						if (formularNo == 14)
						{
							formularNo = 1;
							maNo = 1;
						}
						y = cal.get_y(formularNo, maNo, System.Double.Parse(this.X_TextBox.Text), cal);
					}

					// Shown with four decimals, e.g. 7 is shown as 7.0000. Any exception above,
					// including an unparsable X, ends in the catch-all message instead.
					Y_Label.Text = y.ToString("0.0000");

				}
				catch
				{
					System.Windows.Forms.MessageBox.Show("X の値を入力してください！", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
					DialogResult = System.Windows.Forms.DialogResult.Cancel;
				}
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("補間されていません！", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				DialogResult = System.Windows.Forms.DialogResult.Cancel;
				return;
			}

		}
		#endregion

		#region リセットボタンを押した時の処理
		/// <summary>
		/// Stores the current fit first, then clears the grid, data, curve, plot and all result
		/// displays.
		/// </summary>
		private void ResetButton_Click(object sender, EventArgs e)
		{
			if (m_mfi)
			{
				// Must run before the grid and org_xy are cleared, because the record clones
				// org_xy and takes its name from LocationTextBox.
				SetMfiRecord();
			}
			m_mfi = false;

			//初期化
			this.dataGridViewEx.Rows.Clear();
			org_xy.RemoveOrgXY_All();
			// Changing the index raises F_comboBox_SelectedIndexChanged, which disables
			// GraphButton and the F1 to F3 group; if it is already 0, nothing is raised.
			this.F_comboBox.SelectedIndex = 0;

			//補間線を消去
			cal.Pattern = 0;
			Disp_Fomular(cal);

			//グラフに描かれた点線を消す
			graph_lxy.removeGraphXY_AllData();
			Graph_Clear();

			//誤差・次数表示と補間式表示の初期化
			IreaseDisplay_em();         //em0_Label,em1_Label,em2_Label,Ma0_Label,Ma1_Label,Ma2_Label消去
			IreaseFomular();

			//X_Textboxを空欄に
			X_TextBox.Text = "";

			//Y_Labelを空欄に
			Y_Label.Text = "";
		}
		#endregion

		#region 終了ボタンを押した時の処理
		//データ保存
		private void EndButton_Click(object sender, EventArgs e)
		{
			// Stores any unsaved fit, then offers to write all records. If the save dialog is
			// cancelled the form stays open; m_mfi is already false, so pressing End again does
			// not store the fit twice.
			if (m_mfi)
			{
				SetMfiRecord();
			}
			m_mfi = false;
			if (final.CountList() > 0)
			{
				if (MessageBox.Show("補間データをファイルに落としますか？",
				"データ保存", System.Windows.Forms.MessageBoxButtons.YesNo) == 
				System.Windows.Forms.DialogResult.Yes)
				{
					this.saveFileDialog1.FileName = "MfiData.txt";

					if (this.saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						// Writes every record collected in final to the chosen file before the
						// form closes.
						FileIO.dataTextFileOut(this.saveFileDialog1.FileName, final);
						//フォームを閉じて終了する
						this.Close();
					}
				}
				else
				{
					//フォームを閉じて終了する	
					this.Close();
				}
			}
			else
			{
				// With no stored records the form stays open and nothing is written.
				MessageBox.Show("補間が完了していません");
			}
		}

		// 補間データの格納
		private void SetMfiRecord()
		{
			// 補間レコードの作成
			var	mfi = new MFI_Result();
			// The record captures the current state of cal and the location name. Org_Data gets a
			// clone of org_xy instead of the shared list, which the next reset empties.
			mfi.LocationName = this.LocationTextBox.Text;
			mfi.Ma = cal.Ma;
			mfi.Pattern = cal.Pattern;
			mfi.Xcc = cal.Xcc;
			mfi.Ycc = cal.Ycc;
			mfi.Cn = cal.Cn;
			mfi.Org_Data = this.org_xy.Clone();
			mfi.Copy_aa(cal);
		
			// 補間データの格納
			this.final.AddList(mfi);
			// Cleared so the next record does not reuse this location name.
			this.LocationTextBox.Text = "";
		}
		#endregion

		/// <summary>
		/// Clearing the old Y and selecting the X text lets a new value be typed over it directly.
		/// </summary>
		private void X_TextBox_MouseClick(object sender, MouseEventArgs e)
		{
			this.Y_Label.Text = "";
			this.X_TextBox.SelectAll();
		}
		#endregion

		/// <summary>
		/// The title-bar help button opens VersionForm modally; the event is not cancelled.
		/// </summary>
		private void Mfi_cs2_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			var	frm = new VersionForm();
			frm.ShowDialog();
		}
	}
}
