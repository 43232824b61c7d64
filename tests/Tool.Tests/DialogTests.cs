/*
 * Drives the sites dialog frm_Set1 and the dialogs it opens, as well as the search settings, the
 * result export and the about box, each in a working directory of its own. It checks what the
 * windows show and what lands in xmlDoc.xml, propertiesSet.xml or an exported file. Timers set up
 * with When and Answer before the opening click answer modal dialogs and message boxes, because
 * such a click returns only after its dialog closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Tool.Tests
{
	/// <summary>The sites and keywords, and the dialogs that frm_Main and frm_Set1 open.</summary>
	public class DialogTests : ProgramTest
	{
		/// <summary>
		/// Reads xmlDoc.xml from the current directory, which is the test's own, and returns only
		/// what lies inside the root element, so assertions compare the site entries without the
		/// declaration.
		/// </summary>
		private static string Sites()
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load("xmlDoc.xml");
			return xmlDoc.DocumentElement.InnerXml;
		}

		private static frm_Set1 OpenSet1(frm_Main main)
		{
			// The dialog is shown modelessly and handed the main window, so a test can set its
			// controls directly without a timer.
			frm_Set1 set = new frm_Set1("") { frm_Main = main };
			set.Show();
			return set;
		}

		private static void DoubleClick(Control control)
		{
			// OnDoubleClick is protected, so it is reached through reflection; it raises the
			// DoubleClick event that the dialog's handlers listen to.
			typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
		}

		[Fact]
		public void SitesAndKeywordsAreKeptInXmlDocAndShownInTheMainWindow()
		{
			frm_Main main = StartMain();
			When<frm_Set1>(set =>
			{
				Set(set, "txt_Weburl", "www.zhanzhang-biji.example");
				Click(set, "btn_Weburl");
				// A keyword is added to the site selected in listBox1, so the new site is selected
				// first.
				Get<ListBox>(set, "listBox1").SelectedIndex = 0;
				Set(set, "txt_Keyword", "排名");
				Click(set, "btn_Keyword");
				Set(set, "txt_Keyword", "优化");
				Click(set, "btn_Keyword");
				set.Close();
			});
			Click(main, "btn_Set1");

			Assert.Equal("<url value=\"www.zhanzhang-biji.example\"><keyword>排名</keyword><keyword>优化</keyword></url>", Sites());
			Assert.Equal(new[] { "www.zhanzhang-biji.example" }, Get<ComboBox>(main, "combo_Web").Items.Cast<string>());
			// Selecting the site is what fills combo_Keyword with that site's keywords.
			Get<ComboBox>(main, "combo_Web").SelectedIndex = 0;
			Assert.Equal(new[] { "排名", "优化" }, Get<ComboBox>(main, "combo_Keyword").Items.Cast<string>());
		}

		[Fact]
		public void SiteAndKeywordRulesRejectDuplicatesAndMalformedSites()
		{
			WriteSites("<url value=\"a.example\"><keyword>k1</keyword><keyword>k2</keyword></url>");
			frm_Set1 set = OpenSet1(StartMain());
			Set(set, "txt_Weburl", "a.example");
			List<string> duplicate = Answer(DialogResult.OK);
			Click(set, "btn_Weburl");
			Set(set, "txt_Weburl", "nodots");
			Click(set, "btn_Weburl");
			// Exactly one message box is expected, for the duplicate site; the site without a dot
			// is reported in its own text box instead.
			Assert.Single(duplicate);
			Assert.Equal("输入格式不正确", Get<TextBox>(set, "txt_Weburl").Text);

			Get<ListBox>(set, "listBox1").SelectedIndex = 0;
			Get<ListBox>(set, "listBox2").SelectedIndex = 0;
			// Yes confirms deleting the selected keyword k1, leaving k2 in the file and the list.
			Answer(DialogResult.Yes);
			Click(set, "button2");
			Assert.Equal("<url value=\"a.example\"><keyword>k2</keyword></url>", Sites());
			Assert.Equal(new[] { "k2" }, Get<ListBox>(set, "listBox2").Items.Cast<string>());
		}

		[Fact]
		public void AnUnreadableDataFileIsKeptWhenTheSitesDialogOpens()
		{
			frm_Main main = StartMain();
			// The trailing comment is what the dialog is expected to report as unreadable while it
			// still lists a.example. Closing the dialog must leave the file byte for byte as it
			// was.
			WriteSites("<url value=\"a.example\"><keyword>k1</keyword></url><!-- 注释 -->");
			string kept = ReadFile("xmlDoc.xml");
			frm_Set1 set = OpenSet1(main);
			Assert.Equal(new[] { "a.example" }, Get<ListBox>(set, "listBox1").Items.Cast<string>());
			List<string> unreadable = Answer(DialogResult.OK);
			set.Close();

			Assert.Single(unreadable);
			Assert.True(set.IsDisposed);
			Assert.Equal(kept, ReadFile("xmlDoc.xml"));
		}

		[Fact]
		public void DoubleClickingASiteOrAKeywordRenamesIt()
		{
			WriteSites("<url value=\"a.example\"><keyword>k1</keyword><keyword>k2</keyword></url>");
			frm_Set1 set = OpenSet1(StartMain());
			ListBox sites = Get<ListBox>(set, "listBox1"), keywords = Get<ListBox>(set, "listBox2");
			sites.SelectedIndex = 0;
			keywords.SelectedIndex = 1;
			// This is registered before the double click that opens the rename dialog; the second
			// keyword, k2, becomes k3.
			When<frm_EditKeyword>(edit => { Set(edit, "txt_Editkeyword", "k3"); Click(edit, "btn_Edit"); });
			DoubleClick(keywords);
			Assert.Equal(new[] { "k1", "k3" }, keywords.Items.Cast<string>());

			When<frm_EditWeb>(edit => { Set(edit, "txt_Editweb", "b.example"); Click(edit, "btn_Edit"); });
			DoubleClick(sites);
			Assert.Equal(new[] { "b.example" }, sites.Items.Cast<string>());
			// Renaming the site keeps its keywords, including the one just renamed.
			Assert.Equal("<url value=\"b.example\"><keyword>k1</keyword><keyword>k3</keyword></url>", Sites());
		}

		[Fact]
		public void ExportedSitesImportIntoAnotherListAddingOnlyWhatItLacks()
		{
			WriteSites("<url value=\"a.example\"><keyword>k1</keyword></url><url value=\"b.example\"><keyword>k2</keyword></url>");
			frm_Set1 set = OpenSet1(StartMain());
			string file = Path.Combine(this.Dir, "export.xml");
			When<frm_Exportdata>(export => { Set(export, "txt_Path", file); Answer(DialogResult.OK); Click(export, "btn_Export"); });
			Click(set, "btn_Exportdata");
			// The sites are replaced after the export, so the import meets a.example again with an
			// extra keyword k0 and no b.example.
			WriteSites("<url value=\"a.example\"><keyword>k0</keyword><keyword>k1</keyword></url>");

			List<string> unreadable = null;
			When<frm_Importdata>(import => { Set(import, "txt_Path", file + ".missing"); unreadable = Answer(DialogResult.OK); Click(import, "btn_Import"); import.Close(); });
			Click(set, "btn_Importdata");
			Assert.Single(unreadable);
			Assert.Equal("<url value=\"a.example\"><keyword>k0</keyword><keyword>k1</keyword></url>", Sites());

			When<frm_Importdata>(import => { Set(import, "txt_Path", file); Answer(DialogResult.OK); Click(import, "btn_Import"); });
			Click(set, "btn_Importdata");
			// The import adds only b.example with k2. a.example keeps k0 and k1, and its exported
			// k1 is not added twice.
			Assert.Equal("<url value=\"a.example\"><keyword>k0</keyword><keyword>k1</keyword></url><url value=\"b.example\"><keyword>k2</keyword></url>", Sites());
			Assert.Equal(new[] { "a.example", "b.example" }, Get<ListBox>(set, "listBox1").Items.Cast<string>());
		}

		[Fact]
		public void SearchSettingsShowTheFileAndWriteItBackInItsShape()
		{
			frm_Main main = StartMain();
			string shown = null;
			When<frm_Set2>(settings =>
			{
				shown = string.Join(" ", Get<ComboBox>(settings, "combo_Google").Text, Get<ComboBox>(settings, "combo_Yahoo").Text, Get<RadioButton>(settings, "rdo_Baidu1").Checked, Get<NumericUpDown>(settings, "numupd_Page").Value, Get<NumericUpDown>(settings, "numupd_Time").Value);
				Get<ComboBox>(settings, "combo_Google").SelectedItem = "en";
				Get<ComboBox>(settings, "combo_Yahoo").SelectedItem = "zh-TW";
				Get<RadioButton>(settings, "rdo_Baidu0").Checked = true;
				Get<NumericUpDown>(settings, "numupd_Page").Value = 20;
				Get<NumericUpDown>(settings, "numupd_Time").Value = 5;
				Click(settings, "btn_Save");
			});
			Click(main, "btn_Set3");

			Assert.Equal("zh-CN zh-CN True 10 3", shown);
			// Parsing through InnerXml drops whitespace-only nodes, so the check ignores how the
			// file is indented.
			Assert.Equal("<Engine><Google>en</Google><Yahoo>zh-TW</Yahoo></Engine><Baidu>0</Baidu><Page>20</Page><Time>5</Time>", new XmlDocument { InnerXml = ReadFile("propertiesSet.xml") }.DocumentElement.InnerXml);
		}

		[Fact]
		public void SingleQueryResultIsSavedAsHeaderAndRowToTheFileNamed()
		{
			frm_Main main = StartMain();
			Set(main, "combo_Web", "a.example");
			Set(main, "combo_Keyword", "k");
			Set(main, "txt_Baidu", "搜索排名为3");
			string file = Path.Combine(this.Dir, "result.txt");
			List<string> noPath = null;
			When<frm_SearchResult>(result =>
			{
				// The first save, with no path set, is expected to show one message box.
				noPath = Answer(DialogResult.OK);
				Click(result, "btn_Save");
				Set(result, "txt_Path", file);
				Answer(DialogResult.OK);
				Click(result, "btn_Save");
			});
			Click(main, "btn_exportResults");

			Assert.Single(noPath);
			// A header of nine columns and one row: the site, the keyword, the Baidu text and six
			// empty engine columns.
			Assert.Equal(new[] { "网址\t关键字\t百度\tGoogle\tYahoo\tsoso\tbing\t搜狗\t有道", "a.example\tk\t搜索排名为3\t\t\t\t\t\t" }, File.ReadAllLines(file));
		}

		[Fact]
		public void AboutBoxShowsTheVersionAndTheMachineCode()
		{
			frm_Main main = StartMain();
			string version = null, code = null;
			When<zhuce_tishi>(about => { version = Get<Label>(about, "lab_Version").Text; code = Get<TextBox>(about, "txt_Machine").Text; Click(about, "btn_Close"); });
			Get<ToolStripMenuItem>(main, "关于软件ToolStripMenuItem").PerformClick();

			Assert.Equal("当前版本：V5.0.1", version);
			// The machine code is expected as 24 upper-case hexadecimal digits.
			Assert.Matches("^[0-9A-F]{24}$", code);
		}
	}
}
