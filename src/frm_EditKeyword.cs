/*
 * Renames one keyword under one site in xmlDoc.xml. The constructor stores the site value and the
 * old keyword, and Load shows the old keyword in the text box. The Edit click finds the url
 * element whose value attribute matches, replaces the first keyword child holding the old text,
 * and saves the file. It then asks frm_set1 to refresh its keyword panel and closes, so the caller
 * must set frm_set1 before the click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Tool
{
	/// <summary>
	/// Summary description for EditKeyword.
	/// </summary>
	public class frm_EditKeyword : System.Windows.Forms.Form
	{
		public frm_Set1 frm_set1;
		private System.Windows.Forms.Label lab_Show1;
		private System.Windows.Forms.Label lab_Show2;
		private System.Windows.Forms.Button btn_Edit;
		private System.Windows.Forms.TextBox txt_Editkeyword;
		string editweb="";
		string editkeyword="";

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frm_EditKeyword(string web,string keyword)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.editweb = web;
			this.editkeyword = keyword;
		}

		//初始化文本框
		private void frm_EditKeyword_Load(object sender, System.EventArgs e)
		{
			this.txt_Editkeyword.Text = this.editkeyword;
		}

		//编辑该网址下第一个相同的关键字
		private void btn_Edit_Click(object sender, System.EventArgs e)
		{
			XmlDocument xmlDoc=new XmlDocument();
			xmlDoc.Load("xmlDoc.xml");
			XmlNodeList nodeList=xmlDoc.SelectSingleNode("Web").ChildNodes;
			foreach (XmlNode xmlNode in nodeList)
			{
				// The cast expects every child of the Web root to be an element; any other node
				// type throws InvalidCastException.
				XmlElement xmlElement=(XmlElement)xmlNode;
				if(xmlElement.GetAttribute("value")==this.editweb)
				{
					foreach (XmlNode xmlNode2 in xmlElement.ChildNodes)
					{
						// The match is exact and case-sensitive; if nothing matches, the file is
						// still saved with no change.
						if(xmlNode2.Name=="keyword" && xmlNode2.InnerText==this.editkeyword)
						{
							xmlNode2.InnerText=this.txt_Editkeyword.Text;
							break;
						}
					}
					// Only the first url element with this value is searched, even when none of
					// its keywords matched.
					break;
				}
			}
			xmlDoc.Save("xmlDoc.xml");
			frm_set1.panelKeyword_Refresh();
			this.Close();
		}

		/// <summary>
		/// Disposing on close releases the form's controls as soon as it is closed.
		/// </summary>
		private void frm_EditKeyword_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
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
			this.lab_Show1 = new System.Windows.Forms.Label();
			this.lab_Show2 = new System.Windows.Forms.Label();
			this.btn_Edit = new System.Windows.Forms.Button();
			this.txt_Editkeyword = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// lab_Show1
			// 
			this.lab_Show1.AutoSize = true;
			this.lab_Show1.Location = new System.Drawing.Point(17, 11);
			this.lab_Show1.Name = "lab_Show1";
			this.lab_Show1.Size = new System.Drawing.Size(65, 12);
			this.lab_Show1.TabIndex = 0;
			this.lab_Show1.Text = "编辑关键字";
			// 
			// lab_Show2
			// 
			this.lab_Show2.AutoSize = true;
			this.lab_Show2.Location = new System.Drawing.Point(298, 55);
			this.lab_Show2.Name = "lab_Show2";
			this.lab_Show2.Size = new System.Drawing.Size(101, 12);
			this.lab_Show2.TabIndex = 1;
			this.lab_Show2.Text = "编辑完成自动关闭";
			// 
			// btn_Edit
			// 
			this.btn_Edit.Location = new System.Drawing.Point(222, 44);
			this.btn_Edit.Name = "btn_Edit";
			this.btn_Edit.Size = new System.Drawing.Size(56, 23);
			this.btn_Edit.TabIndex = 3;
			this.btn_Edit.Text = "编辑";
			this.btn_Edit.UseVisualStyleBackColor = true;
			this.btn_Edit.Click += new System.EventHandler(this.btn_Edit_Click);
			// 
			// txt_Editkeyword
			// 
			this.txt_Editkeyword.Location = new System.Drawing.Point(19, 44);
			this.txt_Editkeyword.Name = "txt_Editkeyword";
			this.txt_Editkeyword.Size = new System.Drawing.Size(180, 21);
			this.txt_Editkeyword.TabIndex = 4;
			// 
			// frm_EditKeyword
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(411, 80);
			this.Controls.Add(this.txt_Editkeyword);
			this.Controls.Add(this.btn_Edit);
			this.Controls.Add(this.lab_Show2);
			this.Controls.Add(this.lab_Show1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm_EditKeyword";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "编辑关键字";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm_EditKeyword_FormClosed);
			this.Load += new System.EventHandler(this.frm_EditKeyword_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
