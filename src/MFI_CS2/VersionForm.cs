/*
 * Shows a fixed dialog with this assembly's name and version; the OK button, also bound to Enter,
 * closes it with DialogResult.OK.
 */
namespace MFI_CS2
{
	using System.Reflection;
	/// <summary>
	/// バージョン情報ダイアログです。
	/// </summary>
	public class VersionForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label NameLabel;
		private System.Windows.Forms.Label VersionLabel;
		private System.Windows.Forms.Button OK_Button;

		public VersionForm()
		{
			InitializeComponent();

			// Runs after InitializeComponent, which creates the labels filled here.
			AssemblyName name = typeof(VersionForm).Assembly.GetName();
			this.NameLabel.Text = name.Name;
			this.VersionLabel.Text = "Version " + name.Version;
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.NameLabel = new System.Windows.Forms.Label();
			this.VersionLabel = new System.Windows.Forms.Label();
			this.OK_Button = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// NameLabel
			// 
			this.NameLabel.AutoSize = true;
			this.NameLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.NameLabel.Location = new System.Drawing.Point(20, 20);
			this.NameLabel.Name = "NameLabel";
			this.NameLabel.TabIndex = 0;
			// 
			// VersionLabel
			// 
			this.VersionLabel.AutoSize = true;
			this.VersionLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.VersionLabel.Location = new System.Drawing.Point(20, 45);
			this.VersionLabel.Name = "VersionLabel";
			this.VersionLabel.TabIndex = 1;
			// 
			// OK_Button
			// 
			this.OK_Button.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OK_Button.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.OK_Button.Location = new System.Drawing.Point(160, 75);
			this.OK_Button.Name = "OK_Button";
			this.OK_Button.Size = new System.Drawing.Size(75, 25);
			this.OK_Button.TabIndex = 2;
			this.OK_Button.Text = "OK";
			this.OK_Button.UseVisualStyleBackColor = true;
			// 
			// VersionForm
			// 
			this.AcceptButton = this.OK_Button;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(250, 112);
			this.Controls.Add(this.NameLabel);
			this.Controls.Add(this.VersionLabel);
			this.Controls.Add(this.OK_Button);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "VersionForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "バージョン情報";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
