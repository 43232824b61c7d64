/*
 * Edits one stored URL in xmlDoc.xml. The constructor receives the current value, Load puts it in
 * the text box, and btn_Edit_Click rewrites the matching url element's value attribute, saves the
 * file, asks the owning frm_Set1 to reload its URL list, and closes; closing disposes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Tool
{
	/// <summary>
	/// Summary description for EditWeb.
	/// </summary>
	public class frm_EditWeb : System.Windows.Forms.Form
	{
		/// <summary>
		/// The opener must set this before the Edit button is clicked, because btn_Edit_Click calls
		/// its panelWeb_Refresh after saving.
		/// </summary>
		public frm_Set1 frm_set1;
		private System.Windows.Forms.Label lab_Show1;
		private System.Windows.Forms.Label lab_Show2;
		private System.Windows.Forms.Button btn_Edit;
		private System.Windows.Forms.TextBox txt_Editweb;
		/// <summary>
		/// The original value; it fills the text box and is the key used to find the url element to
		/// change.
		/// </summary>
		string editweb="";


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frm_EditWeb(string web)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.editweb = web;
		}
	
		//初始化文本框
		private void frm_EditWeb_Load(object sender, System.EventArgs e)
		{
			this.txt_Editweb.Text = this.editweb;
		}

		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void btn_Edit_Click(object sender, System.EventArgs e)
		{
			XmlDocument xmlDoc=new XmlDocument();
			xmlDoc.Load("xmlDoc.xml");
			// The cast below needs every child of the Web root to be an element; any other node
			// type throws.
			XmlNodeList nodeList=xmlDoc.SelectSingleNode("Web").ChildNodes;
			foreach (XmlNode xmlNode in nodeList)
			{
				XmlElement xmlElement=(XmlElement)xmlNode;
				// Only the first element whose value equals the original is changed; if none
				// matches, the file is saved unchanged.
				if(xmlElement.GetAttribute("value")==this.editweb)
				{
					xmlElement.SetAttribute("value",this.txt_Editweb.Text);        
					break;
				}
			}
			xmlDoc.Save("xmlDoc.xml");
			// Runs after Save so the other form's list is reloaded from the updated file.
			frm_set1.panelWeb_Refresh();
			this.Close();
		}

		private void frm_EditWeb_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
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
			this.txt_Editweb = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// lab_Show1
			// 
			this.lab_Show1.AutoSize = true;
			this.lab_Show1.Location = new System.Drawing.Point(17, 11);
			this.lab_Show1.Name = "lab_Show1";
			this.lab_Show1.Size = new System.Drawing.Size(53, 12);
			this.lab_Show1.TabIndex = 0;
			this.lab_Show1.Text = "编辑网址";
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
			// txt_Editweb
			// 
			this.txt_Editweb.Location = new System.Drawing.Point(19, 44);
			this.txt_Editweb.Name = "txt_Editweb";
			this.txt_Editweb.Size = new System.Drawing.Size(180, 21);
			this.txt_Editweb.TabIndex = 4;
			// 
			// frm_EditWeb
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(411, 80);
			this.Controls.Add(this.txt_Editweb);
			this.Controls.Add(this.btn_Edit);
			this.Controls.Add(this.lab_Show2);
			this.Controls.Add(this.lab_Show1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm_EditWeb";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "编辑网址";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm_EditWeb_FormClosed);
			this.Load += new System.EventHandler(this.frm_EditWeb_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
