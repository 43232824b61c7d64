/*
 * Keeps a list of URLs and, for each one, its keywords in xmlDoc.xml: url elements under a Web
 * root, each with a value attribute and keyword child elements. Each handler loads the file from
 * disk, changes it, saves it, and then updates listBox1 (the URLs) or listBox2 (the keywords of
 * the URL selected in listBox1). Load fills listBox1 and creates the file with an empty root if it
 * is absent. Double-clicking an entry opens frm_EditWeb or frm_EditKeyword with this form as their
 * frm_set1, so they can call panelWeb_Refresh back. Closing passes the constructor's weburl to
 * frm_Main.frm_Main_Refresh.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using XmlElement = System.Xml.XmlElement;  
using XmlDocument = System.Xml.XmlDocument;  
using XmlNode = System.Xml.XmlNode;
using System.Xml;
using System.Text;
using System.Text.RegularExpressions;
using System.Drawing.Imaging;

namespace Tool
{
	/// <summary>
	/// Summary description for Set1.
	/// </summary>
	public class frm_Set1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lab_Searchdata;
		private System.Windows.Forms.Label lab_Show1;
		private System.Windows.Forms.Button btn_Cleardata;
		private System.Windows.Forms.Button btn_Importdata;
		private System.Windows.Forms.Button btn_Exportdata;
		private System.Windows.Forms.GroupBox gropbo_Web;
		private System.Windows.Forms.Label lab_Showweb;
		private System.Windows.Forms.GroupBox gropbo_Keyword;
		private System.Windows.Forms.Button btn_Weburl;
		private System.Windows.Forms.TextBox txt_Weburl;
		private System.Windows.Forms.TextBox txt_Keyword;
		private System.Windows.Forms.Button btn_Keyword;
		//创建了一个Form类型的字段
		public frm_Main frm_Main;
		private System.Windows.Forms.Label lab_Weburl;


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Used only by btn_Weburl_Click, which reloads it from the file before each add; other
		/// handlers use a local XmlDocument.
		/// </summary>
		XmlDocument xmlDoc = new XmlDocument(); //XML文档类  
		private ListBox listBox1;
		private ListBox listBox2;
		/// <summary>
		/// Kept only so it can be handed back to frm_Main when the form closes.
		/// </summary>
		private string web;
        private Button button1;
        private Button button2;

		public frm_Set1(string weburl)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.web = weburl;
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			this.lab_Searchdata = new System.Windows.Forms.Label();
			this.lab_Show1 = new System.Windows.Forms.Label();
			this.btn_Cleardata = new System.Windows.Forms.Button();
			this.btn_Importdata = new System.Windows.Forms.Button();
			this.btn_Exportdata = new System.Windows.Forms.Button();
			this.gropbo_Web = new System.Windows.Forms.GroupBox();
			this.lab_Weburl = new System.Windows.Forms.Label();
			this.btn_Weburl = new System.Windows.Forms.Button();
			this.txt_Weburl = new System.Windows.Forms.TextBox();
			this.lab_Showweb = new System.Windows.Forms.Label();
			this.gropbo_Keyword = new System.Windows.Forms.GroupBox();
			this.txt_Keyword = new System.Windows.Forms.TextBox();
			this.btn_Keyword = new System.Windows.Forms.Button();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.listBox2 = new System.Windows.Forms.ListBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.gropbo_Web.SuspendLayout();
			this.gropbo_Keyword.SuspendLayout();
			this.SuspendLayout();
			// 
			// lab_Searchdata
			// 
			this.lab_Searchdata.AutoSize = true;
			this.lab_Searchdata.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lab_Searchdata.Location = new System.Drawing.Point(10, 9);
			this.lab_Searchdata.Name = "lab_Searchdata";
			this.lab_Searchdata.Size = new System.Drawing.Size(104, 16);
			this.lab_Searchdata.TabIndex = 0;
			this.lab_Searchdata.Text = "查询数据设置";
			// 
			// lab_Show1
			// 
			this.lab_Show1.AutoSize = true;
			this.lab_Show1.Location = new System.Drawing.Point(12, 41);
			this.lab_Show1.Name = "lab_Show1";
			this.lab_Show1.Size = new System.Drawing.Size(221, 12);
			this.lab_Show1.TabIndex = 1;
			this.lab_Show1.Text = "添加常用的网址和关键字，方便日常查询";
			// 
			// btn_Cleardata
			// 
			this.btn_Cleardata.Location = new System.Drawing.Point(265, 7);
			this.btn_Cleardata.Name = "btn_Cleardata";
			this.btn_Cleardata.Size = new System.Drawing.Size(75, 23);
			this.btn_Cleardata.TabIndex = 2;
			this.btn_Cleardata.Text = "清空数据";
			this.btn_Cleardata.UseVisualStyleBackColor = true;
			this.btn_Cleardata.Click += new System.EventHandler(this.btn_Cleardata_Click);
			// 
			// btn_Importdata
			// 
			this.btn_Importdata.Location = new System.Drawing.Point(379, 7);
			this.btn_Importdata.Name = "btn_Importdata";
			this.btn_Importdata.Size = new System.Drawing.Size(77, 23);
			this.btn_Importdata.TabIndex = 3;
			this.btn_Importdata.Text = "导入数据";
			this.btn_Importdata.UseVisualStyleBackColor = true;
			this.btn_Importdata.Click += new System.EventHandler(this.btn_Importdata_Click);
			// 
			// btn_Exportdata
			// 
			this.btn_Exportdata.Location = new System.Drawing.Point(503, 8);
			this.btn_Exportdata.Name = "btn_Exportdata";
			this.btn_Exportdata.Size = new System.Drawing.Size(74, 23);
			this.btn_Exportdata.TabIndex = 4;
			this.btn_Exportdata.Text = "导出数据";
			this.btn_Exportdata.UseVisualStyleBackColor = true;
			this.btn_Exportdata.Click += new System.EventHandler(this.btn_Exportdata_Click);
			// 
			// gropbo_Web
			// 
			this.gropbo_Web.Controls.Add(this.button1);
			this.gropbo_Web.Controls.Add(this.listBox1);
			this.gropbo_Web.Controls.Add(this.lab_Weburl);
			this.gropbo_Web.Controls.Add(this.btn_Weburl);
			this.gropbo_Web.Controls.Add(this.txt_Weburl);
			this.gropbo_Web.Controls.Add(this.lab_Showweb);
			this.gropbo_Web.Location = new System.Drawing.Point(13, 56);
			this.gropbo_Web.Name = "gropbo_Web";
			this.gropbo_Web.Size = new System.Drawing.Size(298, 322);
			this.gropbo_Web.TabIndex = 6;
			this.gropbo_Web.TabStop = false;
			this.gropbo_Web.Text = "网址设置";
			this.gropbo_Web.Enter += new System.EventHandler(this.gropbo_Web_Enter);
			// 
			// lab_Weburl
			// 
			this.lab_Weburl.AutoSize = true;
			this.lab_Weburl.Location = new System.Drawing.Point(32, 29);
			this.lab_Weburl.Name = "lab_Weburl";
			this.lab_Weburl.Size = new System.Drawing.Size(0, 12);
			this.lab_Weburl.TabIndex = 8;
			// 
			// btn_Weburl
			// 
			this.btn_Weburl.Location = new System.Drawing.Point(199, 26);
			this.btn_Weburl.Name = "btn_Weburl";
			this.btn_Weburl.Size = new System.Drawing.Size(76, 23);
			this.btn_Weburl.TabIndex = 2;
			this.btn_Weburl.Text = "添加";
			this.btn_Weburl.UseVisualStyleBackColor = true;
			this.btn_Weburl.Click += new System.EventHandler(this.btn_Weburl_Click);
			// 
			// txt_Weburl
			// 
			this.txt_Weburl.Location = new System.Drawing.Point(20, 28);
			this.txt_Weburl.Name = "txt_Weburl";
			this.txt_Weburl.Size = new System.Drawing.Size(173, 21);
			this.txt_Weburl.TabIndex = 1;
			// 
			// lab_Showweb
			// 
			this.lab_Showweb.AutoSize = true;
			this.lab_Showweb.Location = new System.Drawing.Point(17, 30);
			this.lab_Showweb.Name = "lab_Showweb";
			this.lab_Showweb.Size = new System.Drawing.Size(0, 12);
			this.lab_Showweb.TabIndex = 0;
			// 
			// gropbo_Keyword
			// 
			this.gropbo_Keyword.Controls.Add(this.button2);
			this.gropbo_Keyword.Controls.Add(this.listBox2);
			this.gropbo_Keyword.Controls.Add(this.txt_Keyword);
			this.gropbo_Keyword.Controls.Add(this.btn_Keyword);
			this.gropbo_Keyword.Location = new System.Drawing.Point(317, 59);
			this.gropbo_Keyword.Name = "gropbo_Keyword";
			this.gropbo_Keyword.Size = new System.Drawing.Size(267, 319);
			this.gropbo_Keyword.TabIndex = 7;
			this.gropbo_Keyword.TabStop = false;
			this.gropbo_Keyword.Text = "对应关键字设置";
			// 
			// txt_Keyword
			// 
			this.txt_Keyword.Location = new System.Drawing.Point(9, 27);
			this.txt_Keyword.Name = "txt_Keyword";
			this.txt_Keyword.Size = new System.Drawing.Size(186, 21);
			this.txt_Keyword.TabIndex = 1;
			// 
			// btn_Keyword
			// 
			this.btn_Keyword.Location = new System.Drawing.Point(201, 26);
			this.btn_Keyword.Name = "btn_Keyword";
			this.btn_Keyword.Size = new System.Drawing.Size(62, 21);
			this.btn_Keyword.TabIndex = 0;
			this.btn_Keyword.Text = "添加";
			this.btn_Keyword.UseVisualStyleBackColor = true;
			this.btn_Keyword.Click += new System.EventHandler(this.btn_Keyword_Click);
			// 
			// listBox1
			// 
			this.listBox1.FormattingEnabled = true;
			this.listBox1.ItemHeight = 12;
			this.listBox1.Location = new System.Drawing.Point(14, 56);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(269, 220);
			this.listBox1.TabIndex = 0;
			this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
			this.listBox1.DoubleClick += new System.EventHandler(this.listBox1_DoubleClick);
			// 
			// listBox2
			// 
			this.listBox2.FormattingEnabled = true;
			this.listBox2.ItemHeight = 12;
			this.listBox2.Location = new System.Drawing.Point(9, 54);
			this.listBox2.Name = "listBox2";
			this.listBox2.Size = new System.Drawing.Size(252, 220);
			this.listBox2.TabIndex = 9;
			this.listBox2.SelectedIndexChanged += new System.EventHandler(this.listBox2_SelectedIndexChanged);
			this.listBox2.DoubleClick += new System.EventHandler(this.listBox2_DoubleClick);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(106, 287);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 9;
			this.button1.Text = "删除";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(101, 288);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 23);
			this.button2.TabIndex = 10;
			this.button2.Text = "删除";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// frm_Set1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(593, 382);
			this.Controls.Add(this.gropbo_Keyword);
			this.Controls.Add(this.gropbo_Web);
			this.Controls.Add(this.btn_Exportdata);
			this.Controls.Add(this.btn_Importdata);
			this.Controls.Add(this.btn_Cleardata);
			this.Controls.Add(this.lab_Show1);
			this.Controls.Add(this.lab_Searchdata);
			this.MaximizeBox = false;
			this.Name = "frm_Set1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "设置网址和关键字";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm_Set1_FormClosed);
			this.Load += new System.EventHandler(this.frm_Set1_Load);
			this.gropbo_Web.ResumeLayout(false);
			this.gropbo_Web.PerformLayout();
			this.gropbo_Keyword.ResumeLayout(false);
			this.gropbo_Keyword.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Public, so other handlers also call it; it adds each url value to listBox1 in file
		/// order.
		/// </summary>
		public void frm_Set1_Load(object sender, System.EventArgs e)
		{
			try{
				XmlDocument xmlDoc=new XmlDocument();
				xmlDoc.Load("xmlDoc.xml");
				// SelectSingleNode returns null when there is no Web root, and ChildNodes then
				// throws into the catch below.
				XmlNodeList nodeList=xmlDoc.SelectSingleNode("Web").ChildNodes;
				
				foreach (XmlNode xmlNode in nodeList)
				{
					XmlElement xmlElement=(XmlElement)xmlNode;
					
					//加入网址container内
					listBox1.Items.Add(xmlElement.GetAttribute("value"));
				}
			}
			catch
			{
				//如果没有xmlDoc.xml，系统创建它，并添加根节点web；读不了的文件原样保留
				if(System.IO.File.Exists("xmlDoc.xml"))
					return;
				// Closing the writer flushes the root to disk before any other handler loads the
				// file.
				XmlTextWriter wr=new XmlTextWriter("xmlDoc.xml",Encoding.UTF8);
				// Every other handler depends on that root existing.
				wr.Formatting=Formatting.Indented;
				wr.WriteStartDocument();
				wr.WriteStartElement("Web");
				wr.WriteEndElement();
				wr.Close();
			}
		}

		
		//添加网址
		private void btn_Weburl_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Set to 1 on any equal entry; the loop doesn't stop there, so the message is
				// shown once per equal item.
				int flag = 0;
			    for(int i=0;i<listBox1.Items.Count;i++)
			    {
				    // Exact, case-sensitive comparison of the untrimmed text: "a.com " and "a.com"
				    // count as different.
				    if(this.txt_Weburl.Text==listBox1.Items[i].ToString())
				    {
					    flag = 1;
					
					    MessageBox.Show("添加重复！无法添加");
				    }
			    }
				if(flag==0)
				{
					if(this.txt_Weburl.Text!="")
					{
						Regex r=new Regex("([\\w-]+\\.)+[\\w-]+(/[\\w- ./?%&=]*)?");
						
						// Only this test uses the trimmed text; the text as typed is what gets
						// stored and listed.
						if(r.IsMatch(this.txt_Weburl.Text.Trim()))
						{
							// Reloading replaces whatever the shared document held before, so each
							// add starts from the current file.
							xmlDoc.Load("xmlDoc.xml");  
							XmlNode root = xmlDoc.SelectSingleNode("Web");
							//创建地址节点
							XmlElement xe = xmlDoc.CreateElement("url");
							//创建地址属性
							xe.SetAttribute("value",this.txt_Weburl.Text);        
							//把属性加到节点中
							root.AppendChild(xe); 
							//保存对XML的更改
							xmlDoc.Save("xmlDoc.xml");
							// Reached only after Save succeeds; an exception skips it and goes to
							// the catch.
							listBox1.Items.Add(txt_Weburl.Text);
						}
						else
						{
							// Invalid input is reported by overwriting the text box, not by a
							// message box.
							txt_Weburl.Text="输入格式不正确";
						}
					}
					else
					{
						MessageBox.Show("请填写网址！");
					}
				}
			}
			catch(Exception ccc)
			{
				MessageBox.Show(ccc.Message+"错误提示");
			}
			
  
		}

		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		//添加关键字
		private void btn_Keyword_Click(object sender, System.EventArgs e)
		{
			

			// Needs a URL selected in listBox1; with none, SelectedItem is null, ToString throws,
			// and the catch shows the error without writing anything. Duplicates are checked
			// only against the keywords now shown, that is, those of the selected URL.
			try
			{
				int flag = 0;
				for(int i=0;i<listBox2.Items.Count;i++)
				{
					if(this.txt_Keyword.Text==listBox2.Items[i].ToString())
					{
						flag = 1;
					
						MessageBox.Show("添加重复！无法添加");
					}
				}
				if(flag == 0)
				{
					if(this.txt_Keyword.Text!="")
					{
						// This local document hides the xmlDoc field.
						XmlDocument xmlDoc=new XmlDocument();
						xmlDoc.Load("xmlDoc.xml");
						XmlNodeList nodeList=xmlDoc.SelectSingleNode("Web").ChildNodes;
						foreach (XmlNode xmlNode in nodeList)
						{
							XmlElement xmlElement=(XmlElement)xmlNode;
							//如果有此value，就添加关键字
							if(xmlElement.GetAttribute("value")==listBox1.SelectedItem.ToString())
							{
								// Each url element whose value equals the selection gets its own
								// keyword child, and listBox2 gets one item for each.
								XmlElement xmle = xmlDoc.CreateElement("keyword");
								xmle.InnerText = this.txt_Keyword.Text;        
								xmlElement.AppendChild(xmle); 
								listBox2.Items.Add(txt_Keyword.Text);
							}
							
						}
						//保存对XML的更改
						xmlDoc.Save("xmlDoc.xml");
					}
					else
					{
						MessageBox.Show("请填写关键字！");
					}
				}
			}
			catch(Exception ccc)
			{
				MessageBox.Show(ccc.Message+"错误提示");
			}
			
		}

		//清空数据
		private void btn_Cleardata_Click(object sender, System.EventArgs e)
		{
			XmlDocument xmlDoc=new XmlDocument();
			xmlDoc.Load("xmlDoc.xml");
			// RemoveAll strips every child and attribute of Web but keeps the root itself, so
			// later loads still find it.
			xmlDoc.SelectSingleNode("Web").RemoveAll();
			xmlDoc.Save("xmlDoc.xml");
			
			// Both lists are cleared only after the save succeeds.
			this.listBox2.Items.Clear();
			this.listBox1.Items.Clear();
		}
		//导出数据
		private void btn_Exportdata_Click(object sender, System.EventArgs e)
		{
			
			frm_Exportdata frm_exportdata = new frm_Exportdata();
			frm_exportdata.ShowInTaskbar = false;
			frm_exportdata.Owner =this; 
			frm_exportdata.ShowDialog(); 
			
		}
		//导入数据
		private void btn_Importdata_Click(object sender, System.EventArgs e)
		{
			frm_Importdata frm_importdata = new frm_Importdata();
			frm_importdata.ShowInTaskbar = false;
			// Unlike the export dialog, the import dialog is given this form in frm_set1.
			frm_importdata.frm_set1 = this;
			frm_importdata.Owner = this;
			frm_importdata.ShowDialog(); 
			
			
		}

		#region
		//为下面创建的button添加clcik事件，为了编辑按钮
		private void keywordButton_DoubleClick(object sender, System.EventArgs e)
		{
			Button btn_Name = (Button)sender;
			// Relies on ToString producing "<type>, Text: <text>", as ButtonBase formats it; for
			// Text "abc" the split gives [..., "abc"]. Only the piece between the first ": " and
			// the next is kept, so a Text containing ": " is cut short.
			string[] text= Regex.Split(sender.ToString(), ": ", RegexOptions.IgnoreCase);
			string keyword=text[1];
			// The button's Name carries the URL that owns the keyword.
			frm_EditKeyword frm_editkeyword = new frm_EditKeyword(btn_Name.Name,keyword);
			frm_editkeyword.ShowInTaskbar = false;
			frm_editkeyword.Owner =this; 
			frm_editkeyword.frm_set1 = this;
			frm_editkeyword.ShowDialog(); 
		}

		private void webButton_DoubleClick(object sender, System.EventArgs e)
		{
            //去除字符串中的有些于：及空格的字符串
			string[] editweb= Regex.Split(sender.ToString(), ": ", RegexOptions.IgnoreCase);
			string web=editweb[1];
			// frm_set1 is set before ShowDialog so the edit form's refresh call has a target.
			frm_EditWeb frm_editweb = new frm_EditWeb(web);
			frm_editweb.ShowInTaskbar = false;
			frm_editweb.Owner =this; 
			frm_editweb.frm_set1 = this;
			frm_editweb.ShowDialog(); 
		}
		//双击网址或关键字，打开编辑窗口
		private void listBox1_DoubleClick(object sender, System.EventArgs e)
		{
			if(this.listBox1.SelectedItem==null)
				return;
			// A throwaway button that only carries the selected text in the format
			// webButton_DoubleClick parses; it is never shown.
			ButtonEX btn_Name=new ButtonEX();
			btn_Name.Text=this.listBox1.SelectedItem.ToString();
			webButton_DoubleClick(btn_Name,e);
		}

		private void listBox2_DoubleClick(object sender, System.EventArgs e)
		{
			if(this.listBox1.SelectedItem==null || this.listBox2.SelectedItem==null)
				return;
			ButtonEX btn_Name=new ButtonEX();
			// Name holds the URL and Text the keyword, as keywordButton_DoubleClick expects.
			btn_Name.Name=this.listBox1.SelectedItem.ToString();
			btn_Name.Text=this.listBox2.SelectedItem.ToString();
			keywordButton_DoubleClick(btn_Name,e);
		}
		#endregion

		//web控件组中删除网址
		private void pb_DeleteWeb_Click(object sender, System.EventArgs e)
		{
			DialogResult rs = MessageBox.Show("确定要删除这条记录?", "提示" ,MessageBoxButtons.YesNo, MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.RightAlign);
			// 如果选择是yes 则继续操作
			if (rs == DialogResult.Yes)
			{
			Button pb=(Button)sender;
			XmlDocument xmlDoc=new XmlDocument();
			xmlDoc.Load("xmlDoc.xml");
			XmlNodeList nodeList=xmlDoc.SelectSingleNode("Web").ChildNodes;
			foreach (XmlNode xmlNode in nodeList)
			{
				XmlElement xmlElement=(XmlElement)xmlNode;
				// The button's Name holds the URL value, as set in panelWeb_Refresh.
				if(xmlElement.GetAttribute("value")==pb.Name)
				{
					// Breaking right after RemoveChild stops the loop before it continues over the
					// changed child list; only the first match is removed.
					xmlDoc.SelectSingleNode("Web").RemoveChild(xmlElement);
					break;
				}
			}
			xmlDoc.Save("xmlDoc.xml");
			//刷新页面
			frm_Set1_Load(sender,e);
			this.panelKeyword_Refresh();
			}

		}


		//删除关键字
		private void pb_DeleteKey_Click(object sender, System.EventArgs e)
		{
			DialogResult rs = MessageBox.Show("确定要删除这条记录?", "提示" ,MessageBoxButtons.YesNo, MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.RightAlign);
			// 如果选择是yes 则继续操作
			if (rs == DialogResult.Yes)
			{
			Button pb=(Button)sender;
			XmlDocument xmlDoc=new XmlDocument();
			xmlDoc.Load("xmlDoc.xml");
			XmlNodeList nodeList=xmlDoc.SelectSingleNode("Web").ChildNodes;
			foreach (XmlNode xmlNode in nodeList)
			{
				XmlElement xmlElement=(XmlElement)xmlNode;
				//判断标题的name是否相等
				if(xmlElement.GetAttribute("value")==this.lab_Weburl.Text)
				{
					XmlNodeList xml2=xmlElement.ChildNodes;
					//遍历
					foreach (XmlNode xmlNode2 in xml2)
					{
						XmlElement xmlElement2=(XmlElement)xmlNode2;

						if(xmlElement2.InnerText==pb.Name)
						{
							xmlElement.RemoveChild(xmlElement2);
							// Ends only the inner loop, so one equal keyword is removed under each
							// matching url.
							break;
						}
					}
				}
			}
			xmlDoc.Save("xmlDoc.xml");
			this.panelKeyword_Refresh();
		}
		}

		//刷新关键字
		public void panelKeyword_Refresh()
		{
			// Rebuilds listBox2 from the file for the URL now selected in listBox1.
			this.listBox2.Items.Clear();
			XmlDocument xmlDoc=new XmlDocument();
			xmlDoc.Load("xmlDoc.xml");
			XmlNodeList nodeList=xmlDoc.SelectSingleNode("Web").ChildNodes;
			//遍历
			foreach (XmlNode xmlNode in nodeList)
			{
				XmlElement xmlElement=(XmlElement)xmlNode;
				// With nothing selected the cast gives null, no value equals it, and listBox2
				// stays empty.
				if(xmlElement.GetAttribute("value")==(string)this.listBox1.SelectedItem)
				{
					XmlNodeList xml2=xmlElement.ChildNodes;
					int i=0;
					foreach (XmlNode xmlNode2 in xml2)
					{
						XmlElement xmlElement2=(XmlElement)xmlNode2;
						// Only keyword children are listed; the cast above still needs every child
						// to be an element.
						if(xmlElement2.Name=="keyword")
						{
							this.listBox2.Items.Add(xmlElement2.InnerText);
							//关键字控件组
							GroupBox gp_Keyword=new GroupBox();
							gp_Keyword.Name="grp_keyword";
							gp_Keyword.Location=new Point(3,i*25);		
							gp_Keyword.Size=new Size(246,29);
							gp_Keyword.Cursor = Cursors.Hand;
							//添加关键字的button控件
							ButtonEX btn_Name=new ButtonEX();					
							btn_Name.DoubleClick+=new EventHandler(keywordButton_DoubleClick);
							btn_Name.Name=this.lab_Weburl.Text;
							btn_Name.Text=xmlElement2.InnerText;	
							btn_Name.Location=new Point(0,7);
							btn_Name.Size=new Size(205,20);
							//删除关键字的button控件
							Button pb_DeleteKey=new Button();
							pb_DeleteKey.Name=xmlElement2.InnerText;
							pb_DeleteKey.Location=new Point(206,7);
							pb_DeleteKey.Size=new Size(35,25);
							pb_DeleteKey.Text="删除";
							pb_DeleteKey.Click+=new EventHandler(pb_DeleteKey_Click);
							
							//加入关键字的container
							gp_Keyword.Controls.Add(btn_Name);
							gp_Keyword.Controls.Add(pb_DeleteKey);
							
							i++;
						}
					}
				}
			}
		}

		//web控件组
		public void panelWeb_Refresh()
		{
			this.gropbo_Web.Refresh();
			// Cleared first so the list mirrors the file exactly; frm_EditWeb calls this after
			// saving an edit.
			this.listBox1.Items.Clear();
			XmlDocument xmlDoc=new XmlDocument();
			xmlDoc.Load("xmlDoc.xml");
			XmlNodeList nodeList=xmlDoc.SelectSingleNode("Web").ChildNodes;
			int height=25;
			int i=0;
			foreach (XmlNode xmlNode in nodeList)
			{
				XmlElement xmlElement=(XmlElement)xmlNode;
				// GetAttribute returns an empty string when value is missing, so such an element
				// is listed as a blank line.
				this.listBox1.Items.Add(xmlElement.GetAttribute("value"));
				//网址控件组
				GroupBox gp=new GroupBox();
				gp.Name="grp_web";
				// Rows are stacked 25 pixels apart: the third URL (i = 2) is placed at y = 50.
				gp.Location=new Point(3,i*height);		
				gp.Size=new Size(246,29);
				gp.Cursor = Cursors.Hand;
				//网址button控件
				ButtonEX btn_Name=new ButtonEX();
				btn_Name.Name="btn_web";		
				btn_Name.Text=xmlElement.GetAttribute("value");	
				btn_Name.Location=new Point(0,7);
				btn_Name.Size=new Size(205,25);
				btn_Name.DoubleClick+=new EventHandler(webButton_DoubleClick);
				//删除网址控件
				Button pb_DeleteWeb=new Button();
				// The delete button's Name carries the URL that pb_DeleteWeb_Click searches for.
				pb_DeleteWeb.Name=xmlElement.GetAttribute("value");
				pb_DeleteWeb.Text="删除";
				pb_DeleteWeb.Location=new Point(206,7);
				pb_DeleteWeb.Size=new Size(35,25);
				pb_DeleteWeb.Click+=new EventHandler(pb_DeleteWeb_Click);
				//加入网址container内
				gp.Controls.Add(btn_Name);
				gp.Controls.Add(pb_DeleteWeb);
				i++;
			}
		}

		private void gropbo_Web_Enter(object sender, System.EventArgs e)
		{
		
		}

		private void frm_Set1_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// frm_Main must be assigned before the window closes, or the refresh fails. It receives
			// the web value given to the constructor. A data file that the refresh can't read, and
			// that the load above kept, is named in a message and the window still closes.
			try
			{
				this.frm_Main.frm_Main_Refresh(web);
			}
			catch(Exception ccc)
			{
				MessageBox.Show(ccc.Message+"错误提示");
			}
			// Runs whether or not the refresh succeeded.
			this.Dispose();
		}

		private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			try{
			// Cleared before loading, so any failure leaves the list empty rather than showing
			// another URL's keywords.
			listBox2.Items.Clear();
			XmlDocument xmlDoc=new XmlDocument();
			xmlDoc.Load("xmlDoc.xml");
			XmlNodeList nodeList=xmlDoc.SelectSingleNode("Web").ChildNodes;
			//遍历
			foreach (XmlNode xmlNode in nodeList)
			{
				XmlElement xmlElement=(XmlElement)xmlNode;
				//判断keyword
				if(xmlElement.GetAttribute("value").CompareTo(this.listBox1.SelectedItem.ToString())==0)
				{
					XmlNodeList xml2=xmlElement.ChildNodes;
					foreach (XmlNode xmlNode2 in xml2)
					{
						XmlElement xmlElement2=(XmlElement)xmlNode2;						
						if(xmlElement2.Name=="keyword")
						{
							listBox2.Items.Add(xmlElement2.InnerText);
						}
					}
				}
			}
			}
			catch{}
			
			
		}

	
		/// <summary>
		/// Removes the url element whose value equals the selected item, then the same entry from
		/// listBox1, and clears listBox2, once the file is saved. With nothing selected the error is
		/// shown and nothing is saved.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			try
			{
				DialogResult rs = MessageBox.Show("确定要删除这条记录?", "提示" ,MessageBoxButtons.YesNo, MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.RightAlign);
				// 如果选择是yes 则继续操作
				if (rs == DialogResult.Yes)
				{
				
				XmlDocument xmlDoc=new XmlDocument();
				xmlDoc.Load("xmlDoc.xml");
				XmlNodeList nodeList=xmlDoc.SelectSingleNode("Web").ChildNodes;
				foreach (XmlNode xmlNode in nodeList)
				{
					XmlElement xmlElement=(XmlElement)xmlNode;
					string value = xmlElement.GetAttribute("value");
					if(value==listBox1.SelectedItem.ToString())
					{
						xmlDoc.SelectSingleNode("Web").RemoveChild(xmlElement);
						// Saving and updating both lists inside the loop, then breaking, keeps the
						// file and the list in step and stops before the changed child list is
						// enumerated.
						xmlDoc.Save("xmlDoc.xml");
						// Removes the first list item equal to the deleted value.
						listBox1.Items.Remove(value);
						this.listBox2.Items.Clear();
						break;
					}
				}
				}
			}
			catch(Exception ccc)
			{
				MessageBox.Show(ccc.Message+"错误提示");
			}
			
		
		}

		/// <summary>
		/// Needs a selection in both list boxes. The confirmation appears first, and a missing
		/// selection then ends in the catch, which shows the error, with nothing saved.
		/// </summary>
		private void button2_Click(object sender, EventArgs e)
		{
			try{
			DialogResult rs = MessageBox.Show("确定要删除这条记录?", "提示" ,MessageBoxButtons.YesNo, MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.RightAlign);
			// 如果选择是yes 则继续操作
			if (rs == DialogResult.Yes)
			{
				
			
			XmlDocument xmlDoc=new XmlDocument();
			xmlDoc.Load("xmlDoc.xml");
			XmlNodeList nodeList=xmlDoc.SelectSingleNode("Web").ChildNodes;
			foreach (XmlNode xmlNode in nodeList)
			{
				XmlElement xmlElement=(XmlElement)xmlNode;
				//判断标题的name是否相等
				if(xmlElement.GetAttribute("value")==this.listBox1.SelectedItem.ToString())
				{
					XmlNodeList xml2=xmlElement.ChildNodes;
					//遍历
					foreach (XmlNode xmlNode2 in xml2)
					{
						XmlElement xmlElement2=(XmlElement)xmlNode2;
						string keyword=xmlElement2.InnerText;
						// Compared by text content; only the first equal keyword under each
						// matching url is removed.
						if(keyword==this.listBox2.SelectedItem.ToString())
						{
							xmlElement.RemoveChild(xmlElement2);
							listBox2.Items.Remove(keyword);
							break;
						}
					}
				}
			}
			xmlDoc.Save("xmlDoc.xml");
			// The list is rebuilt from the saved file, which replaces the item removal done above.
			this.panelKeyword_Refresh();
			}
			}
			catch(Exception ccc)
			{
				MessageBox.Show(ccc.Message+"错误提示");
			}
		}

		private void listBox2_SelectedIndexChanged(object sender, EventArgs e)
		{
			
		}

		
	
	}
}
