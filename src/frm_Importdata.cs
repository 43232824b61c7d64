/*
 * Merges a chosen XML file into xmlDoc.xml. Browse fills the path from an open dialog. For each
 * child of the imported Web root, Import finds the url element with the same value attribute or
 * appends a new one. It then appends each keyword whose text is not already under that url. After
 * saving, it refreshes both panels of frm_set1, which the caller must set. Any failure inside the
 * try shows one message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Tool
{
	/// <summary>
	/// 导入数据: adds the sites and keywords of a file in xmlDoc.xml's shape to xmlDoc.xml.
	/// </summary>
	public class frm_Importdata : System.Windows.Forms.Form
	{
		public frm_Set1 frm_set1;
		private System.Windows.Forms.Label lab_Path;
		private System.Windows.Forms.TextBox txt_Path;
		private System.Windows.Forms.Button btn_Browse;
		private System.Windows.Forms.Button btn_Import;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frm_Importdata()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		//选择文件
		private void btn_Browse_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "XML文件|*.xml|所有文件|*.*";
			if(openFileDialog.ShowDialog() == DialogResult.OK)
				this.txt_Path.Text = openFileDialog.FileName;
		}

		//导入：没有的网址连同关键字一起加入，已有的网址只加入没有的关键字
		private void btn_Import_Click(object sender, System.EventArgs e)
		{
			if(this.txt_Path.Text=="")
			{
				MessageBox.Show("请选择导入文件！");
				return;
			}
			try
			{
				XmlDocument importDoc=new XmlDocument();
				importDoc.Load(this.txt_Path.Text);
				XmlDocument xmlDoc=new XmlDocument();
				xmlDoc.Load("xmlDoc.xml");
				XmlNode root=xmlDoc.SelectSingleNode("Web");
				foreach (XmlNode importNode in importDoc.SelectSingleNode("Web").ChildNodes)
				{
					string value=((XmlElement)importNode).GetAttribute("value");
					XmlElement xmlElement=null;
					// There is no break, so when several url elements share the value, the last
					// one is used.
					foreach (XmlNode xmlNode in root.ChildNodes)
					{
						if(((XmlElement)xmlNode).GetAttribute("value")==value)
							xmlElement=(XmlElement)xmlNode;
					}
					if(xmlElement==null)
					{
						xmlElement=xmlDoc.CreateElement("url");
						xmlElement.SetAttribute("value",value);
						root.AppendChild(xmlElement);
					}
					// Keywords appended in this loop become children of xmlElement at once, so a
					// keyword repeated inside one imported url is added only once.
					foreach (XmlNode keyword in importNode.ChildNodes)
					{
						// flag starts true for nodes not named keyword, so they are skipped. Any
						// existing child with equal text then sets it. Example: a url with "a" and
						// "b" imports "b", flag becomes true and nothing is added; importing "c"
						// leaves it false and appends it.
						bool flag=keyword.Name!="keyword";
						foreach (XmlNode xmlNode2 in xmlElement.ChildNodes)
							flag=flag || xmlNode2.InnerText==keyword.InnerText;
						if(!flag)
						{
							XmlElement xmle=xmlDoc.CreateElement("keyword");
							xmle.InnerText=keyword.InnerText;
							xmlElement.AppendChild(xmle);
						}
					}
				}
				xmlDoc.Save("xmlDoc.xml");
			}
			catch
			{
				MessageBox.Show("文件读取失败！");
				return;
			}
			// Both panels are refreshed because the import can add new sites as well as new
			// keywords.
			frm_set1.panelWeb_Refresh();
			frm_set1.panelKeyword_Refresh();
			MessageBox.Show("导入成功！");
			this.Close();
		}

		private void frm_Importdata_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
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
			this.btn_Import = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lab_Path
			// 
			this.lab_Path.AutoSize = true;
			this.lab_Path.Location = new System.Drawing.Point(17, 11);
			this.lab_Path.Name = "lab_Path";
			this.lab_Path.Size = new System.Drawing.Size(53, 12);
			this.lab_Path.TabIndex = 0;
			this.lab_Path.Text = "导入文件";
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
			// btn_Import
			// 
			this.btn_Import.Location = new System.Drawing.Point(327, 35);
			this.btn_Import.Name = "btn_Import";
			this.btn_Import.Size = new System.Drawing.Size(56, 23);
			this.btn_Import.TabIndex = 3;
			this.btn_Import.Text = "导入";
			this.btn_Import.UseVisualStyleBackColor = true;
			this.btn_Import.Click += new System.EventHandler(this.btn_Import_Click);
			// 
			// frm_Importdata
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(398, 72);
			this.Controls.Add(this.lab_Path);
			this.Controls.Add(this.txt_Path);
			this.Controls.Add(this.btn_Browse);
			this.Controls.Add(this.btn_Import);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm_Importdata";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "导入数据";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm_Importdata_FormClosed);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
