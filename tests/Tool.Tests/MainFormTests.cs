/*
 * Checks the main window on its first start in an empty working directory. It covers the defaults
 * written to propertiesSet.xml and xmlDoc.xml and the minimum height of four buttons. It also
 * covers the update notice, which either reports the version as current or shows a newer one; the
 * link hands that version to update.exe through a file, and the window then closes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Tool.Tests
{
	public class MainFormTests : ProgramTest
	{
		[Fact]
		public void FirstStartOpensTheWindowAndWritesItsDataFiles()
		{
			frm_Main main = StartMain();

			XmlDocument settings = new XmlDocument();
			settings.Load("propertiesSet.xml");
			// The union returns nodes in document order, so the two engine languages come first,
			// then Baidu, Page and Time.
			Assert.Equal("zh-CN zh-CN 1 10 3", string.Join(" ", settings.SelectNodes("/Set/Engine/*|/Set/*[not(*)]").Cast<XmlNode>().Select(n => n.InnerText)));
			Assert.NotNull(new XmlDocument { InnerXml = ReadFile("xmlDoc.xml") }.SelectSingleNode("/Web"));
			Assert.All(new[] { "btn_Search", "btn_Keyword", "btn_Set2", "btn_Stop" }, name => Assert.True(Get<Button>(main, name).Height >= 23));
		}

		[Fact]
		public void UpdateNoticeWithoutANewerVersionSaysThisOneIsCurrent()
		{
			frm_Main main = StartMain();

			WaitFor(() => Get<Label>(main, "Lb_new").Text == " 您当前已是最新版，无需升级。");
			Assert.True(Get<Panel>(main, "panel3").Visible);
		}

		[Fact]
		public void UpdateNoticeOfANewerVersionHandsItsDownloadToUpdateExe()
		{
			frm_Main.exe_url = AppDomain.CurrentDomain.BaseDirectory; // where the build put Tool.exe and update.exe
			string handed = Path.Combine(frm_Main.exe_url, "update_meltalor.txt");
			File.Delete(handed);
			// Overwrites the update.txt that the base constructor wrote in the current directory,
			// so the server offers 5.2.0.
			File.WriteAllText("update.txt", "5.2.0 http://www.soft-vendor.example/download/tool-5.2.0.zip\n");
			frm_Main main = StartMain();
			WaitFor(() => Get<Label>(main, "label2").Text == "5.2.0");
			Assert.False(Get<Panel>(main, "panel3").Visible);
			Assert.Equal("http://www.soft-vendor.example/download/tool-5.2.0.zip", Get<Label>(main, "label3").Text);

			Answer(DialogResult.OK);
			Call(main, "linkLabel1_LinkClicked");
			Assert.EndsWith(",5.2.0,1566," + System.Diagnostics.Process.GetCurrentProcess().ProcessName, ReadFile(handed).Trim());
			Assert.True(main.IsDisposed);
		}
	}
}
