/*
 * Shows a small fixed-size About dialog, centred on screen. On Load it fills a label with the
 * version and a read-only text box with the machine code, both taken from frm_Main. Its one button
 * closes it, and the FormClosed handler then disposes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Tool
{
	/// <summary>
	/// 关于软件: the version and the machine code that a registration is made for.
	/// </summary>
	public class zhuce_tishi : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lab_Version;
		private System.Windows.Forms.Label lab_Machine;
		private System.Windows.Forms.TextBox txt_Machine;
		private System.Windows.Forms.Button btn_Close;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public zhuce_tishi()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		//显示版本号及机器码
		private void zhuce_tishi_Load(object sender, System.EventArgs e)
		{
			// The label is the fixed prefix plus banben_hao, so "5.0.1" gives "当前版本：V5.0.1".
			this.lab_Version.Text = "当前版本：V" + frm_Main.banben_hao;
			this.txt_Machine.Text = frm_Main.getMNum();
		}

		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void zhuce_tishi_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Close only hides a form shown with ShowDialog, so disposing here frees the form and
			// its controls however it was shown.
			this.Dispose();
		}

		#region Windows Form Designer generated code
		protected override void Dispose(bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lab_Version = new System.Windows.Forms.Label();
			this.lab_Machine = new System.Windows.Forms.Label();
			this.txt_Machine = new System.Windows.Forms.TextBox();
			this.btn_Close = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lab_Version
			// 
			this.lab_Version.AutoSize = true;
			this.lab_Version.Location = new System.Drawing.Point(17, 15);
			this.lab_Version.Name = "lab_Version";
			this.lab_Version.Size = new System.Drawing.Size(89, 12);
			this.lab_Version.TabIndex = 0;
			// 
			// lab_Machine
			// 
			this.lab_Machine.AutoSize = true;
			this.lab_Machine.Location = new System.Drawing.Point(17, 45);
			this.lab_Machine.Name = "lab_Machine";
			this.lab_Machine.Size = new System.Drawing.Size(53, 12);
			this.lab_Machine.TabIndex = 1;
			this.lab_Machine.Text = "机器码：";
			// 
			// txt_Machine
			// 
			this.txt_Machine.Location = new System.Drawing.Point(76, 41);
			this.txt_Machine.Name = "txt_Machine";
			this.txt_Machine.ReadOnly = true;
			this.txt_Machine.Size = new System.Drawing.Size(200, 21);
			this.txt_Machine.TabIndex = 2;
			// 
			// btn_Close
			// 
			this.btn_Close.Location = new System.Drawing.Point(220, 75);
			this.btn_Close.Name = "btn_Close";
			this.btn_Close.Size = new System.Drawing.Size(56, 23);
			this.btn_Close.TabIndex = 3;
			this.btn_Close.Text = "确定";
			this.btn_Close.UseVisualStyleBackColor = true;
			this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
			// 
			// zhuce_tishi
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(294, 110);
			this.Controls.Add(this.lab_Version);
			this.Controls.Add(this.lab_Machine);
			this.Controls.Add(this.txt_Machine);
			this.Controls.Add(this.btn_Close);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "zhuce_tishi";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "关于软件";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.zhuce_tishi_FormClosed);
			this.Load += new System.EventHandler(this.zhuce_tishi_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
