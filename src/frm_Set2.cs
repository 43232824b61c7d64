/*
 * Reads and writes the settings in propertiesSet.xml by child position under the Set root. Child 0
 * holds two language codes, child 1 a "1"/"0" flag, child 2 a page size and child 3 an interval in
 * seconds. Load copies these into the controls, and Save writes the controls back into the same
 * nodes, saves and closes. Access is by index and node names are never checked, so the file must
 * keep this order, with at least four children and two inside the first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Tool
{
	/// <summary>
	/// 参数设置: edits propertiesSet.xml (Set / Engine / Google, Yahoo; Baidu; Page; Time),
	/// read by position as frm_Main reads it.
	/// </summary>
	public class frm_Set2 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox gropbo_Engine;
		private System.Windows.Forms.Label lab_Google;
		private System.Windows.Forms.ComboBox combo_Google;
		private System.Windows.Forms.Label lab_Yahoo;
		private System.Windows.Forms.ComboBox combo_Yahoo;
		private System.Windows.Forms.GroupBox gropbo_Baidu;
		private System.Windows.Forms.RadioButton rdo_Baidu1;
		private System.Windows.Forms.RadioButton rdo_Baidu0;
		private System.Windows.Forms.Label lab_Page;
		private System.Windows.Forms.NumericUpDown numupd_Page;
		private System.Windows.Forms.Label lab_Time;
		private System.Windows.Forms.NumericUpDown numupd_Time;
		private System.Windows.Forms.Button btn_Save;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frm_Set2()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		//读取参数
		private void frm_Set2_Load(object sender, System.EventArgs e)
		{
			XmlDocument xmlDoc=new XmlDocument();
			xmlDoc.Load("propertiesSet.xml");
			XmlNodeList nodeList=xmlDoc.SelectSingleNode("Set").ChildNodes;
			// Only text that exactly equals one of the listed codes zh-CN, zh-TW or en can become
			// the selection.
			this.combo_Google.SelectedItem = nodeList[0].ChildNodes.Item(0).InnerText;
			this.combo_Yahoo.SelectedItem = nodeList[0].ChildNodes.Item(1).InnerText;
			// If the flag is neither "1" nor "0", both radio buttons stay unchecked.
			this.rdo_Baidu1.Checked = nodeList[1].InnerText=="1";
			this.rdo_Baidu0.Checked = nodeList[1].InnerText=="0";
			// Non-numeric text makes Convert.ToInt32 throw. A number outside the control's range
			// makes Value throw: 1 to the default maximum of 100 for the page count, and 0 to 3600
			// for the interval. Load has no catch for either.
			this.numupd_Page.Value = Convert.ToInt32(nodeList[2].InnerText);
			this.numupd_Time.Value = Convert.ToInt32(nodeList[3].InnerText);
		}

		//保存参数
		private void btn_Save_Click(object sender, System.EventArgs e)
		{
			XmlDocument xmlDoc=new XmlDocument();
			xmlDoc.Load("propertiesSet.xml");
			XmlNodeList nodeList=xmlDoc.SelectSingleNode("Set").ChildNodes;
			nodeList[0].ChildNodes.Item(0).InnerText = this.combo_Google.Text;
			nodeList[0].ChildNodes.Item(1).InnerText = this.combo_Yahoo.Text;
			// Only a checked rdo_Baidu1 writes "1"; every other state, including neither button
			// checked, writes "0".
			nodeList[1].InnerText = this.rdo_Baidu1.Checked ? "1" : "0";
			nodeList[2].InnerText = this.numupd_Page.Value.ToString();
			nodeList[3].InnerText = this.numupd_Time.Value.ToString();
			xmlDoc.Save("propertiesSet.xml");
			this.Close();
		}

		private void frm_Set2_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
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
			this.gropbo_Engine = new System.Windows.Forms.GroupBox();
			this.lab_Google = new System.Windows.Forms.Label();
			this.combo_Google = new System.Windows.Forms.ComboBox();
			this.lab_Yahoo = new System.Windows.Forms.Label();
			this.combo_Yahoo = new System.Windows.Forms.ComboBox();
			this.gropbo_Baidu = new System.Windows.Forms.GroupBox();
			this.rdo_Baidu1 = new System.Windows.Forms.RadioButton();
			this.rdo_Baidu0 = new System.Windows.Forms.RadioButton();
			this.lab_Page = new System.Windows.Forms.Label();
			this.numupd_Page = new System.Windows.Forms.NumericUpDown();
			this.lab_Time = new System.Windows.Forms.Label();
			this.numupd_Time = new System.Windows.Forms.NumericUpDown();
			this.btn_Save = new System.Windows.Forms.Button();
			this.gropbo_Engine.SuspendLayout();
			this.gropbo_Baidu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numupd_Page)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numupd_Time)).BeginInit();
			this.SuspendLayout();
			// 
			// gropbo_Engine
			// 
			this.gropbo_Engine.Controls.Add(this.lab_Google);
			this.gropbo_Engine.Controls.Add(this.combo_Google);
			this.gropbo_Engine.Controls.Add(this.lab_Yahoo);
			this.gropbo_Engine.Controls.Add(this.combo_Yahoo);
			this.gropbo_Engine.Location = new System.Drawing.Point(12, 12);
			this.gropbo_Engine.Name = "gropbo_Engine";
			this.gropbo_Engine.Size = new System.Drawing.Size(300, 55);
			this.gropbo_Engine.TabIndex = 0;
			this.gropbo_Engine.TabStop = false;
			this.gropbo_Engine.Text = "搜索语言";
			// 
			// lab_Google
			// 
			this.lab_Google.AutoSize = true;
			this.lab_Google.Location = new System.Drawing.Point(10, 25);
			this.lab_Google.Name = "lab_Google";
			this.lab_Google.Size = new System.Drawing.Size(29, 12);
			this.lab_Google.TabIndex = 0;
			this.lab_Google.Text = "谷歌";
			// 
			// combo_Google
			// 
			this.combo_Google.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combo_Google.Items.AddRange(new object[] {"zh-CN", "zh-TW", "en"});
			this.combo_Google.Location = new System.Drawing.Point(45, 21);
			this.combo_Google.Name = "combo_Google";
			this.combo_Google.Size = new System.Drawing.Size(90, 20);
			this.combo_Google.TabIndex = 1;
			// 
			// lab_Yahoo
			// 
			this.lab_Yahoo.AutoSize = true;
			this.lab_Yahoo.Location = new System.Drawing.Point(155, 25);
			this.lab_Yahoo.Name = "lab_Yahoo";
			this.lab_Yahoo.Size = new System.Drawing.Size(29, 12);
			this.lab_Yahoo.TabIndex = 2;
			this.lab_Yahoo.Text = "雅虎";
			// 
			// combo_Yahoo
			// 
			this.combo_Yahoo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combo_Yahoo.Items.AddRange(new object[] {"zh-CN", "zh-TW", "en"});
			this.combo_Yahoo.Location = new System.Drawing.Point(190, 21);
			this.combo_Yahoo.Name = "combo_Yahoo";
			this.combo_Yahoo.Size = new System.Drawing.Size(90, 20);
			this.combo_Yahoo.TabIndex = 3;
			// 
			// gropbo_Baidu
			// 
			this.gropbo_Baidu.Controls.Add(this.rdo_Baidu1);
			this.gropbo_Baidu.Controls.Add(this.rdo_Baidu0);
			this.gropbo_Baidu.Location = new System.Drawing.Point(12, 75);
			this.gropbo_Baidu.Name = "gropbo_Baidu";
			this.gropbo_Baidu.Size = new System.Drawing.Size(300, 50);
			this.gropbo_Baidu.TabIndex = 1;
			this.gropbo_Baidu.TabStop = false;
			this.gropbo_Baidu.Text = "百度排名";
			// 
			// rdo_Baidu1
			// 
			this.rdo_Baidu1.AutoSize = true;
			this.rdo_Baidu1.Location = new System.Drawing.Point(10, 22);
			this.rdo_Baidu1.Name = "rdo_Baidu1";
			this.rdo_Baidu1.Size = new System.Drawing.Size(107, 16);
			this.rdo_Baidu1.TabIndex = 0;
			this.rdo_Baidu1.Text = "只计自然结果";
			// 
			// rdo_Baidu0
			// 
			this.rdo_Baidu0.AutoSize = true;
			this.rdo_Baidu0.Location = new System.Drawing.Point(155, 22);
			this.rdo_Baidu0.Name = "rdo_Baidu0";
			this.rdo_Baidu0.Size = new System.Drawing.Size(107, 16);
			this.rdo_Baidu0.TabIndex = 1;
			this.rdo_Baidu0.Text = "计入推广结果";
			// 
			// lab_Page
			// 
			this.lab_Page.AutoSize = true;
			this.lab_Page.Location = new System.Drawing.Point(22, 140);
			this.lab_Page.Name = "lab_Page";
			this.lab_Page.Size = new System.Drawing.Size(65, 12);
			this.lab_Page.TabIndex = 2;
			this.lab_Page.Text = "每页结果数";
			// 
			// numupd_Page
			// 
			this.numupd_Page.Location = new System.Drawing.Point(130, 136);
			this.numupd_Page.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numupd_Page.Name = "numupd_Page";
			this.numupd_Page.Size = new System.Drawing.Size(60, 21);
			this.numupd_Page.TabIndex = 3;
			this.numupd_Page.Value = new decimal(new int[] {10, 0, 0, 0});
			// 
			// lab_Time
			// 
			this.lab_Time.AutoSize = true;
			this.lab_Time.Location = new System.Drawing.Point(22, 172);
			this.lab_Time.Name = "lab_Time";
			this.lab_Time.Size = new System.Drawing.Size(101, 12);
			this.lab_Time.TabIndex = 4;
			this.lab_Time.Text = "批量查询间隔(秒)";
			// 
			// numupd_Time
			// 
			this.numupd_Time.Location = new System.Drawing.Point(130, 168);
			this.numupd_Time.Maximum = new decimal(new int[] {3600, 0, 0, 0});
			this.numupd_Time.Name = "numupd_Time";
			this.numupd_Time.Size = new System.Drawing.Size(60, 21);
			this.numupd_Time.TabIndex = 5;
			// 
			// btn_Save
			// 
			this.btn_Save.Location = new System.Drawing.Point(237, 166);
			this.btn_Save.Name = "btn_Save";
			this.btn_Save.Size = new System.Drawing.Size(75, 23);
			this.btn_Save.TabIndex = 6;
			this.btn_Save.Text = "保存";
			this.btn_Save.UseVisualStyleBackColor = true;
			this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
			// 
			// frm_Set2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(324, 201);
			this.Controls.Add(this.gropbo_Engine);
			this.Controls.Add(this.gropbo_Baidu);
			this.Controls.Add(this.lab_Page);
			this.Controls.Add(this.numupd_Page);
			this.Controls.Add(this.lab_Time);
			this.Controls.Add(this.numupd_Time);
			this.Controls.Add(this.btn_Save);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm_Set2";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "参数设置";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm_Set2_FormClosed);
			this.Load += new System.EventHandler(this.frm_Set2_Load);
			this.gropbo_Engine.ResumeLayout(false);
			this.gropbo_Engine.PerformLayout();
			this.gropbo_Baidu.ResumeLayout(false);
			this.gropbo_Baidu.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numupd_Page)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numupd_Time)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
