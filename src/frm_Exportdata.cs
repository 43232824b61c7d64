/*
 * Copies xmlDoc.xml from the working directory to a file the user picks. Browse fills the path box
 * from a save dialog. Export loads the whole document and saves it at that path, so the copy keeps
 * the Web root and url/keyword layout. Any load or save error is shown in a message and the form
 * stays open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Tool
{
	/// <summary>
	/// 导出数据: writes every site with its keywords from xmlDoc.xml to a file, in xmlDoc.xml's shape.
	/// </summary>
	public class frm_Exportdata : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lab_Path;
		private System.Windows.Forms.TextBox txt_Path;
		private System.Windows.Forms.Button btn_Browse;
		private System.Windows.Forms.Button btn_Export;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frm_Exportdata()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		//选择文件
		private void btn_Browse_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "XML文件|*.xml|所有文件|*.*";
			if(saveFileDialog.ShowDialog() == DialogResult.OK)
				this.txt_Path.Text = saveFileDialog.FileName;
		}

		//导出：xmlDoc.xml的全部网址及关键字
		private void btn_Export_Click(object sender, System.EventArgs e)
		{
			// A path typed by hand is accepted as well; only an empty box stops here.
			if(this.txt_Path.Text=="")
			{
				MessageBox.Show("请选择导出文件！");
				return;
			}
			try
			{
				XmlDocument xmlDoc=new XmlDocument();
				// The file is parsed and written out again by XmlDocument, so a malformed
				// xmlDoc.xml fails here before anything is written.
				xmlDoc.Load("xmlDoc.xml");
				xmlDoc.Save(this.txt_Path.Text);
			}
			catch(Exception ccc)
			{
				MessageBox.Show(ccc.Message+"错误提示");
				return;
			}
			MessageBox.Show("导出成功！");
			// The form closes only after a successful save.
			this.Close();
		}

		private void frm_Exportdata_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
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
			this.lab_Path = new System.Windows.Forms.Label();
			this.txt_Path = new System.Windows.Forms.TextBox();
			this.btn_Browse = new System.Windows.Forms.Button();
			this.btn_Export = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lab_Path
			// 
			this.lab_Path.AutoSize = true;
			this.lab_Path.Location = new System.Drawing.Point(17, 11);
			this.lab_Path.Name = "lab_Path";
			this.lab_Path.Size = new System.Drawing.Size(53, 12);
			this.lab_Path.TabIndex = 0;
			this.lab_Path.Text = "导出文件";
			// 
			// txt_Path
			// 
			this.txt_Path.Location = new System.Drawing.Point(19, 36);
			this.txt_Path.Name = "txt_Path";
			this.txt_Path.Size = new System.Drawing.Size(240, 21);
			this.txt_Path.TabIndex = 1;
			// 
			// btn_Browse
			// 
			this.btn_Browse.Location = new System.Drawing.Point(265, 35);
			this.btn_Browse.Name = "btn_Browse";
			this.btn_Browse.Size = new System.Drawing.Size(56, 23);
			this.btn_Browse.TabIndex = 2;
			this.btn_Browse.Text = "浏览";
			this.btn_Browse.UseVisualStyleBackColor = true;
			this.btn_Browse.Click += new System.EventHandler(this.btn_Browse_Click);
			// 
			// btn_Export
			// 
			this.btn_Export.Location = new System.Drawing.Point(327, 35);
			this.btn_Export.Name = "btn_Export";
			this.btn_Export.Size = new System.Drawing.Size(56, 23);
			this.btn_Export.TabIndex = 3;
			this.btn_Export.Text = "导出";
			this.btn_Export.UseVisualStyleBackColor = true;
			this.btn_Export.Click += new System.EventHandler(this.btn_Export_Click);
			// 
			// frm_Exportdata
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(398, 72);
			this.Controls.Add(this.lab_Path);
			this.Controls.Add(this.txt_Path);
			this.Controls.Add(this.btn_Browse);
			this.Controls.Add(this.btn_Export);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm_Exportdata";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "导出数据";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm_Exportdata_FormClosed);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
