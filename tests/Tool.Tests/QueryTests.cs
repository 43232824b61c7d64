/*
 * Runs the main form's single and batch rank queries, keyword density and result export through
 * its controls, then checks the rank text in the seven engine boxes, the link tags, the exported
 * files and the density dialog. Each test builds a form with StartMain or Typed, sets values, and
 * triggers a query through the helpers, which wait for the status label before returning. Settings
 * changes are made in frm_Set2 and saved before the next query reads them. The batch tests first
 * write the saved sites and keywords with WriteSites.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tool.Tests
{
	/// <summary>Rank queries, batch queries and keyword density against the stand-in engines and sites.</summary>
	public class QueryTests : ProgramTest
	{
		/// <summary>
		/// The order matters: Results returns texts in this order, so index 0 is Baidu and
		/// Skip(1).Take(2) picks Google and Yahoo.
		/// </summary>
		private static readonly string[] boxes = { "txt_Baidu", "txt_Google", "txt_Yahoo", "txt_Sousou", "txt_Bing", "txt_Sougou", "txt_Youdao" };

		private static string[] Results(frm_Main main)
		{
			return boxes.Select(box => Get<TextBox>(main, box).Text).ToArray();
		}

		/// <summary>
		/// Ticks chk_All so every engine is queried unless a test unticks one afterwards.
		/// </summary>
		private static frm_Main Typed(string site, string keyword)
		{
			frm_Main main = StartMain();
			Set(main, "combo_Web", site);
			Set(main, "combo_Keyword", keyword);
			Get<CheckBox>(main, "chk_All").Checked = true;
			return main;
		}

		private static void Search(frm_Main main)
		{
			Click(main, "btn_Search");
			// Returns only once the status label shows the single-query finished text, so the
			// asserts read completed results.
			WaitFor(() => Get<Label>(main, "Lb_sousuo").Text == "查询完毕！");
		}

		private static void Settings(frm_Main main, Action<frm_Set2> change)
		{
			// The save handler is set up before btn_Set3 is clicked, since that click is what
			// brings up frm_Set2.
			When<frm_Set2>(set => { change(set); Click(set, "btn_Save"); });
			Click(main, "btn_Set3");
		}

		private static LinkLabel[] Batch(frm_Main main)
		{
			Get<CheckBox>(main, "chk_All").Checked = true;
			Click(main, "btn_Searchall");
			// The batch finished text differs from the single-query one, so Search's wait cannot
			// be reused here.
			WaitFor(() => Get<Label>(main, "Lb_sousuo").Text == "批量查询查询完毕！");
			return Get<Panel>(main, "panel").Controls.OfType<LinkLabel>().ToArray();
		}

		[Fact]
		public void SingleQueryOfATypedKeywordShowsEachTickedEnginesRank()
		{
			frm_Main main = Typed("www.paiming-shouce.example", "排名");
			Get<CheckBox>(main, "chk_Google").Checked = false;
			Search(main);

			// The unticked Google box shows the not-selected text instead of a rank, while the
			// other six still report rank 3.
			Assert.Equal(new[] { "搜索排名为3", "用户未选择", "搜索排名为3", "搜索排名为3", "搜索排名为3", "搜索排名为3", "搜索排名为3" }, Results(main));
			Assert.Equal("http://www.baidu.com/s?lm=0&si=&rn=10&ie=gb2312&ct=0&cl=3&wd=%C5%C5%C3%FB&pn=0", Get<LinkLabel>(main, "linkLab_Baidu").Tag);
		}

		[Fact]
		public void SingleQueryGoesOnToLaterPagesUpToTheLastOne()
		{
			frm_Main main = Typed("www.zhanzhang-biji.example", "排名");
			Search(main);
			// Rank 12 lies past the first page, so the query had to go on to page 2, as the Sogou
			// link's page parameter shows.
			Assert.All(Results(main), result => Assert.Equal("搜索排名为12", result));
			Assert.EndsWith("&page=2", (string)Get<LinkLabel>(main, "linkLab_Sogou").Tag);

			Get<NumericUpDown>(main, "numupd_End").Value = 1;
			Search(main);
			// With the last page set to 1, a rank-12 result is never reached and every engine
			// reports it was not found in the first page.
			Assert.All(Results(main), result => Assert.Equal("在前1页中未发现", result));

			//百度 and 谷歌 show the results per page of the settings, the others ten
			Settings(main, set => Get<NumericUpDown>(set, "numupd_Page").Value = 5);
			Set(main, "combo_Web", "www.neirong-yingxiao.example");
			Set(main, "combo_Keyword", "排名");
			Get<NumericUpDown>(main, "numupd_End").Value = 2;
			Search(main);
			// Rank 7 needs two pages at 5 per page for Baidu and Google, but fits on the first
			// page for engines showing ten.
			Assert.All(Results(main), result => Assert.Equal("搜索排名为7", result));
		}

		[Fact]
		public void SecondQueryWithAnEngineUntickedFinishesAndCanBeExported()
		{
			frm_Main main = Typed("www.zhanzhang-biji.example", "排名");
			Search(main);
			Get<CheckBox>(main, "chk_Google").Checked = false;
			Search(main);

			Assert.Equal("用户未选择", Get<TextBox>(main, "txt_Google").Text);
			// Export stays enabled after a second query in which one engine is unticked.
			Assert.True(Get<Button>(main, "btn_exportResults").Enabled);
		}

		[Fact]
		public void GoogleAndYahooRankInEachLanguageOfTheSettings()
		{
			frm_Main main = Typed("www.zhanzhang-biji.example", "排名");
			foreach (string language in new[] { "zh-TW", "en" })
			{
				Settings(main, set =>
				{
					Get<ComboBox>(set, "combo_Google").SelectedItem = language;
					Get<ComboBox>(set, "combo_Yahoo").SelectedItem = language;
				});
				Search(main);
				// Both languages must give the same rank 12 for Google and Yahoo.
				Assert.Equal(new[] { "搜索排名为12", "搜索排名为12" }, Results(main).Skip(1).Take(2));
			}
		}

		[Fact]
		public void BaiduCountsThePaidEntriesOnlyWhenTheSettingSaysSo()
		{
			frm_Main main = Typed("www.paiming-shouce.example", "排名");
			Search(main);
			Assert.Equal("搜索排名为3", Results(main)[0]);

			Settings(main, set => Get<RadioButton>(set, "rdo_Baidu0").Checked = true);
			Search(main);
			// Selecting rdo_Baidu0 makes Baidu count paid entries too, which moves the same site
			// from rank 3 to rank 6.
			Assert.Equal("搜索排名为6", Results(main)[0]);
		}

		[Fact]
		public void BatchQueryQueriesEverySavedKeywordOfTheSiteAndShowsEachOnItsLink()
		{
			WriteSites("<url value=\"www.zhanzhang-biji.example\"><keyword>排名</keyword><keyword>优化</keyword></url><url value=\"www.neirong-yingxiao.example\"><keyword>外链</keyword></url>");
			frm_Main main = StartMain();
			Settings(main, set => Get<NumericUpDown>(set, "numupd_Time").Value = 0);
			LinkLabel[] links = Batch(main);

			// Only the first saved site's two keywords get links; the other site's keyword is not
			// queried.
			Assert.Equal(new[] { "排名", "优化" }, links.Select(link => link.Text));
			Call(main, "button_Click", links[1]);
			// Clicking a keyword's link loads that keyword's stored results back into the boxes.
			Assert.All(Results(main), result => Assert.Equal("搜索排名为4", result));
			Call(main, "button_Click", links[0]);
			Assert.All(Results(main), result => Assert.Equal("搜索排名为12", result));
		}

		[Fact]
		public void StopLeavesTheKeywordsAfterTheCurrentOneUnqueried()
		{
			WriteSites("<url value=\"www.zhanzhang-biji.example\"><keyword>排名</keyword><keyword>优化</keyword><keyword>外链</keyword></url>");
			frm_Main main = StartMain();
			Settings(main, set => Get<NumericUpDown>(set, "numupd_Time").Value = 2);
			Get<CheckBox>(main, "chk_All").Checked = true;
			Click(main, "btn_Searchall");
			// The two-second interval leaves time to press stop after the first keyword has a
			// result but before the last one is queried.
			WaitFor(() => Get<string>(main, "keywordresult").Contains("*"));
			Click(main, "btn_Stop");
			LinkLabel[] links = Batch(main);

			Call(main, "button_Click", links[2]);
			// The third keyword keeps the stop message, while the first keeps the rank it got
			// before the stop.
			Assert.All(Results(main), result => Assert.Equal("用户停止批量查询", result));
			Call(main, "button_Click", links[0]);
			Assert.All(Results(main), result => Assert.Equal("搜索排名为12", result));
		}

		[Fact]
		public void BatchExportWritesResultHtmlAndTheXlsFile()
		{
			string html = Path.Combine(Application.StartupPath, "Result.html");
			string xls = Path.Combine(Application.StartupPath, "www.zhanzhang-biji.example_" + DateTime.Now.ToString("yyyy-MM-dd") + ".xls");
			File.Delete(html);
			// Old files are deleted first so the wait below cannot pass on a previous run's
			// output.
			File.Delete(xls);
			WriteSites("<url value=\"www.zhanzhang-biji.example\"><keyword>排名</keyword><keyword>优化</keyword></url>");
			frm_Main main = StartMain();
			Settings(main, set => Get<NumericUpDown>(set, "numupd_Time").Value = 0);
			Batch(main);
			Click(main, "btn_exportResults");

			WaitFor(() => File.Exists(xls) && File.Exists(html) && ReadFile(html).Contains("</html>"));
			// The first four lines of the xls file are skipped; each remaining line is the keyword
			// and then its seven results, tab-separated.
			Assert.Equal(new[] { "排名\t搜索排名为12\t搜索排名为12\t搜索排名为12\t搜索排名为12\t搜索排名为12\t搜索排名为12\t搜索排名为12", "优化\t搜索排名为4\t搜索排名为4\t搜索排名为4\t搜索排名为4\t搜索排名为4\t搜索排名为4\t搜索排名为4" }, File.ReadAllLines(xls).Skip(4));
			Assert.Contains("<td><b>优化</b></td><td>搜索排名为4</td>", ReadFile(html));
			// The export must finish without leaving a message box open.
			Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), form => form.GetType().Name == "MessageBoxForm");
			File.Delete(html);
			File.Delete(xls);
		}

		[Fact]
		public void KeywordDensityCountsTheKeywordInThePagesVisibleText()
		{
			string[] page = File.ReadAllLines("pages.txt").First(line => line.StartsWith("http://www.paiming-shouce.example/")).Split('\t');
			int length = (page[2] + " " + page[3]).Length;
			frm_Main main = Typed("www.paiming-shouce.example", "排名");
			string shown = null;
			When<frm_Keyword>(density => { shown = Get<Label>(density, "lab_Result").Text; density.Close(); });
			Click(main, "btn_Keyword");
			// The expected density is count times keyword length times 100 over text length: 3 × 2
			// × 100 = 600, so a text of 200 characters gives 3.00%.
			Assert.Equal("出现次数：3 次\n文本长度：" + length + " 字符\n关键字密度：" + (600.0 / length).ToString("0.00") + "%", shown);

			Set(main, "combo_Web", "www.nowhere.example");
			Set(main, "combo_Keyword", "排名");
			When<frm_Keyword>(density => { shown = Get<Label>(density, "lab_Result").Text; density.Close(); });
			Click(main, "btn_Keyword");
			// A site with no page to fetch makes the dialog show the fetch-failed text instead of
			// counts.
			Assert.Equal("数据获取失败", shown);
		}
	}
}
