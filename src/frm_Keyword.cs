using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Tool
{
	/// <summary>
	/// 关键字密度: fetches the site's page, takes its visible text and shows how often the keyword
	/// occurs in it and the share of the text that it covers.
	/// </summary>
	public class frm_Keyword : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lab_Web;
		private System.Windows.Forms.Label lab_Keyword;
		private System.Windows.Forms.Label lab_Result;
		private System.Windows.Forms.Button btn_Close;
		string web="";
		string keyword="";

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frm_Keyword(string web,string keyword)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.web = web;
			this.keyword = keyword;
		}

		//获取网页并计算关键字密度
		private void frm_Keyword_Load(object sender, System.EventArgs e)
		{
			this.lab_Web.Text = "网址：" + this.web;
			this.lab_Keyword.Text = "关键字：" + this.keyword;
			try
			{
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://" + this.web);
				request.CookieContainer = new CookieContainer();
				string html;
				using (WebResponse response = request.GetResponse())
					html = new StreamReader(response.GetResponseStream(), Encoding.UTF8).ReadToEnd();
				//去掉脚本、样式及标签，只留可见文本
				string text = Regex.Replace(html, "<(script|style)[^>]*>.*?</\\1>", " ", RegexOptions.IgnoreCase | RegexOptions.Singleline);
				// Tags become a space rather than nothing, so words on either side stay apart
				// until whitespace is collapsed.
				text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", " "));
				text = Regex.Replace(text, "\\s+", " ").Trim();
				int count = 0;
				// Each search starts after the whole previous match, so matches never overlap:
				// "aa" in "aaaa" counts 2, not 3.
				for (int index = text.IndexOf(this.keyword, StringComparison.OrdinalIgnoreCase); index != -1; index = text.IndexOf(this.keyword, index + this.keyword.Length, StringComparison.OrdinalIgnoreCase))
					count++;
				// Density is count × keyword length ÷ text length × 100. For example, "seo" found
				// 4 times in 600 characters gives 4 × 3 ÷ 600 × 100 = 2.00%.
				double density = (double)count * this.keyword.Length / text.Length * 100;
				this.lab_Result.Text = "出现次数：" + count + " 次\n文本长度：" + text.Length + " 字符\n关键字密度：" + density.ToString("0.00") + "%";
			}
			catch
			{
				this.lab_Result.Text = "数据获取失败";
			}
		}

		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void frm_Keyword_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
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
			this.lab_Web = new System.Windows.Forms.Label();
			this.lab_Keyword = new System.Windows.Forms.Label();
			this.lab_Result = new System.Windows.Forms.Label();
			this.btn_Close = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lab_Web
			// 
			this.lab_Web.AutoSize = true;
			this.lab_Web.Location = new System.Drawing.Point(17, 11);
			this.lab_Web.Name = "lab_Web";
			this.lab_Web.Size = new System.Drawing.Size(41, 12);
			this.lab_Web.TabIndex = 0;
			// 
			// lab_Keyword
			// 
			this.lab_Keyword.AutoSize = true;
			this.lab_Keyword.Location = new System.Drawing.Point(17, 33);
			this.lab_Keyword.Name = "lab_Keyword";
			this.lab_Keyword.Size = new System.Drawing.Size(53, 12);
			this.lab_Keyword.TabIndex = 1;
			// 
			// lab_Result
			// 
			this.lab_Result.Location = new System.Drawing.Point(17, 60);
			this.lab_Result.Name = "lab_Result";
			this.lab_Result.Size = new System.Drawing.Size(300, 54);
			this.lab_Result.TabIndex = 2;
			// 
			// btn_Close
			// 
			this.btn_Close.Location = new System.Drawing.Point(250, 118);
			this.btn_Close.Name = "btn_Close";
			this.btn_Close.Size = new System.Drawing.Size(56, 23);
			this.btn_Close.TabIndex = 3;
			this.btn_Close.Text = "关闭";
			this.btn_Close.UseVisualStyleBackColor = true;
			this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
			// 
			// frm_Keyword
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(324, 152);
			this.Controls.Add(this.lab_Web);
			this.Controls.Add(this.lab_Keyword);
			this.Controls.Add(this.lab_Result);
			this.Controls.Add(this.btn_Close);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm_Keyword";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "关键字密度";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm_Keyword_FormClosed);
			this.Load += new System.EventHandler(this.frm_Keyword_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
