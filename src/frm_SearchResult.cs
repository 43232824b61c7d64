/*
 * Displays one query result as a row and saves it. The constructor splits the incoming string on
 * semicolons into the row, adds one column per header entry, and adds one list item built from the
 * parts. Save writes the header and that same row as two tab-separated lines in UTF-8 to the
 * chosen file, then closes the form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Tool
{
	/// <summary>
	/// 导出查询结果 of a single query: shows web;keyword;百度;Google;Yahoo;soso;bing;搜狗;有道 as one
	/// row and saves header and row, tab-separated, to a file.
	/// </summary>
	public class frm_SearchResult : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.Label lab_Path;
		private System.Windows.Forms.TextBox txt_Path;
		private System.Windows.Forms.Button btn_Browse;
		private System.Windows.Forms.Button btn_Save;
		/// <summary>
		/// These are the nine columns, in the order the incoming fields are expected: site,
		/// keyword, then seven engine columns.
		/// </summary>
		string[] header = new string[] { "网址", "关键字", "百度", "Google", "Yahoo", "soso", "bing", "搜狗", "有道" };
		string[] result;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frm_SearchResult(string str)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Split keeps empty fields: "a;b;;" gives four parts. The saved row uses exactly the
			// same parts as the displayed one.
			this.result = str.Split(';');
			foreach (string column in this.header)
				this.listView1.Columns.Add(column, column == "网址" ? 150 : 66);
			// The first part becomes the item text and the rest become subitems under the
			// following columns.
			this.listView1.Items.Add(new ListViewItem(this.result));
		}

		//选择文件
		private void btn_Browse_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "文本文件|*.txt|所有文件|*.*";
			if(saveFileDialog.ShowDialog() == DialogResult.OK)
				this.txt_Path.Text = saveFileDialog.FileName;
		}

		//保存查询结果
		private void btn_Save_Click(object sender, System.EventArgs e)
		{
			if(this.txt_Path.Text=="")
			{
				MessageBox.Show("请选择保存文件！");
				return;
			}
			try
			{
				// WriteAllText replaces any existing file. Each line ends with CRLF.
				File.WriteAllText(this.txt_Path.Text, string.Join("\t", this.header) + "\r\n" + string.Join("\t", this.result) + "\r\n", Encoding.UTF8);
			}
			catch(Exception ccc)
			{
				MessageBox.Show(ccc.Message+"错误提示");
				return;
			}
			MessageBox.Show("保存成功！");
			this.Close();
		}

		private void frm_SearchResult_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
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
			this.listView1 = new System.Windows.Forms.ListView();
			this.lab_Path = new System.Windows.Forms.Label();
			this.txt_Path = new System.Windows.Forms.TextBox();
			this.btn_Browse = new System.Windows.Forms.Button();
			this.btn_Save = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listView1
			// 
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.Location = new System.Drawing.Point(12, 12);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(690, 60);
			this.listView1.TabIndex = 0;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// lab_Path
			// 
			this.lab_Path.AutoSize = true;
			this.lab_Path.Location = new System.Drawing.Point(12, 87);
			this.lab_Path.Name = "lab_Path";
			this.lab_Path.Size = new System.Drawing.Size(53, 12);
			this.lab_Path.TabIndex = 1;
			this.lab_Path.Text = "保存文件";
			// 
			// txt_Path
			// 
			this.txt_Path.Location = new System.Drawing.Point(71, 83);
			this.txt_Path.Name = "txt_Path";
			this.txt_Path.Size = new System.Drawing.Size(482, 21);
			this.txt_Path.TabIndex = 2;
			// 
			// btn_Browse
			// 
			this.btn_Browse.Location = new System.Drawing.Point(559, 82);
			this.btn_Browse.Name = "btn_Browse";
			this.btn_Browse.Size = new System.Drawing.Size(68, 23);
			this.btn_Browse.TabIndex = 3;
			this.btn_Browse.Text = "浏览";
			this.btn_Browse.UseVisualStyleBackColor = true;
			this.btn_Browse.Click += new System.EventHandler(this.btn_Browse_Click);
			// 
			// btn_Save
			// 
			this.btn_Save.Location = new System.Drawing.Point(634, 82);
			this.btn_Save.Name = "btn_Save";
			this.btn_Save.Size = new System.Drawing.Size(68, 23);
			this.btn_Save.TabIndex = 4;
			this.btn_Save.Text = "保存";
			this.btn_Save.UseVisualStyleBackColor = true;
			this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
			// 
			// frm_SearchResult
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(714, 117);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.lab_Path);
			this.Controls.Add(this.txt_Path);
			this.Controls.Add(this.btn_Browse);
			this.Controls.Add(this.btn_Save);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm_SearchResult";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "导出查询结果";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm_SearchResult_FormClosed);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
