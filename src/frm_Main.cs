/*
 * Main window of a keyword rank checker. For a site and a keyword it fetches result pages from
 * seven search engines on separate threads, finds the site's first occurrence in each page's HTML
 * and turns the count of result markers before it into a rank. Shared arrays indexed 0 to 6
 * (Baidu, Google, Yahoo, Soso, Bing, Sogou, Youdao) hold each engine's running flag, current page
 * and page charset, and a worker clears its flag when it is done. A single query is watched by a
 * timer. A batch query walks every keyword stored for the site in an XML file, waits on the flags
 * before each next keyword, and collects the results in delimited strings that feed the keyword
 * links and the HTML and Excel exports. At startup it loads the settings and site files and
 * reports the machine to a web service, whose reply can show an update notice, start an updater or
 * close the window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Tool.localhost;

namespace Tool
{
  public class frm_Main : Form
  {
    /// <summary>
    /// Endpoint given to the web service proxy by load_web and send_web; the reply is handled in
    /// look_webserver.
    /// </summary>
    public static string web_server_url = "http://vip.soft-vendor.example/tab/koqaazvd.asmx";
    /// <summary>
    /// Sent in the startup report and written to the updater descriptor as its type id field.
    /// </summary>
    public static string banben_id = "1566";
    /// <summary>
    /// Shown in the window title and sent as the version field of the startup report.
    /// </summary>
    public static string banben_hao = "5.0.1";
    /// <summary>
    /// Startup folder; the engine icons, the updater descriptor and the updater executable are all
    /// resolved under it.
    /// </summary>
    public static string exe_url = Application.StartupPath;
    /// <summary>
    /// BIOS version read once through WMI when the class is first used; it is the second field of
    /// the startup report. An exception from the WMI query here surfaces as a type-initialization
    /// failure of the form class.
    /// </summary>
    public static string unique = frm_Main.retrun_unique();
    /// <summary>
    /// Batch keyword list with each keyword followed by ';', e.g. 'a;b;'. Splitting it on ';' gives
    /// a trailing empty element, which is why every consumer loops only to Length - 1.
    /// </summary>
    private string keywordStr = "";
    /// <summary>
    /// Batch results: one segment per keyword ended by '*', each segment holding the seven engine
    /// texts in index order separated by ';'. Two keywords look like 'r0;...;r6;*r0;...;r6;*'.
    /// button_Click and both exports split it first on '*' and then on ';'.
    /// </summary>
    private string keywordresult = "";
    /// <summary>
    /// Excel file name, site_yyyy-MM-dd.xls, set by both exports so that the HTML report can link
    /// to the workbook.
    /// </summary>
    private string fileName = "";
    private string picture_href = "";
    /// <summary>
    /// Worker threads of a single query, kept in fields so that timer1_Tick can poll IsAlive on
    /// them; batch queries use local threads instead.
    /// </summary>
    public Thread baidu_xiancheng;
    public Thread sousou_xiancheng;
    public Thread guge_xiancheng;
    public Thread youdao_xiancheng;
    public Thread biying_xiancheng;
    public Thread yahu_xiancheng;
    public Thread sougou_xiancheng;
    private object monitor = new object();
    private GroupBox gropbo_set;
    private GroupBox gropbo_result;
    private Button btn_Set3;
    private NumericUpDown numupd_End;
    private NumericUpDown numupd_Start;
    private Button btn_Search;
    private Button btn_Searchall;
    private Button btn_Stop;
    private Button btn_Set2;
    private Button btn_Set1;
    private GroupBox gropbo_Search;
    private ComboBox combo_Keyword;
    private ComboBox combo_Web;
    private Label lab_Page;
    private Label lab_Keyword;
    private Label lab_Web;
    private Button btn_Keyword;
    private CheckBox chk_Bing;
    private CheckBox chk_Soso;
    private CheckBox chk_Yahoo;
    private CheckBox chk_Google;
    private CheckBox chk_Baidu;
    private TextBox txt_Youdao;
    private TextBox txt_Sougou;
    private TextBox txt_Bing;
    private TextBox txt_Sousou;
    private TextBox txt_Yahoo;
    private TextBox txt_Google;
    private TextBox txt_Baidu;
    private CheckBox chk_All;
    private CheckBox chk_Youdao;
    private CheckBox chk_Sougou;
    private Label lab_Result;
    private LinkLabel linkLab_Baidu;
    private LinkLabel linkLab_Youdao;
    private LinkLabel linkLab_Sogou;
    private LinkLabel linkLab_Bing;
    private LinkLabel linkLab_Soso;
    private LinkLabel linkLab_Yahoo;
    private Button btn_exportResults;
    private GroupBox groupBox1;
    private Label label4;
    private LinkLabel linkLab_Status1;
    private MenuStrip menuStrip1;
    private ToolStripMenuItem 帮助ToolStripMenuItem;
    private ToolStripMenuItem 关于软件ToolStripMenuItem;
    private LinkLabel linkLab_Google;
    private Panel panel1;
    private Panel panel = new Panel();
    private string total_keyword = "";
    private string total_web = "";
    /// <summary>
    /// True when the last started query was a batch; it decides what Stop and export do.
    /// </summary>
    private bool flag = false;
    /// <summary>
    /// Set by the Stop button. Produce checks it before each keyword and records stop texts instead
    /// of querying.
    /// </summary>
    private bool stop = false;
    private Label Lb_sousuo;
    private List<string> resultStr = new List<string>();
    /// <summary>
    /// Per-engine running flag, indexes 0 Baidu, 1 Google, 2 Yahoo, 3 Soso, 4 Bing, 5 Sogou, 6
    /// Youdao. backAll sets all of them to true; a worker, resRep or Stop sets its entry to false,
    /// and execute waits on each entry until it turns false.
    /// </summary>
    private bool[] searchStop = new bool[7]
    {
      true,
      true,
      true,
      true,
      true,
      true,
      true
    };
    /// <summary>
    /// Charset used both to decode each engine's page and to percent-encode the keyword, in the
    /// same index order as searchStop.
    /// </summary>
    private string[] encoding = new string[7]
    {
      "gb2312",
      "UTF-8",
      "UTF-8",
      "gb2312",
      "UTF-8",
      "gb2312",
      "UTF-8"
    };
    /// <summary>
    /// Accumulator of rps; it is not reset between calls, so each call appends to the text left by
    /// earlier ones.
    /// </summary>
    private string returnRps = "";
    /// <summary>
    /// Current result page per engine. backAll resets it to the start page, and a worker increments
    /// it before calling itself again when the site is not on the page.
    /// </summary>
    private int[] inpage = new int[7]{ 1, 1, 1, 1, 1, 1, 1 };
    /// <summary>
    /// Language variant that picks the URL and marker set in searchBy_Google and searchBy_Yahoo:
    /// zh-CN, zh-TW or en. Any other value makes those workers stop right after the 'querying'
    /// report. The initial values equal the ones written into a new settings file.
    /// </summary>
    private string google_language = "zh-CN";
    private string yahoo_language = "zh-CN";
    /// <summary>
    /// 1 counts only organic result markers for Baidu ranks; any other value also counts the
    /// promoted entries before the match.
    /// </summary>
    private int baidu_jingjia = 1;
    /// <summary>
    /// Results per page, used in the Baidu and Google URLs and rank offsets; the other engines use
    /// a fixed 10.
    /// </summary>
    private int pages = 10;
    /// <summary>
    /// Pause between batch keywords in milliseconds; the file stores seconds, so 3 becomes 3000.
    /// </summary>
    private int sleeptime = 3000;
    private System.Windows.Forms.Timer timer1;
    private IContainer components;
    private Panel panel3;
    private Panel panel2;
    private PictureBox pictureBox7;
    private PictureBox pictureBox6;
    private PictureBox pictureBox5;
    private PictureBox pictureBox4;
    private PictureBox pictureBox3;
    private PictureBox pictureBox2;
    private PictureBox pictureBox1;
    private Label Lb_new;
    private LinkLabel linkLabel1;
    private Label Lb_tishi;
    private Label label3;
    private Label label2;

    public frm_Main()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// Settings are read before the site list. The web service check runs on its own thread so the
    /// window can appear while the check waits, and send_web afterwards contacts the service only
    /// when the current minute is 30.
    /// </summary>
    private void frm_Main_Load(object sender, EventArgs e)
    {
      // Icons load from an img folder under the startup path; the boxes start hidden in the
      // designer layout.
      this.pictureBox1.ImageLocation = frm_Main.exe_url + "//img//baidu.jpg";
      this.pictureBox2.ImageLocation = frm_Main.exe_url + "//img//yahu.jpg";
      this.pictureBox3.ImageLocation = frm_Main.exe_url + "//img//biying.jpg";
      this.pictureBox4.ImageLocation = frm_Main.exe_url + "//img//youdao.jpg";
      this.pictureBox5.ImageLocation = frm_Main.exe_url + "//img//guge.jpg";
      this.pictureBox6.ImageLocation = frm_Main.exe_url + "//img//sousou.jpg";
      this.pictureBox7.ImageLocation = frm_Main.exe_url + "//img//sougou.jpg";
      this.Text = "SKYCC营销软件系列-SEO关键词排名查询工具                        当前版本:  V" + frm_Main.banben_hao + "             ";
      // Turns off the cross-thread check so worker threads can read and write controls directly;
      // for example, Produce reads combo_Web.Text and execute reads the result text boxes.
      Control.CheckForIllegalCrossThreadCalls = false;
      this.Lb_sousuo.Visible = false;
      this.Initialize_propertiesSet();
      this.Initialize_xmlDoc();
      // A foreground thread keeps the process alive until the service call returns, even if the
      // window closes first.
      new Thread(new ThreadStart(this.load_web))
      {
        IsBackground = false
      }.Start();
      this.send_web();
    }

    /// <summary>
    /// Downloads a fixed page, keeps the last image URL the regex matches (each match overwrites
    /// url) and loads that image from the web. Any failure is swallowed, including no match leaving
    /// url empty.
    /// </summary>
    private void load_Picture()
    {
      try
      {
        string url = "";
        string htmlString = this.getHtmlString("http://www.rank-tools.example/keywordtools/gg.htm", "gb2312");
        foreach (Match match in new Regex("http://[a-z0-9A-Z.?/_]*.(jpg|jpeg|gif|png)", RegexOptions.IgnoreCase).Matches(htmlString))
          url = match.ToString();
        Image.FromStream(WebRequest.Create(new Uri(url)).GetResponse().GetResponseStream());
      }
      catch
      {
      }
    }

    /// <summary>
    /// Async callback that re-enables the search and export buttons only when every engine flag is
    /// false, then completes the delegate call, so any exception from the call is rethrown here.
    /// </summary>
    private void CallBackMethod(IAsyncResult ar)
    {
      if (!this.searchStop[0] && !this.searchStop[1] && !this.searchStop[2] && !this.searchStop[3] && !this.searchStop[4] && !this.searchStop[5] && !this.searchStop[6])
      {
        this.btn_Search.Enabled = true;
        this.btn_Searchall.Enabled = true;
        this.btn_exportResults.Enabled = true;
      }
      ((frm_Main.DelegateName) ar.AsyncState).EndInvoke(ar);
    }

    /// <summary>
    /// Completes an asynchronous DelegateName call without touching the UI.
    /// </summary>
    private void CallBackMethod2(IAsyncResult ar)
    {
      ((frm_Main.DelegateName) ar.AsyncState).EndInvoke(ar);
    }

    /// <summary>
    /// Completion callback of the batch started in btn_Searchall_Click; it runs on a pool thread
    /// after Produce returns. EndInvoke rethrows any exception from Produce, which is shown in a
    /// message box, and add_Thread is then posted to the UI thread to build the keyword links.
    /// </summary>
    private void ThreadStopInfo(IAsyncResult asyncResult)
    {
      try
      {
        ((frm_Main.DelegateName) asyncResult.AsyncState).EndInvoke(asyncResult);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "批量查询错误提示");
      }
      try
      {
        // BeginInvoke on a control queues add_Thread on the UI thread without waiting for it to
        // run.
        this.gropbo_result.BeginInvoke(new frm_Main.Add_ThisThread(this.add_Thread));
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "结束批量查询的线程错误提示");
      }
    }

    private void CallBackThreadStop(IAsyncResult asyncResult)
    {
    }

    /// <summary>
    /// Builds one link per batch keyword in the reusable panel. Each link's Name is its keyword
    /// index, which button_Click uses to pick that keyword's result segment. With no keywords, only
    /// the search buttons are re-enabled and export stays off.
    /// </summary>
    private void add_Thread()
    {
      this.panel.Location = new Point(9, 0);
      this.panel.Size = new Size(700, 58);
      this.panel.AutoScroll = false;
      // keywordStr ends with ';', so 'a;b;' splits into three items and Length - 1 gives 2
      // keywords; an empty keywordStr gives one item and takes the else branch.
      string[] keywords = Regex.Split(this.keywordStr, ";", RegexOptions.IgnoreCase);
      if (keywords.Length - 1 != 0)
      {
        for (int index = 0; index < keywords.Length - 1; ++index)
        {
          // The first nine links go in a row at y 20 and later ones at y 45, starting again from
          // the left: index 4 sits at x 12 + 4*75 = 312, and index 10 at x 12 + 1*75 = 87.
          if (index < 9)
          {
            LinkLabel linkLabel = new LinkLabel();
            linkLabel.Name = index.ToString();
            linkLabel.Text = keywords[index];
            linkLabel.Location = new Point(12 + index * 75, 20);
            linkLabel.Size = new Size(75, 23);
            linkLabel.Click += new EventHandler(this.button_Click);
            this.panel.Controls.Add(linkLabel);
          }
          else
          {
            LinkLabel linkLabel = new LinkLabel();
            linkLabel.Name = index.ToString();
            linkLabel.Text = keywords[index];
            linkLabel.Location = new Point(12 + (index - 9) * 75, 45);
            linkLabel.Size = new Size(75, 23);
            linkLabel.Click += new EventHandler(this.button_Click);
            this.panel.Controls.Add(linkLabel);
          }
        }
        // The panel is added after Lb_sousuo, so it becomes panel1.Controls[1], the index
        // button_Click looks in.
        this.panel1.Controls.Add(this.panel);
        this.btn_exportResults.Enabled = true;
        this.Lb_sousuo.Text = "批量查询查询完毕！";
      }
      else
        this.btn_exportResults.Enabled = false;
      this.btn_Search.Enabled = true;
      this.btn_Searchall.Enabled = true;
    }

    /// <summary>
    /// Creates an empty site file with root Web on first run. Otherwise it fills the site box from
    /// each child's value attribute and the keyword box from that child's keyword elements. Errors
    /// are swallowed, for example selecting index 0 in a file with no sites.
    /// </summary>
    private void Initialize_xmlDoc()
    {
      try
      {
        if (!File.Exists("xmlDoc.xml"))
        {
          XmlTextWriter xmlTextWriter = new XmlTextWriter("xmlDoc.xml", Encoding.UTF8);
          xmlTextWriter.Formatting = Formatting.Indented;
          xmlTextWriter.WriteStartDocument();
          xmlTextWriter.WriteStartElement("Web");
          xmlTextWriter.WriteEndElement();
          xmlTextWriter.Close();
        }
        else
        {
          XmlDocument xmlDocument = new XmlDocument();
          xmlDocument.Load("xmlDoc.xml");
          foreach (XmlNode childNode1 in xmlDocument.SelectSingleNode("Web").ChildNodes)
          {
            XmlElement xmlElement = (XmlElement) childNode1;
            // Setting Text fires combo_Web_TextChanged, which empties the keyword list when the
            // text changes, so after the loop the list holds only the last site's keywords. The
            // comparison below matches the text just set.
            this.combo_Web.Text = xmlElement.GetAttribute("value");
            this.combo_Web.Items.Add(xmlElement.GetAttribute("value"));
            if (xmlElement.GetAttribute("value") == this.combo_Web.Text)
            {
              foreach (XmlNode childNode2 in xmlElement.ChildNodes)
              {
                XmlElement xe = (XmlElement) childNode2;
                if (xe.Name == "keyword")
                {
                  this.combo_Keyword.Items.Add(xe.InnerText);
                  this.combo_Keyword.SelectedIndex = 0;
                }
              }
            }
          }
          // Selecting the first site fires combo_Web_SelectedIndexChanged, which reloads the
          // keyword list for that site.
          this.combo_Web.SelectedIndex = 0;
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Writes a default settings file if none exists. Otherwise it reads values by child position,
    /// not by element name, so the order Engine (Google, Yahoo), Baidu, Page, Time must be kept. A
    /// malformed file leaves the field defaults because errors are swallowed.
    /// </summary>
    private void Initialize_propertiesSet()
    {
      try
      {
        if (!File.Exists("propertiesSet.xml"))
        {
          XmlTextWriter xmlTextWriter = new XmlTextWriter("propertiesSet.xml", Encoding.UTF8);
          xmlTextWriter.Formatting = Formatting.Indented;
          xmlTextWriter.WriteStartDocument();
          xmlTextWriter.WriteStartElement("Set");
          xmlTextWriter.WriteStartElement("Engine");
          xmlTextWriter.WriteElementString("Google", "zh-CN");
          xmlTextWriter.WriteElementString("Yahoo", "zh-CN");
          xmlTextWriter.WriteEndElement();
          xmlTextWriter.WriteElementString("Baidu", "1");
          xmlTextWriter.WriteElementString("Page", "10");
          xmlTextWriter.WriteElementString("Time", "3");
          xmlTextWriter.WriteEndElement();
          xmlTextWriter.Close();
        }
        else
        {
          XmlDocument xmlDocument = new XmlDocument();
          xmlDocument.Load("propertiesSet.xml");
          XmlNodeList childNodes = xmlDocument.SelectSingleNode("Set").ChildNodes;
          this.google_language = childNodes[0].ChildNodes.Item(0).InnerText;
          this.yahoo_language = childNodes[0].ChildNodes.Item(1).InnerText;
          this.baidu_jingjia = Convert.ToInt32(childNodes[1].InnerText);
          this.pages = Convert.ToInt32(childNodes[2].InnerText);
          this.sleeptime = Convert.ToInt32(childNodes[3].InnerText) * 1000;
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Opens the site settings dialog modally for the current site text and gives it a reference to
    /// this form.
    /// </summary>
    private void btn_Set1_Click(object sender, EventArgs e)
    {
      frm_Set1 frmSet1 = new frm_Set1(this.combo_Web.Text);
      frmSet1.ShowInTaskbar = false;
      frmSet1.frm_Main = this;
      frmSet1.Owner = this;
      frmSet1.ShowDialog();
    }

    /// <summary>
    /// Opens the same dialog as btn_Set1_Click from the second settings button.
    /// </summary>
    private void btn_Set2_Click(object sender, EventArgs e)
    {
      frm_Set1 frmSet1 = new frm_Set1(this.combo_Web.Text);
      frmSet1.ShowInTaskbar = false;
      frmSet1.frm_Main = this;
      frmSet1.Owner = this;
      frmSet1.ShowDialog();
    }

    /// <summary>
    /// Opens the second settings dialog modally; each query re-reads propertiesSet.xml when it
    /// starts.
    /// </summary>
    private void btn_Set3_Click(object sender, EventArgs e)
    {
      frm_Set2 frmSet2 = new frm_Set2();
      frmSet2.ShowInTaskbar = false;
      frmSet2.Owner = this;
      frmSet2.ShowDialog();
    }

    /// <summary>
    /// Validates the site and keyword the same way as the search buttons, then opens the keyword
    /// dialog for them; exceptions are swallowed.
    /// </summary>
    private void btn_Keyword_Click(object sender, EventArgs e)
    {
      try
      {
        if ("" == this.combo_Keyword.Text)
        {
          MessageBox.Show("关键字不能为空!");
        }
        else if ("" == this.combo_Web.Text)
        {
          MessageBox.Show("网址不能为空!");
        }
        else
        {
          // Loose host check that needs at least one 'label.' followed by another label:
          // 'example.com' passes and 'localhost' fails. IsMatch also accepts such a match anywhere
          // inside longer text.
          if (!new Regex("([\\w-]+\\.)+[\\w-]+(/[\\w- ./?%&=]*)?").IsMatch(this.combo_Web.Text.Trim()))
          {
            MessageBox.Show("请输入合法的网址!");
          }
          else
          {
            string web = this.combo_Web.Text;
            string keyword = this.combo_Keyword.Text;
            frm_Keyword frmKeyword = new frm_Keyword(web, keyword);
            frmKeyword.ShowInTaskbar = false;
            frmKeyword.Owner = this;
            frmKeyword.ShowDialog();
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Copies the state of the 'all' box onto the seven engine boxes, both when checking and when
    /// unchecking.
    /// </summary>
    private void chk_All_CheckedChanged(object sender, EventArgs e)
    {
      if (!this.chk_All.Checked)
      {
        this.chk_Baidu.Checked = false;
        this.chk_Google.Checked = false;
        this.chk_Yahoo.Checked = false;
        this.chk_Soso.Checked = false;
        this.chk_Bing.Checked = false;
        this.chk_Sougou.Checked = false;
        this.chk_Youdao.Checked = false;
      }
      else
      {
        this.chk_Baidu.Checked = true;
        this.chk_Google.Checked = true;
        this.chk_Yahoo.Checked = true;
        this.chk_Soso.Checked = true;
        this.chk_Bing.Checked = true;
        this.chk_Sougou.Checked = true;
        this.chk_Youdao.Checked = true;
      }
    }

    /// <summary>
    /// Single query: validates input, re-reads the settings so dialog changes take effect, starts
    /// the timer that detects completion, then starts the workers. Lb_sousuo is shown and export
    /// disabled before validation, so both stay that way when validation fails.
    /// </summary>
    private void btn_Search_Click(object sender, EventArgs e)
    {
      this.Lb_sousuo.Visible = true;
      this.btn_exportResults.Enabled = false;
      this.flag = false;
      this.panel.Controls.Clear();
      Regex regex = new Regex("([\\w-]+\\.)+[\\w-]+(/[\\w- ./?%&=]*)?");
      if ("" == this.combo_Keyword.Text)
      {
        MessageBox.Show("关键字不能为空!");
      }
      else if ("" == this.combo_Web.Text)
      {
        MessageBox.Show("网址不能为空!");
      }
      else if (!regex.IsMatch(this.combo_Web.Text.Trim()))
      {
        MessageBox.Show("请输入合法的网址!");
      }
      else
      {
        // Unlike Initialize_propertiesSet, this read has no try, so a missing or malformed
        // settings file throws out of the handler.
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.Load("propertiesSet.xml");
        XmlNodeList childNodes = xmlDocument.SelectSingleNode("Set").ChildNodes;
        this.google_language = childNodes[0].ChildNodes.Item(0).InnerText;
        this.yahoo_language = childNodes[0].ChildNodes.Item(1).InnerText;
        this.baidu_jingjia = Convert.ToInt32(childNodes[1].InnerText);
        this.pages = Convert.ToInt32(childNodes[2].InnerText);
        this.sleeptime = Convert.ToInt32(childNodes[3].InnerText) * 1000;
        // timer1_Tick polls every 2 seconds and enables export once all selected workers have
        // ended.
        this.timer1.Enabled = true;
        this.start_Query();
      }
    }

    /// <summary>
    /// Resets per-engine state, then starts one thread per checked engine. Unchecked engines are
    /// marked 'not selected' and have their flag cleared, so nothing waiting on all flags waits for
    /// them.
    /// </summary>
    private void start_Query()
    {
      this.backAll();
      this.total_keyword = this.combo_Keyword.Text.Trim();
      this.total_web = this.combo_Web.Text;
      if (!this.chk_Baidu.Checked && !this.chk_Google.Checked && !this.chk_Yahoo.Checked && !this.chk_Soso.Checked && !this.chk_Bing.Checked && !this.chk_Sougou.Checked && !this.chk_Youdao.Checked)
      {
        MessageBox.Show("至少选择一个搜索引擎！");
      }
      else
      {
        this.Lb_sousuo.Text = "正在开始查询 关键词(" + this.total_keyword + ")....................";
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.Load("propertiesSet.xml");
        // Re-reads only the Baidu mode; the caller has already read the other settings.
        this.baidu_jingjia = Convert.ToInt32(xmlDocument.SelectSingleNode("Set").ChildNodes[1].InnerText);
        if (this.chk_Baidu.Checked)
        {
          // The thread is kept in a field so that timer1_Tick can tell whether it is still alive.
          this.baidu_xiancheng = new Thread(new ThreadStart(this.searchBy_Baidu));
          this.baidu_xiancheng.Start();
          this.baidu_xiancheng.IsBackground = true;
        }
        else
        {
          this.txt_Baidu.Text = "用户未选择";
          this.searchStop[0] = false;
        }
        if (this.chk_Google.Checked)
        {
          this.guge_xiancheng = new Thread(new ThreadStart(this.searchBy_Google));
          this.guge_xiancheng.Start();
          this.guge_xiancheng.IsBackground = true;
        }
        else
        {
          this.txt_Google.Text = "用户未选择";
          this.searchStop[1] = false;
        }
        if (this.chk_Yahoo.Checked)
        {
          this.yahu_xiancheng = new Thread(new ThreadStart(this.searchBy_Yahoo));
          this.yahu_xiancheng.Start();
          this.yahu_xiancheng.IsBackground = true;
        }
        else
        {
          this.txt_Yahoo.Text = "用户未选择";
          this.searchStop[2] = false;
        }
        if (this.chk_Soso.Checked)
        {
          this.sousou_xiancheng = new Thread(new ThreadStart(this.searchBy_Soso));
          this.sousou_xiancheng.Start();
          this.sousou_xiancheng.IsBackground = true;
        }
        else
        {
          this.txt_Sousou.Text = "用户未选择";
          this.searchStop[3] = false;
        }
        if (this.chk_Bing.Checked)
        {
          this.biying_xiancheng = new Thread(new ThreadStart(this.searchBy_Bing));
          this.biying_xiancheng.Start();
          this.biying_xiancheng.IsBackground = true;
        }
        else
        {
          this.txt_Bing.Text = "用户未选择";
          this.searchStop[4] = false;
        }
        if (this.chk_Sougou.Checked)
        {
          this.sougou_xiancheng = new Thread(new ThreadStart(this.searchBy_Sougou));
          this.sougou_xiancheng.Start();
          this.sougou_xiancheng.IsBackground = true;
        }
        else
        {
          this.txt_Sougou.Text = "用户未选择";
          this.searchStop[5] = false;
        }
        if (this.chk_Youdao.Checked)
        {
          this.youdao_xiancheng = new Thread(new ThreadStart(this.searchBy_Youdao));
          this.youdao_xiancheng.Start();
          this.youdao_xiancheng.IsBackground = true;
        }
        else
        {
          this.txt_Youdao.Text = "用户未选择";
          this.searchStop[6] = false;
        }
      }
    }

    /// <summary>
    /// Status 1 shows the page being fetched. Status 2 shows 'not found in the first page-1 pages':
    /// a worker passes the page after the last one, so with end 10 it reaches page 11 and shows 10.
    /// Any other status shows a generic error.
    /// </summary>
    private void Report(TextBox textbox, int page, int status)
    {
      //查询线程通过Invoke在界面线程上更新控件（Mono不会像Windows那样代为转送）
      this.Invoke((frm_Main.MyInvoke) delegate
      {
      switch (status)
      {
        case 1:
          textbox.Text = "正在查询第" + page + "页";
          break;
        case 2:
          textbox.Text = "在前" + (page - 1) + "页中未发现";
          break;
        default:
          textbox.Text = "异常错误 请重新尝试";
          break;
      }
      });
    }

    /// <summary>
    /// Records a found rank: it shows the rank, reveals that engine's link with the result page URL
    /// in its Tag and clears the engine's flag. The engine is picked by matching the text box name,
    /// so the txt_ names must stay as they are.
    /// </summary>
    private void resRep(TextBox textbox, string url, int od)
    {
      // Locking on the text box keeps two callers for the same engine from interleaving; the
      // Invoke inside blocks until the UI thread has applied the update.
      lock (textbox)
      this.Invoke((frm_Main.MyInvoke) delegate
      {
        textbox.Text = "搜索排名为" + od;
        if (textbox.Name.IndexOf("txt_Baidu") != -1)
        {
          this.linkLab_Baidu.Visible = true;
          this.linkLab_Baidu.Tag = url;
          this.searchStop[0] = false;
        }
        if (textbox.Name.IndexOf("txt_Google") != -1)
        {
          this.linkLab_Google.Visible = true;
          this.linkLab_Google.Tag = url;
          this.searchStop[1] = false;
        }
        if (textbox.Name.IndexOf("txt_Yahoo") != -1)
        {
          this.linkLab_Yahoo.Visible = true;
          this.linkLab_Yahoo.Tag = url;
          this.searchStop[2] = false;
        }
        if (textbox.Name.IndexOf("txt_Sousou") != -1)
        {
          this.linkLab_Soso.Visible = true;
          this.linkLab_Soso.Tag = url;
          this.searchStop[3] = false;
        }
        if (textbox.Name.IndexOf("txt_Bing") != -1)
        {
          this.linkLab_Bing.Visible = true;
          this.linkLab_Bing.Tag = url;
          this.searchStop[4] = false;
        }
        if (textbox.Name.IndexOf("txt_Sougou") != -1)
        {
          this.linkLab_Sogou.Visible = true;
          this.linkLab_Sogou.Tag = url;
          this.searchStop[5] = false;
        }
        if (textbox.Name.IndexOf("txt_Youdao") != -1)
        {
          this.linkLab_Youdao.Visible = true;
          this.linkLab_Youdao.Tag = url;
          this.searchStop[6] = false;
        }
      });
    }

    /// <summary>
    /// Splits txt on the case-insensitive pattern o and appends each piece followed by n to
    /// returnRps: with returnRps empty, ('a,b', ',', '|') returns 'a|b|'.
    /// </summary>
    private string rps(string txt, string o, string n)
    {
      foreach (string str in Regex.Split(txt, o, RegexOptions.IgnoreCase))
        this.returnRps = this.returnRps + str + n;
      return this.returnRps;
    }

    /// <summary>
    /// Resets every engine to the start page, empties the result boxes and sets every flag to true.
    /// It must run before workers start, because a worker that finds its flag already false treats
    /// the query as stopped.
    /// </summary>
    private void backAll()
    {
      this.inpage[0] = Convert.ToInt32(this.numupd_Start.Value);
      this.inpage[1] = Convert.ToInt32(this.numupd_Start.Value);
      this.inpage[2] = Convert.ToInt32(this.numupd_Start.Value);
      this.inpage[3] = Convert.ToInt32(this.numupd_Start.Value);
      this.inpage[4] = Convert.ToInt32(this.numupd_Start.Value);
      this.inpage[5] = Convert.ToInt32(this.numupd_Start.Value);
      this.inpage[6] = Convert.ToInt32(this.numupd_Start.Value);
      this.txt_Baidu.Text = "";
      this.txt_Google.Text = "";
      this.txt_Yahoo.Text = "";
      this.txt_Sousou.Text = "";
      this.txt_Bing.Text = "";
      this.txt_Sougou.Text = "";
      this.txt_Youdao.Text = "";
      this.searchStop[0] = true;
      this.searchStop[1] = true;
      this.searchStop[2] = true;
      this.searchStop[3] = true;
      this.searchStop[4] = true;
      this.searchStop[5] = true;
      this.searchStop[6] = true;
    }

    /// <summary>
    /// Worker for engine 0; each call handles one result page. If the query was stopped or the page
    /// is past the end box, it reports 'not found' and points the link at that page. Otherwise it
    /// fetches the page, cuts out the results block and searches it for the site. When the site is
    /// absent it calls itself for the next page, one call level per page.
    /// </summary>
    private void searchBy_Baidu()
    {
      try
      {
        if (!this.searchStop[0] || this.inpage[0] > Convert.ToInt32(this.numupd_End.Value))
        {
          this.Report(this.txt_Baidu, this.inpage[0], 2);
          this.searchStop[0] = false;
          this.Invoke((frm_Main.MyInvoke) (() => this.linkLab_Baidu.Visible = true));
          // rn is the page size and pn the zero-based offset: with 10 per page, page 3 gives pn
          // 20.
          this.linkLab_Baidu.Tag = "http://www.baidu.com/s?lm=0&si=&rn=" + this.pages + "&ie=gb2312&ct=0&cl=3&wd=" + this.changeEncode(this.total_keyword, this.encoding[0]) + "&pn=" + ((this.inpage[0] - 1) * this.pages);
        }
        else
        {
          this.Report(this.txt_Baidu, this.inpage[0], 1);
          string url = "http://www.baidu.com/s?lm=0&si=&rn=" + this.pages + "&ie=gb2312&ct=0&cl=3&wd=" + this.changeEncode(this.total_keyword, this.encoding[0]) + "&pn=" + ((this.inpage[0] - 1) * this.pages);
          // Each of the three getHtmlString calls sends its own request. The block runs from the
          // results table marker to the first '<br clear=all>'. A missing marker makes Substring
          // throw, and the outer catch reports that as a fetch failure.
          int startIndex = this.getHtmlString(url, this.encoding[0]).IndexOf("<table cellpadding=\"0\" cellspacing=\"0\"");
          int endIndex = this.getHtmlString(url, this.encoding[0]).IndexOf("<br clear=all>");
          int length = endIndex - startIndex;
          string htmlString = this.getHtmlString(url, this.encoding[0]).Substring(startIndex, length);
          try
          {
            // More than one part means the site occurs in the block; parts[0] is everything before
            // its first occurrence.
            string[] parts = Regex.Split(htmlString, this.total_web, RegexOptions.IgnoreCase);
            if (parts.Length > 1)
            {
              string txt = parts[0];
              int od;
              if (this.baidu_jingjia == 1)
              {
                // Rank = results on earlier pages + marker count before the match + 1, because
                // Split returns one more part than there are separators: page 2, 10 per page,
                // three markers before the site gives 10 + 4 = 14.
                od = (this.inpage[0] - 1) * this.pages + Regex.Split(txt, "<font color=\"#008000\">", RegexOptions.IgnoreCase).Length;
              }
              else
              {
                // This mode also counts promoted entries: two promotion markers (Split length 3)
                // and three organic markers (length 4) give 3 - 1 + 4 = 6 on the page.
                int length1 = Regex.Split(txt, ">推广</a>", RegexOptions.IgnoreCase).Length;
                int length2 = Regex.Split(txt, "<font color=\"#008000\">", RegexOptions.IgnoreCase).Length;
                int position = length1 - 1 + length2;
                od = (this.inpage[0] - 1) * this.pages + position;
              }
              this.resRep(this.txt_Baidu, url, od);
            }
            else
            {
              // The recursion ends at the end-page check at the top, or when Stop clears the flag.
              ++this.inpage[0];
              this.searchBy_Baidu();
            }
          }
          catch
          {
            // Both catches end the worker with a failure text and clear its flag, so anything
            // waiting on it moves on.
            this.Invoke((frm_Main.MyInvoke) (() => this.txt_Baidu.Text = "数据获取失败"));
            this.searchStop[0] = false;
          }
        }
      }
      catch
      {
        this.Invoke((frm_Main.MyInvoke) (() => this.txt_Baidu.Text = "数据获取失败"));
        this.searchStop[0] = false;
      }
    }

    /// <summary>
    /// Worker for engine 1, with the same page-by-page recursion as Baidu. google_language picks
    /// one of three URL forms, and the zh-CN form adds a random rnd value, so each call gets a new
    /// URL.
    /// </summary>
    private void searchBy_Google()
    {
      if (!this.searchStop[1] || this.inpage[1] > Convert.ToInt32(this.numupd_End.Value))
      {
        this.Report(this.txt_Google, this.inpage[1], 2);
        this.searchStop[1] = false;
        this.Invoke((frm_Main.MyInvoke) (() => this.linkLab_Google.Visible = true));
        string encodedKeyword = this.changeEncode(this.total_keyword, this.encoding[1]);
        this.linkLab_Google.Tag = "   http://www.google.com.hk/search?complete=1&hl=zh-CN&newwindow=1&ie=UTF-8&oe=UTF-8&q=" + encodedKeyword + "&sa=N&start=" + ((this.inpage[1] - 1) * this.pages) + "&num=" + this.pages + "&rnd=" + new Random().NextDouble();
      }
      else
      {
        this.Report(this.txt_Google, this.inpage[1], 1);
        string encodedKeyword = this.changeEncode(this.total_keyword, this.encoding[1]);
        try
        {
          if (this.google_language == "zh-CN")
          {
            // start is the zero-based offset (page-1)*pages and num the page size: page 2 with 10
            // per page gives start 10.
            string url = "   http://www.google.com.hk/search?complete=1&hl=zh-CN&newwindow=1&ie=UTF-8&oe=UTF-8&q=" + encodedKeyword + "&sa=N&start=" + ((this.inpage[1] - 1) * this.pages) + "&num=" + this.pages + "&rnd=" + new Random().NextDouble();
            // The slice starts at the results list marker of this layout. If the marker is
            // missing, IndexOf returns -1 and Substring throws, which the catch reports.
            int startIndex = this.getHtmlString(url, this.encoding[1]).IndexOf("<div id=ires><ol>");
            string[] parts = Regex.Split(this.getHtmlString(url, this.encoding[1]).Substring(startIndex), this.total_web, RegexOptions.RightToLeft);
            if (parts.Length > 1)
            {
              // Counts '网页快照' markers before the match with the same +1 rule: on page 1, two
              // markers before the site give 0 + 3 = 3.
              int od = (this.inpage[1] - 1) * this.pages + Regex.Split(parts[0], "网页快照", RegexOptions.IgnoreCase).Length;
              this.resRep(this.txt_Google, url, od);
            }
            else
            {
              this.inpage[1] += 1;
              this.searchBy_Google();
            }
          }
          // The language branches are separate ifs, and only the one equal to google_language does
          // any work.
          if (this.google_language == "zh-TW")
          {
            string url = "http://www.google.com.hk/search?q=" + encodedKeyword + "&hl=zh-TW&lr=&oe=UTF-8&inlang=zh-TW&start=" + ((this.inpage[1] - 1) * this.pages) + "&num=" + this.pages;
            int startIndex = this.getHtmlString(url, this.encoding[1]).IndexOf("<div><ol>");
            string[] parts = Regex.Split(this.getHtmlString(url, this.encoding[1]).Substring(startIndex), this.total_web, RegexOptions.RightToLeft);
            if (parts.Length > 1)
            {
              int od = (this.inpage[1] - 1) * this.pages + Regex.Split(parts[0], "网页快照", RegexOptions.IgnoreCase).Length;
              this.resRep(this.txt_Google, url, od);
            }
            else
            {
              this.inpage[1] += 1;
              this.searchBy_Google();
            }
          }
          if (this.google_language != "en")
            return;
          string url1 = "http://www.google.com.hk/search?q=" + encodedKeyword + "&hl=en&lr=&oe=UTF-8&inlang=en&start=" + ((this.inpage[1] - 1) * this.pages) + "&num=" + this.pages;
          int startIndex1 = this.getHtmlString(url1, this.encoding[1]).IndexOf("<div><ol>");
          string[] parts1 = Regex.Split(this.getHtmlString(url1, this.encoding[1]).Substring(startIndex1), this.total_web, RegexOptions.RightToLeft);
          if (parts1.Length > 1)
          {
            int od = (this.inpage[1] - 1) * this.pages + Regex.Split(parts1[0], "网页快照", RegexOptions.IgnoreCase).Length;
            this.resRep(this.txt_Google, url1, od);
          }
          else
          {
            this.inpage[1] += 1;
            this.searchBy_Google();
          }
        }
        catch
        {
          this.Invoke((frm_Main.MyInvoke) (() => this.txt_Google.Text = "数据获取失败"));
          this.searchStop[1] = false;
        }
      }
    }

    /// <summary>
    /// Worker for engine 2. Yahoo pages always hold 10 results whatever the Page setting. zh-CN
    /// passes a zero-based offset b, while zh-TW and en pass a one-based one, so page 3 gives b 20
    /// or 21.
    /// </summary>
    private void searchBy_Yahoo()
    {
      if (!this.searchStop[2] || this.inpage[2] > Convert.ToInt32(this.numupd_End.Value))
      {
        this.Report(this.txt_Yahoo, this.inpage[2], 2);
        this.searchStop[2] = false;
        this.Invoke((frm_Main.MyInvoke) (() => this.linkLab_Yahoo.Visible = true));
        string encodedKeyword = this.changeEncode(this.total_keyword, this.encoding[2]);
        this.linkLab_Yahoo.Tag = "http://search.cn.yahoo.com/search?p=" + encodedKeyword + "&ei=UTF-8&b=" + ((this.inpage[2] - 1) * 10);
      }
      else
      {
        this.Report(this.txt_Yahoo, this.inpage[2], 1);
        try
        {
          string encodedKeyword = this.changeEncode(this.total_keyword, this.encoding[2]);
          if (this.yahoo_language == "zh-CN")
          {
            string url = "http://search.cn.yahoo.com/search?p=" + encodedKeyword + "&ei=UTF-8&b=" + ((this.inpage[2] - 1) * 10);
            string[] parts = Regex.Split(this.getHtmlString(url, this.encoding[2]), this.total_web, RegexOptions.IgnoreCase);
            if (parts.Length > 1)
            {
              // Rank from the cache links before the match, with the same +1 rule: page 2 with one
              // such link gives 10 + 2 = 12.
              int od = (this.inpage[2] - 1) * 10 + Regex.Split(parts[0], ">快照</a>", RegexOptions.IgnoreCase).Length;
              this.resRep(this.txt_Yahoo, url, od);
            }
            else
            {
              this.inpage[2] += 1;
              this.searchBy_Yahoo();
            }
          }
          if (this.yahoo_language == "zh-TW")
          {
            string url = "http://tw.search.yahoo.com/search?p=" + encodedKeyword + "&ei=UTF-8&pstart=1&b=" + ((this.inpage[2] - 1) * 10 + 1);
            string[] parts = Regex.Split(this.getHtmlString(url, this.encoding[2]), this.total_web, RegexOptions.IgnoreCase);
            if (parts.Length > 1)
            {
              // The zh-TW page is counted by its per-site 'more results' link text instead of a
              // cache link.
              int od = (this.inpage[2] - 1) * 10 + Regex.Split(parts[0], ">更多此站結果</a>", RegexOptions.IgnoreCase).Length;
              this.resRep(this.txt_Yahoo, url, od);
            }
            else
            {
              this.inpage[2] += 1;
              this.searchBy_Yahoo();
            }
          }
          if (this.yahoo_language != "en")
            return;
          string url1 = "http://search.yahoo.com/search?p=" + encodedKeyword + "&ei=UTF-8&pstart=1&b=" + ((this.inpage[2] - 1) * 10 + 1);
          string[] parts1 = Regex.Split(this.getHtmlString(url1, this.encoding[2]), this.total_web, RegexOptions.IgnoreCase);
          if (parts1.Length > 1)
          {
            int od = (this.inpage[2] - 1) * 10 + Regex.Split(parts1[0], ">Cached</a>", RegexOptions.IgnoreCase).Length;
            this.resRep(this.txt_Yahoo, url1, od);
          }
          else
          {
            this.inpage[2] += 1;
            this.searchBy_Yahoo();
          }
        }
        catch
        {
          this.Invoke((frm_Main.MyInvoke) (() => this.txt_Yahoo.Text = "数据获取失败"));
          this.searchStop[2] = false;
        }
      }
    }

    /// <summary>
    /// Worker for engine 3. It fetches through get_sousou_HtmlString with gb2312, passes the offset
    /// pg=(page-1)*10 and takes the rank from '网页快照' markers.
    /// </summary>
    private void searchBy_Soso()
    {
      if (!this.searchStop[3] || this.inpage[3] > Convert.ToInt32(this.numupd_End.Value))
      {
        this.Report(this.txt_Sousou, this.inpage[3], 2);
        this.searchStop[3] = false;
        this.Invoke((frm_Main.MyInvoke) (() => this.linkLab_Soso.Visible = true));
        string encodedKeyword = this.changeEncode(this.total_keyword, this.encoding[3]);
        this.linkLab_Soso.Tag = "http://www.soso.com/q?w=" + encodedKeyword + "&pg=" + ((this.inpage[3] - 1) * 10) + "&lr=&sc=web&ch=w.p&filter=1&num=10&gid=&cin=&site=&tf=&fil=0";
      }
      else
      {
        this.Report(this.txt_Sousou, this.inpage[3], 1);
        string encodedKeyword = this.changeEncode(this.total_keyword, this.encoding[3]);
        string url = "http://www.soso.com/q?w=" + encodedKeyword + "&pg=" + ((this.inpage[3] - 1) * 10) + "&lr=&sc=web&ch=w.p&filter=1&num=10&gid=&cin=&site=&tf=&fil=0";
        try
        {
          string[] parts = Regex.Split(this.get_sousou_HtmlString(url, "gb2312"), this.total_web, RegexOptions.IgnoreCase);
          if (parts.Length > 1)
          {
            int od = (this.inpage[3] - 1) * 10 + Regex.Split(parts[0], "网页快照", RegexOptions.IgnoreCase).Length;
            this.resRep(this.txt_Sousou, url, od);
          }
          else
          {
            ++this.inpage[3];
            this.searchBy_Soso();
          }
        }
        catch
        {
          this.Invoke((frm_Main.MyInvoke) (() => this.txt_Sousou.Text = "数据获取失败"));
          this.searchStop[3] = false;
        }
      }
    }

    /// <summary>
    /// Worker for engine 4. first is one-based, so page 2 gives first 11, and the rank comes from
    /// '缓存页' markers.
    /// </summary>
    private void searchBy_Bing()
    {
      if (!this.searchStop[4] || this.inpage[4] > Convert.ToInt32(this.numupd_End.Value))
      {
        this.Report(this.txt_Bing, this.inpage[4], 2);
        this.searchStop[4] = false;
        this.Invoke((frm_Main.MyInvoke) (() => this.linkLab_Bing.Visible = true));
        string encodedKeyword = this.changeEncode(this.total_keyword, this.encoding[4]);
        this.linkLab_Bing.Tag = "http://cn.bing.com/search?q=" + encodedKeyword + "&first=" + ((this.inpage[4] - 1) * 10 + 1) + "&form=QBRE&filt=all";
      }
      else
      {
        this.Report(this.txt_Bing, this.inpage[4], 1);
        string encodedKeyword = this.changeEncode(this.total_keyword, this.encoding[4]);
        string url = "http://cn.bing.com/search?q=" + encodedKeyword + "&first=" + ((this.inpage[4] - 1) * 10 + 1) + "&form=QBRE&filt=all";
        try
        {
          string[] parts = Regex.Split(this.getHtmlString(url, this.encoding[4]), this.total_web, RegexOptions.IgnoreCase);
          if (parts.Length > 1)
          {
            int od = (this.inpage[4] - 1) * 10 + Regex.Split(parts[0], "缓存页", RegexOptions.IgnoreCase).Length;
            this.resRep(this.txt_Bing, url, od);
          }
          else
          {
            ++this.inpage[4];
            this.searchBy_Bing();
          }
        }
        catch
        {
          this.Invoke((frm_Main.MyInvoke) (() => this.txt_Bing.Text = "数据获取失败"));
          this.searchStop[4] = false;
        }
      }
    }

    /// <summary>
    /// Worker for engine 5. This engine takes the page number itself rather than an offset, and the
    /// rank comes from '网页预览' markers.
    /// </summary>
    private void searchBy_Sougou()
    {
      if (!this.searchStop[5] || this.inpage[5] > Convert.ToInt32(this.numupd_End.Value))
      {
        this.Report(this.txt_Sougou, this.inpage[5], 2);
        this.searchStop[5] = false;
        this.Invoke((frm_Main.MyInvoke) (() => this.linkLab_Sogou.Visible = true));
        string encodedKeyword = this.changeEncode(this.total_keyword, this.encoding[5]);
        this.linkLab_Sogou.Tag = "http://www.sogou.com/web?query=" + encodedKeyword + "&_asf=www.sogou.com&ie=gb2312&page=" + this.inpage[5];
      }
      else
      {
        this.Report(this.txt_Sougou, this.inpage[5], 1);
        string encodedKeyword = this.changeEncode(this.total_keyword, this.encoding[5]);
        string url = "http://www.sogou.com/web?query=" + encodedKeyword + "&_asf=www.sogou.com&ie=gb2312&page=" + this.inpage[5];
        try
        {
          string[] parts = Regex.Split(this.getHtmlString(url, this.encoding[5]), this.total_web, RegexOptions.IgnoreCase);
          if (parts.Length > 1)
          {
            int od = (this.inpage[5] - 1) * 10 + Regex.Split(parts[0], "网页预览", RegexOptions.IgnoreCase).Length;
            this.resRep(this.txt_Sougou, url, od);
          }
          else
          {
            ++this.inpage[5];
            this.searchBy_Sougou();
          }
        }
        catch
        {
          this.Invoke((frm_Main.MyInvoke) (() => this.txt_Sougou.Text = "数据获取失败"));
          this.searchStop[5] = false;
        }
      }
    }

    /// <summary>
    /// Worker for engine 6. It passes the offset start=(page-1)*10 and takes the rank from
    /// '&gt;快照&lt;/a&gt;' markers.
    /// </summary>
    private void searchBy_Youdao()
    {
      if (!this.searchStop[6] || this.inpage[6] > Convert.ToInt32(this.numupd_End.Value))
      {
        this.Report(this.txt_Youdao, this.inpage[6], 2);
        this.searchStop[6] = false;
        this.Invoke((frm_Main.MyInvoke) (() => this.linkLab_Youdao.Visible = true));
        string encodedKeyword = this.changeEncode(this.total_keyword, this.encoding[6]);
        this.linkLab_Youdao.Tag = "http://www.youdao.com/search?q=" + encodedKeyword + "&start=" + ((this.inpage[6] - 1) * 10) + "&ue=utf8&keyfrom=web.page";
      }
      else
      {
        this.Report(this.txt_Youdao, this.inpage[6], 1);
        string encodedKeyword = this.changeEncode(this.total_keyword, this.encoding[6]);
        string url = "http://www.youdao.com/search?q=" + encodedKeyword + "&start=" + ((this.inpage[6] - 1) * 10) + "&ue=utf8&keyfrom=web.page";
        try
        {
          string[] parts = Regex.Split(this.getHtmlString(url, this.encoding[6]), this.total_web, RegexOptions.IgnoreCase);
          if (parts.Length > 1)
          {
            int od = (this.inpage[6] - 1) * 10 + Regex.Split(parts[0], ">快照</a>", RegexOptions.IgnoreCase).Length;
            this.resRep(this.txt_Youdao, url, od);
          }
          else
          {
            ++this.inpage[6];
            this.searchBy_Youdao();
          }
        }
        catch
        {
          this.Invoke((frm_Main.MyInvoke) (() => this.txt_Youdao.Text = "数据获取失败"));
          this.searchStop[6] = false;
        }
      }
    }

    /// <summary>
    /// Percent-encodes every byte of the keyword in the engine's charset, ASCII included, then
    /// uppercases the result: '中' in UTF-8 is E4 B8 AD and becomes '%E4%B8%AD', and 'a' becomes
    /// '%61'. Any charset name other than 'gb2312' is treated as UTF-8.
    /// </summary>
    private string changeEncode(string keyword, string encoding)
    {
      StringBuilder stringBuilder = new StringBuilder();
      if (encoding == "gb2312")
      {
        byte[] bytes = Encoding.GetEncoding(encoding).GetBytes(keyword);
        for (int index = 0; index < bytes.Length; ++index)
          stringBuilder.Append("%" + Convert.ToString(bytes[index], 16));
      }
      else
      {
        byte[] bytes = Encoding.UTF8.GetBytes(keyword);
        for (int index = 0; index < bytes.Length; ++index)
          stringBuilder.Append("%" + Convert.ToString(bytes[index], 16));
      }
      return stringBuilder.ToString().ToUpper();
    }

    /// <summary>
    /// Batch query: resets state and buffers, validates, re-reads settings, disables both search
    /// buttons and runs Produce through the delegate's BeginInvoke with ThreadStopInfo as the
    /// completion callback. Only add_Thread re-enables the buttons, after the whole batch.
    /// </summary>
    private void btn_Searchall_Click(object sender, EventArgs e)
    {
      this.btn_exportResults.Enabled = false;
      this.stop = false;
      this.flag = true;
      // backAll and the buffer resets run before validation, so a rejected click still clears the
      // previous batch's results.
      this.backAll();
      this.panel.Controls.Clear();
      this.keywordStr = "";
      this.keywordresult = "";
      Regex regex = new Regex("([\\w-]+\\.)+[\\w-]+(/[\\w- ./?%&=]*)?");
      if (!this.chk_Baidu.Checked && !this.chk_Google.Checked && !this.chk_Yahoo.Checked && !this.chk_Soso.Checked && !this.chk_Bing.Checked && !this.chk_Sougou.Checked && !this.chk_Youdao.Checked)
      {
        MessageBox.Show("至少选择一个搜索引擎！");
      }
      else if ("" == this.combo_Keyword.Text)
      {
        MessageBox.Show("关键字不能为空!");
      }
      else if ("" == this.combo_Web.Text)
      {
        MessageBox.Show("网址不能为空!");
      }
      else if (!regex.IsMatch(this.combo_Web.Text.Trim()))
      {
        MessageBox.Show("请输入合法的网址!");
      }
      else
      {
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.Load("propertiesSet.xml");
        XmlNodeList childNodes = xmlDocument.SelectSingleNode("Set").ChildNodes;
        this.google_language = childNodes[0].ChildNodes.Item(0).InnerText;
        this.yahoo_language = childNodes[0].ChildNodes.Item(1).InnerText;
        this.baidu_jingjia = Convert.ToInt32(childNodes[1].InnerText);
        this.pages = Convert.ToInt32(childNodes[2].InnerText);
        this.sleeptime = Convert.ToInt32(childNodes[3].InnerText) * 1000;
        this.btn_Search.Enabled = false;
        this.btn_Searchall.Enabled = false;
        this.Lb_sousuo.Visible = true;
        frm_Main.DelegateName dele = new frm_Main.DelegateName(this.Produce);
        // The delegate itself is passed as state so the callback can call EndInvoke on it.
        // Delegate BeginInvoke works only on .NET Framework.
        dele.BeginInvoke(new AsyncCallback(this.ThreadStopInfo), dele);
      }
    }

    /// <summary>
    /// Runs off the UI thread. For each keyword of the selected site in xmlDoc.xml it resets engine
    /// state on the UI thread, runs execute, which blocks until every engine finishes, and then
    /// sleeps sleeptime. Once Stop is pressed, each remaining keyword is still listed but gets
    /// seven stop texts instead of a query, which keeps keywordStr and keywordresult aligned.
    /// </summary>
    private void Produce()
    {
      this.total_web = "http://" + this.combo_Web.Text;
      XmlDocument xmlDocument = new XmlDocument();
      // With XmlResolver set to null, the loader does not resolve external resources the document
      // refers to.
      xmlDocument.XmlResolver = null;
      xmlDocument.Load("xmlDoc.xml");
      foreach (XmlNode childNode1 in xmlDocument.SelectSingleNode("Web").ChildNodes)
      {
        XmlElement xmlElement = (XmlElement) childNode1;
        if (xmlElement.GetAttribute("value") != this.combo_Web.Text)
          continue;
        foreach (XmlNode childNode2 in xmlElement.ChildNodes)
        {
          XmlElement keywordElement = (XmlElement) childNode2;
          if (keywordElement.Name == "keyword")
          {
            // Invoke blocks until backAll has run on the UI thread, so all flags are true before
            // execute starts the workers.
            this.Invoke((frm_Main.MyInvoke) this.backAll);
            if (this.stop)
            {
              // Seven stop texts joined by ';' and ended by '*', the shape button_Click and the
              // exports expect.
              this.keywordresult += "用户停止批量查询;用户停止批量查询;用户停止批量查询;用户停止批量查询;用户停止批量查询;用户停止批量查询;用户停止批量查询*";
              this.keywordStr = this.keywordStr + keywordElement.InnerText + ";";
            }
            else
            {
              this.total_keyword = keywordElement.InnerText;
              this.keywordStr = this.keywordStr + keywordElement.InnerText + ";";
              this.Invoke((frm_Main.MyInvoke) (() => this.Lb_sousuo.Text = "正在开始查询关键词(" + keywordElement.InnerText + ")....................."));
              this.execute();
              // The pause also follows the last keyword, before Produce returns.
              Thread.Sleep(this.sleeptime);
            }
          }
        }
      }
    }

    /// <summary>
    /// Single query: clears every flag, so each worker takes the 'not found' branch at its next
    /// page, and re-enables the buttons. Batch: labels the engines still running as stopped and
    /// clears their flags, which releases execute's wait loops, while stop makes Produce skip the
    /// remaining keywords.
    /// </summary>
    private void btn_Stop_Click(object sender, EventArgs e)
    {
      this.stop = true;
      if (!this.flag)
      {
        this.searchStop[0] = false;
        this.searchStop[1] = false;
        this.searchStop[2] = false;
        this.searchStop[3] = false;
        this.searchStop[4] = false;
        this.searchStop[5] = false;
        this.searchStop[6] = false;
        this.btn_Search.Enabled = true;
        this.btn_Searchall.Enabled = true;
      }
      else
      {
        if (this.searchStop[0])
        {
          this.txt_Baidu.Text = "用户停止批量查询";
          this.searchStop[0] = false;
        }
        if (this.searchStop[1])
        {
          this.txt_Google.Text = "用户停止批量查询";
          this.searchStop[1] = false;
        }
        if (this.searchStop[2])
        {
          this.txt_Yahoo.Text = "用户停止批量查询";
          this.searchStop[2] = false;
        }
        if (this.searchStop[3])
        {
          this.txt_Sousou.Text = "用户停止批量查询";
          this.searchStop[3] = false;
        }
        if (this.searchStop[4])
        {
          this.txt_Bing.Text = "用户停止批量查询";
          this.searchStop[4] = false;
        }
        if (this.searchStop[5])
        {
          this.txt_Sougou.Text = "用户停止批量查询";
          this.searchStop[5] = false;
        }
        if (!this.searchStop[6])
          return;
        this.txt_Youdao.Text = "用户停止批量查询";
        this.searchStop[6] = false;
      }
    }

    /// <summary>
    /// Starts one worker per checked engine for the current total_keyword. It then waits for the
    /// engines in index order and appends each result box's final text to keywordresult, closing
    /// the segment with '*'. Unchecked engines contribute 'not selected'.
    /// </summary>
    private void execute()
    {
      if (this.chk_Baidu.Checked)
      {
        Thread thread = new Thread(new ThreadStart(this.searchBy_Baidu));
        thread.Start();
        thread.IsBackground = true;
      }
      else
      {
        this.Invoke((frm_Main.MyInvoke) (() => this.txt_Baidu.Text = "用户未选择"));
        this.searchStop[0] = false;
      }
      if (this.chk_Google.Checked)
      {
        Thread thread = new Thread(new ThreadStart(this.searchBy_Google));
        thread.Start();
        thread.IsBackground = true;
      }
      else
      {
        this.Invoke((frm_Main.MyInvoke) (() => this.txt_Google.Text = "用户未选择"));
        this.searchStop[1] = false;
      }
      if (this.chk_Yahoo.Checked)
      {
        Thread thread = new Thread(new ThreadStart(this.searchBy_Yahoo));
        thread.Start();
        thread.IsBackground = true;
      }
      else
      {
        this.Invoke((frm_Main.MyInvoke) (() => this.txt_Yahoo.Text = "用户未选择"));
        this.searchStop[2] = false;
      }
      if (this.chk_Soso.Checked)
      {
        Thread thread = new Thread(new ThreadStart(this.searchBy_Soso));
        thread.Start();
        thread.IsBackground = true;
      }
      else
      {
        this.Invoke((frm_Main.MyInvoke) (() => this.txt_Sousou.Text = "用户未选择"));
        this.searchStop[3] = false;
      }
      if (this.chk_Bing.Checked)
      {
        Thread thread = new Thread(new ThreadStart(this.searchBy_Bing));
        thread.Start();
        thread.IsBackground = true;
      }
      else
      {
        this.Invoke((frm_Main.MyInvoke) (() => this.txt_Bing.Text = "用户未选择"));
        this.searchStop[4] = false;
      }
      if (this.chk_Sougou.Checked)
      {
        Thread thread = new Thread(new ThreadStart(this.searchBy_Sougou));
        thread.Start();
        thread.IsBackground = true;
      }
      else
      {
        this.Invoke((frm_Main.MyInvoke) (() => this.txt_Sougou.Text = "用户未选择"));
        this.searchStop[5] = false;
      }
      if (this.chk_Youdao.Checked)
      {
        Thread thread = new Thread(new ThreadStart(this.searchBy_Youdao));
        thread.Start();
        thread.IsBackground = true;
      }
      else
      {
        this.Invoke((frm_Main.MyInvoke) (() => this.txt_Youdao.Text = "用户未选择"));
        this.searchStop[6] = false;
      }
      // Spins until the worker, resRep or Stop clears the flag; the text box is read only
      // afterwards, so it holds that engine's final text.
      while (this.searchStop[0])
        ;
      if (!this.searchStop[0])
        this.keywordresult = this.keywordresult + this.txt_Baidu.Text + ";";
      while (this.searchStop[1])
        ;
      if (!this.searchStop[1])
        this.keywordresult = this.keywordresult + this.txt_Google.Text + ";";
      while (this.searchStop[2])
        ;
      if (!this.searchStop[2])
        this.keywordresult = this.keywordresult + this.txt_Yahoo.Text + ";";
      while (this.searchStop[3])
        ;
      if (!this.searchStop[3])
        this.keywordresult = this.keywordresult + this.txt_Sousou.Text + ";";
      while (this.searchStop[4])
        ;
      if (!this.searchStop[4])
        this.keywordresult = this.keywordresult + this.txt_Bing.Text + ";";
      while (this.searchStop[5])
        ;
      if (!this.searchStop[5])
        this.keywordresult = this.keywordresult + this.txt_Sougou.Text + ";";
      while (this.searchStop[6])
        ;
      if (!this.searchStop[6])
        this.keywordresult = this.keywordresult + this.txt_Youdao.Text + ";";
      this.keywordresult += "*";
    }

    /// <summary>
    /// Shows the stored results of the clicked batch keyword. Its Name is the keyword index, so
    /// Name '2' picks the third '*' segment, whose seven ';' fields fill the boxes in engine order.
    /// Every link in panel1.Controls[1] is reset to blue and the clicked one turns red.
    /// </summary>
    private void button_Click(object sender, EventArgs e)
    {
      LinkLabel linkLabel = (LinkLabel) sender;
      string[] results = Regex.Split(this.keywordresult, "\\*", RegexOptions.IgnoreCase);
      int index = Convert.ToInt32(linkLabel.Name);
      string[] engineResults = Regex.Split(results[index], ";", RegexOptions.IgnoreCase);
      foreach (Control control in this.panel1.Controls[1].Controls)
      {
        if (control is LinkLabel)
        {
          LinkLabel other = (LinkLabel) control;
          other.LinkColor = Color.Blue;
        }
      }
      linkLabel.LinkColor = Color.Red;
      this.txt_Baidu.Text = engineResults[0];
      this.txt_Google.Text = engineResults[1];
      this.txt_Yahoo.Text = engineResults[2];
      this.txt_Sousou.Text = engineResults[3];
      this.txt_Bing.Text = engineResults[4];
      this.txt_Sougou.Text = engineResults[5];
      this.txt_Youdao.Text = engineResults[6];
    }

    /// <summary>
    /// Reloads the keyword list for the newly selected site from xmlDoc.xml and selects the first
    /// keyword if there is one.
    /// </summary>
    private void combo_Web_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.combo_Keyword.Text = "";
      this.combo_Keyword.Items.Clear();
      XmlDocument xmlDocument = new XmlDocument();
      xmlDocument.XmlResolver = null;
      xmlDocument.Load("xmlDoc.xml");
      foreach (XmlNode childNode1 in xmlDocument.SelectSingleNode("Web").ChildNodes)
      {
        XmlElement xmlElement = (XmlElement) childNode1;
        if (xmlElement.GetAttribute("value") == this.combo_Web.Text)
        {
          foreach (XmlNode childNode2 in xmlElement.ChildNodes)
          {
            XmlElement xe = (XmlElement) childNode2;
            if (xe.Name == "keyword")
            {
              this.combo_Keyword.Items.Add(xe.InnerText);
              this.combo_Keyword.SelectedIndex = 0;
            }
          }
        }
      }
    }

    /// <summary>
    /// Opens the result page stored in Tag. The comparison is by reference, and the designer sets
    /// Tag to the same interned "" literal, so before any search this opens the engine's home page.
    /// Errors are swallowed.
    /// </summary>
    private void linkLab_Baidu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      try
      {
        if (this.linkLab_Baidu.Tag != (object) "")
          Process.Start(this.linkLab_Baidu.Tag.ToString());
        else
          Process.Start("http://www.baidu.com/");
      }
      catch
      {
      }
    }

    /// <summary>
    /// GET request with a fresh cookie container, with the body decoded in the named charset. Any
    /// failure returns null, which makes the calling worker throw inside its own try and report a
    /// fetch failure.
    /// </summary>
    private string getHtmlString(string url, string encoding)
    {
      try
      {
        HttpWebRequest httpWebRequest = (HttpWebRequest) WebRequest.Create(url);
        httpWebRequest.CookieContainer = new CookieContainer();
        using (WebResponse response = httpWebRequest.GetResponse())
          return new StreamReader(response.GetResponseStream(), Encoding.GetEncoding(encoding)).ReadToEnd();
      }
      catch
      {
        return null;
      }
    }

    private void linkLab_Google_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      Process.Start(this.linkLab_Google.Tag.ToString());
    }

    /// <summary>
    /// Same pattern as the Baidu handler, with errors swallowed.
    /// </summary>
    private void linkLab_Yahoo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      try
      {
        if (this.linkLab_Yahoo.Tag != (object) "")
          Process.Start(this.linkLab_Yahoo.Tag.ToString());
        else
          Process.Start("http://www.yahoo.com/");
      }
      catch
      {
      }
    }

    /// <summary>
    /// Does nothing until a worker has stored a URL in Tag.
    /// </summary>
    private void linkLab_Soso_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      if (this.linkLab_Soso.Tag == null)
        return;
      Process.Start(this.linkLab_Soso.Tag.ToString());
    }

    private void linkLab_Bing_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      try
      {
        if (this.linkLab_Bing.Tag != (object) "")
          Process.Start(this.linkLab_Bing.Tag.ToString());
      }
      catch
      {
      }
    }

    private void linkLab_Sogou_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      if (this.linkLab_Sogou.Tag == null)
        return;
      Process.Start(this.linkLab_Sogou.Tag.ToString());
    }

    private void linkLab_Youdao_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      if (this.linkLab_Youdao.Tag == null)
        return;
      Process.Start(this.linkLab_Youdao.Tag.ToString());
    }

    /// <summary>
    /// Returns every keyword of the given site, each followed by ';', e.g. 'a;b;', or an empty
    /// string when the site is not in the file.
    /// </summary>
    private string getKeyword_Byweb(string web)
    {
      string str = "";
      XmlDocument xmlDocument = new XmlDocument();
      xmlDocument.XmlResolver = null;
      xmlDocument.Load("xmlDoc.xml");
      foreach (XmlNode childNode1 in xmlDocument.SelectSingleNode("Web").ChildNodes)
      {
        XmlElement xmlElement = (XmlElement) childNode1;
        if (xmlElement.GetAttribute("value") == web)
        {
          foreach (XmlNode childNode2 in xmlElement.ChildNodes)
          {
            XmlElement keywordElement = (XmlElement) childNode2;
            if (keywordElement.Name == "keyword")
              str = str + keywordElement.InnerText + ";";
          }
        }
      }
      return str;
    }

    /// <summary>
    /// Single query: builds site;keyword;seven engine texts and shows it in the result dialog.
    /// Batch: writes the HTML and Excel reports on two separate threads.
    /// </summary>
    private void btn_exportResults_Click(object sender, EventArgs e)
    {
      if (!this.flag)
      {
        string str = this.combo_Web.Text + ";" + this.combo_Keyword.Text + ";" + this.txt_Baidu.Text + ";" + this.txt_Google.Text + ";" + this.txt_Yahoo.Text + ";" + this.txt_Sousou.Text + ";" + this.txt_Bing.Text + ";" + this.txt_Sougou.Text + ";" + this.txt_Youdao.Text;
        new frm_SearchResult(str)
        {
          Owner = this
        }.ShowDialog();
      }
      else
      {
        try
        {
          new Thread(new ThreadStart(this.ExportHtml)).Start();
          new Thread(new ThreadStart(this.ExportExcel)).Start();
        }
        catch
        {
        }
      }
    }

    /// <summary>
    /// Writes Result.html in the startup folder, one table row per batch keyword, pairing
    /// keywordStr with the same index of keywordresult, then opens the file in Internet Explorer.
    /// Errors are shown in a message box.
    /// </summary>
    private void ExportHtml()
    {
      try
      {
        this.fileName = this.combo_Web.Text + "_" + DateTime.Now.ToString("yyyy-MM-dd") + ".xls";
        string[] results = Regex.Split(this.keywordresult, "\\*", RegexOptions.IgnoreCase);
        string[] keywords = Regex.Split(this.keywordStr, ";", RegexOptions.IgnoreCase);
        FileStream fileStream = new FileStream(Application.StartupPath + "\\Result.html", FileMode.Create, FileAccess.Write);
        StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.Unicode);
        streamWriter.WriteLine("<html xmlns=\"http://www.w3.org/1999/xhtml\">");
        streamWriter.WriteLine("<head>");
        streamWriter.WriteLine("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />");
        streamWriter.WriteLine("<title>查询结果报表_" + this.total_web + "_SKYCC关键字排名查询工具</title>");
        streamWriter.WriteLine("<link href=\"showdata.css\" rel=\"stylesheet\" type=\"text/css\" />");
        streamWriter.WriteLine("</head>");
        streamWriter.WriteLine("<body  style=\"text-align:center\">");
        streamWriter.WriteLine("<div class=\"mainDiv\">");
        streamWriter.WriteLine("<div class=\"tip\"><img src=\"images/rdot.gif\" width=\"29\" height=\"32\" align=\"absmiddle\" /> 查询网址：<b>" + this.total_web + "</b> 　|　 查询范围：<b>" + this.numupd_Start.Value + "-" + this.numupd_End.Value + "</b>页 　|　 生成时间：<b>" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "</b></div>");
        streamWriter.WriteLine("<table border=\"0\" align=\"center\" cellpadding=\"3\" cellspacing=\"1\" class=\"resTable\" id=\"resTable\">");
        streamWriter.WriteLine("<tr class=\"capTr\">");
        streamWriter.WriteLine("<td>序号</td>");
        streamWriter.WriteLine("<td>关键字/搜索引擎</td>");
        streamWriter.WriteLine("<td><a href=\"http://www.baidu.com\" target=\"_blank\"><img src=\"images/seicon_baidu.gif\" alt=\"百度\" width=\"16\" height=\"16\" align=\"absmiddle\" />百度</a></td>");
        streamWriter.WriteLine("<td><a href=\"http://www.google.cn\" target=\"_blank\"><img src=\"images/seicon_google.gif\" alt=\"Google\" width=\"16\" height=\"16\" align=\"absmiddle\" />Google</a></td>");
        streamWriter.WriteLine("<td><a href=\"http://www.yahoo.com.cn\" target=\"_blank\"><img src=\"images/seicon_yahoo.gif\" alt=\"Yahoo\" width=\"16\" height=\"16\" align=\"absmiddle\" />Yahoo</a></td>");
        streamWriter.WriteLine("<td><a href=\"http://www.soso.com\" target=\"_blank\"><img src=\"images/seicon_soso.gif\" alt=\"soso\" width=\"16\" height=\"16\" align=\"absmiddle\" />soso</a></td>");
        streamWriter.WriteLine("<td><a href=\"http://cn.bing.com\" target=\"_blank\"><img src=\"images/seicon_bing.gif\" alt=\"bing\" width=\"16\" height=\"16\" align=\"absmiddle\" />bing</a></td>");
        streamWriter.WriteLine("<td><a href=\"http://www.sogou.com\" target=\"_blank\"><img src=\"images/seicon_sogou.gif\" alt=\"搜狗\" width=\"16\" height=\"16\" align=\"absmiddle\" />搜狗</a></td>");
        streamWriter.WriteLine("<td><a href=\"http://www.youdao.com\" target=\"_blank\"><img src=\"images/seicon_youdao.gif\" alt=\"有道\" width=\"16\" height=\"16\" align=\"absmiddle\" />有道</a></td>");
        streamWriter.WriteLine("</tr>");
        streamWriter.WriteLine(" <tr>");
        // Length - 1 skips the empty piece after the final '*'.
        for (int index = 0; index < results.Length - 1; ++index)
        {
          string[] engineResults = Regex.Split(results[index], ";", RegexOptions.IgnoreCase);
          streamWriter.WriteLine("<td>" + (index + 1) + "</td>");
          streamWriter.WriteLine("<td><b>" + keywords[index] + "</b></td><td>" + engineResults[0] + "</td>");
          streamWriter.WriteLine("<td>" + engineResults[1] + "</td>");
          streamWriter.WriteLine("<td>" + engineResults[2] + "</td>");
          streamWriter.WriteLine("<td>" + engineResults[3] + "</td>");
          streamWriter.WriteLine("<td>" + engineResults[4] + "</td>");
          streamWriter.WriteLine("<td>" + engineResults[5] + "</td>");
          streamWriter.WriteLine("<td>" + engineResults[6] + "</td>");
          streamWriter.WriteLine("</tr>");
        }
        streamWriter.WriteLine("</table>");
        streamWriter.WriteLine("<div class=\"getExcel\"><div align=\"center\"><a href=\"" + this.fileName + "\" target=\"_blank\"><img src=\"images/getexcelbtn.gif\" alt=\"生成Excel格式报表\" width=\"168\" height=\"30\" border=\"0\" /></a></div></div>");
        streamWriter.WriteLine("</div>");
        streamWriter.WriteLine("</body>");
        streamWriter.WriteLine("</html>");
        streamWriter.Close();
        fileStream.Close();
        Process.Start("IExplore.exe", Application.StartupPath + "\\Result.html");
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "错误提示");
      }
    }

    /// <summary>
    /// Drives Excel through COM: header text in rows 1, 2 and 4, then one row per keyword from row
    /// 5 with columns 2 to 8 in engine order. It saves site_date.xls beside the executable and
    /// quits Excel. Any failure, including Excel being absent, quits the instance if one was
    /// created and shows a message.
    /// </summary>
    private void ExportExcel()
    {
      Excel.Application app = null;
      try
      {
        app = new Excel.ApplicationClass();
        app.Visible = false;
        this.fileName = this.combo_Web.Text + "_" + DateTime.Now.ToString("yyyy-MM-dd") + ".xls";
        app.Application.Workbooks.Add(true);
        app.Cells[1, 1] = "报表生成时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        app.Cells[2, 1] = "查询网址:" + this.combo_Web.Text + "    查询范围:" + this.numupd_Start.Value.ToString() + "-" + this.numupd_End.Value.ToString() + "页";
        app.Cells[4, 1] = "关键字/搜索引擎";
        app.Cells[4, 2] = "百度";
        app.Cells[4, 3] = "Google";
        app.Cells[4, 4] = "Yahoo";
        app.Cells[4, 5] = "soso";
        app.Cells[4, 6] = "bing";
        app.Cells[4, 7] = "搜狗";
        app.Cells[4, 8] = "有道";
        string[] results = Regex.Split(this.keywordresult, "\\*", RegexOptions.IgnoreCase);
        for (int index = 0; index < results.Length - 1; ++index)
        {
          string[] engineResults = Regex.Split(results[index], ";", RegexOptions.IgnoreCase);
          string[] keywords = Regex.Split(this.keywordStr, ";", RegexOptions.IgnoreCase);
          for (int index2 = 0; index2 < keywords.Length - 1; ++index2)
            app.Cells[5 + index, 1] = keywords[index];
          for (int index2 = 0; index2 < 7; ++index2)
          {
            app.Cells[5 + index, 2] = engineResults[0];
            app.Cells[5 + index, 3] = engineResults[1];
            app.Cells[5 + index, 4] = engineResults[2];
            app.Cells[5 + index, 5] = engineResults[3];
            app.Cells[5 + index, 6] = engineResults[4];
            app.Cells[5 + index, 7] = engineResults[5];
            app.Cells[5 + index, 8] = engineResults[6];
          }
        }
        app.DisplayAlerts = false;
        // Alerts are off so Excel does not prompt; an existing file of that name is written with
        // SaveCopyAs.
        if (File.Exists(Application.StartupPath + "/" + this.fileName))
          app.ActiveWorkbook.SaveCopyAs(Application.StartupPath + "/" + this.fileName);
        else
          app.ActiveWorkbook.SaveAs(Application.StartupPath + "/" + this.fileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
        app.Quit();
        app = null;
      }
      catch
      {
        if (app != null)
          app.Quit();
        MessageBox.Show("您没注册office服务 不能导出！");
      }
    }

    /// <summary>
    /// Opens a fixed site in the default browser.
    /// </summary>
    private void pictureBox1_Click(object sender, EventArgs e)
    {
      Process.Start("http://www.rank-tools.example");
    }

    private void linkLab_Status4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      Process.Start("http://www.rank-tools.example/keywordtools/sj.htm");
    }

    private void linkLab_Status1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      Process.Start("http://www.rank-tools.example");
    }

    private void linkLab_Status3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      Process.Start("http://www.rank-tools.example/keywordtools/bug.htm");
    }

    /// <summary>
    /// Rebuilds both boxes from xmlDoc.xml. With no site selected, it shows the given site and
    /// loads that site's keywords. Otherwise it clears the text, selects index 0 and reloads the
    /// way Initialize_xmlDoc does, ending with the last site's text and keywords.
    /// </summary>
    public void frm_Main_Refresh(string web)
    {
      if (this.combo_Web.SelectedIndex == -1)
      {
        this.combo_Web.Text = web;
        this.combo_Web.Items.Clear();
        this.combo_Keyword.Items.Clear();
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.Load("xmlDoc.xml");
        XmlNodeList childNodes1 = xmlDocument.SelectSingleNode("Web").ChildNodes;
        foreach (XmlNode xmlNode1 in childNodes1)
        {
          XmlElement xmlElement = (XmlElement) xmlNode1;
          this.combo_Web.Items.Add(xmlElement.GetAttribute("value"));
          if (xmlElement.GetAttribute("value") == this.combo_Web.Text)
          {
            foreach (XmlNode xmlNode2 in xmlElement.ChildNodes)
            {
              XmlElement xe = (XmlElement) xmlNode2;
              if (xe.Name == "keyword")
              {
                this.combo_Keyword.Items.Add(xe.InnerText);
                this.combo_Keyword.SelectedIndex = 0;
              }
            }
          }
        }
      }
      else
      {
        this.combo_Web.Text = "";
        this.combo_Web.SelectedIndex = 0;
        this.combo_Web.Items.Clear();
        this.combo_Keyword.Items.Clear();
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.Load("xmlDoc.xml");
        XmlNodeList childNodes1 = xmlDocument.SelectSingleNode("Web").ChildNodes;
        foreach (XmlNode xmlNode1 in childNodes1)
        {
          XmlElement xmlElement = (XmlElement) xmlNode1;
          this.combo_Web.Text = xmlElement.GetAttribute("value");
          this.combo_Web.Items.Add(xmlElement.GetAttribute("value"));
          if (xmlElement.GetAttribute("value") == this.combo_Web.Text)
          {
            foreach (XmlNode xmlNode2 in xmlElement.ChildNodes)
            {
              XmlElement xe = (XmlElement) xmlNode2;
              if (xe.Name == "keyword")
              {
                this.combo_Keyword.Items.Add(xe.InnerText);
                this.combo_Keyword.SelectedIndex = 0;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Fetches a fixed page and opens the first http URL found in it. With no match, url stays
    /// empty, Process.Start throws and the message box shows the error.
    /// </summary>
    private void pictureBox1_Click_1(object sender, EventArgs e)
    {
      try
      {
        string url = "";
        string htmlString = this.getHtmlString("http://www.rank-tools.example/keywordtools/gg.htm", "gb2312");
        foreach (Match match in new Regex("http://([\\w-]+\\.)+[\\w-]+(/[\\w- ./?%&=]*)?", RegexOptions.IgnoreCase).Matches(htmlString))
        {
          url = match.ToString();
          break;
        }
        Process.Start(url);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message + "错误提示");
      }
    }

    private void linkLab_Status2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      Process.Start("http://www.rank-tools.example/keywordtools/wenzigg.html");
    }

    private void linkLab_adv1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      try
      {
        string url = "";
        string htmlString = this.getHtmlString("http://www.rank-tools.example/keywordtools/wenzigg.html", "gb2312");
        foreach (Match match in new Regex("http://([\\w-]+\\.)+[\\w-]+(/[\\w- ./?%&=]*)?", RegexOptions.IgnoreCase).Matches(htmlString))
        {
          url = match.ToString();
          break;
        }
        Process.Start(url);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message + "错误提示");
      }
    }

    /// <summary>
    /// Same as linkLab_adv1_LinkClicked, but it opens the second URL match (index 1); linkLab_adv3
    /// opens the third (index 2).
    /// </summary>
    private void linkLab_adv2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      try
      {
        string url = "";
        string htmlString = this.getHtmlString("http://www.rank-tools.example/keywordtools/wenzigg.html", "gb2312");
        int index = 0;
        foreach (Match match in new Regex("http://([\\w-]+\\.)+[\\w-]+(/[\\w- ./?%&=]*)?", RegexOptions.IgnoreCase).Matches(htmlString))
        {
          if (index == 1)
          {
            url = match.ToString();
            break;
          }
          ++index;
        }
        Process.Start(url);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message + "错误提示");
      }
    }

    private void linkLab_adv3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      try
      {
        string url = "";
        string htmlString = this.getHtmlString("http://www.rank-tools.example/keywordtools/wenzigg.html", "gb2312");
        int index = 0;
        foreach (Match match in new Regex("http://([\\w-]+\\.)+[\\w-]+(/[\\w- ./?%&=]*)?", RegexOptions.IgnoreCase).Matches(htmlString))
        {
          if (index == 2)
          {
            url = match.ToString();
            break;
          }
          ++index;
        }
        Process.Start(url);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message + "错误提示");
      }
    }

    /// <summary>
    /// Any edit of the site text empties the keyword list, so keywords from another site never
    /// remain.
    /// </summary>
    private void combo_Web_TextChanged(object sender, EventArgs e)
    {
      this.combo_Keyword.Text = "";
      this.combo_Keyword.Items.Clear();
    }

    private void frm_Main_FormClosed(object sender, FormClosedEventArgs e)
    {
      this.Dispose();
    }

    private void btn_Export_Click(object sender, EventArgs e)
    {
    }

    private void linkLab_Status1_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
    {
      Process.Start("http://www.soft-vendor.example");
    }

    private void 关于软件ToolStripMenuItem_Click(object sender, EventArgs e)
    {
      new zhuce_tishi().ShowDialog();
    }

    /// <summary>
    /// Handler that the designer attaches to the Google link; it does nothing until a worker has
    /// stored a URL.
    /// </summary>
    private void linkLab_Google_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
    {
      if (this.linkLab_Google.Tag == null)
        return;
      Process.Start(this.linkLab_Google.Tag.ToString());
    }

    private void txt_Baidu_TextChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Counts the checked engines whose single-query thread exists and has ended, and compares that
    /// with the number of checked engines. When they match, the timer stops, the status reads
    /// complete and export is enabled. For example, three engines checked and two threads ended
    /// means waiting for the next 2-second tick.
    /// </summary>
    private void timer1_Tick(object sender, EventArgs e)
    {
      int finished = 0;
      int ticked = 0;
      if (this.chk_Baidu.Checked && this.baidu_xiancheng != null && !this.baidu_xiancheng.IsAlive)
        ++finished;
      if (this.chk_Google.Checked && this.guge_xiancheng != null && !this.guge_xiancheng.IsAlive)
        ++finished;
      if (this.chk_Youdao.Checked && this.youdao_xiancheng != null && !this.youdao_xiancheng.IsAlive)
        ++finished;
      if (this.chk_Bing.Checked && this.biying_xiancheng != null && !this.biying_xiancheng.IsAlive)
        ++finished;
      if (this.chk_Soso.Checked && this.sousou_xiancheng != null && !this.sousou_xiancheng.IsAlive)
        ++finished;
      if (this.chk_Sougou.Checked && this.sougou_xiancheng != null && !this.sougou_xiancheng.IsAlive)
        ++finished;
      if (this.chk_Yahoo.Checked && this.yahu_xiancheng != null && !this.yahu_xiancheng.IsAlive)
        ++finished;
      if (this.chk_Baidu.Checked)
        ++ticked;
      if (this.chk_Google.Checked)
        ++ticked;
      if (this.chk_Yahoo.Checked)
        ++ticked;
      if (this.chk_Soso.Checked)
        ++ticked;
      if (this.chk_Sougou.Checked)
        ++ticked;
      if (this.chk_Youdao.Checked)
        ++ticked;
      if (this.chk_Bing.Checked)
        ++ticked;
      if (ticked != finished)
        return;
      this.timer1.Enabled = false;
      this.Lb_sousuo.Text = "查询完毕！";
      this.btn_exportResults.Enabled = true;
    }

    /// <summary>
    /// Reads a public IP lookup page and returns the text between the first '[' and the last ']',
    /// so '...[X]...' gives 'X'. On any failure it returns a fixed fallback string that GetIP
    /// recognises.
    /// </summary>
    public string GetPublicIP()
    {
      string str1 = "192.168.1.144";
      try
      {
        string str2 = new StreamReader(WebRequest.Create(new Uri("http://www.ip138.com/ip2city.asp")).GetResponse().GetResponseStream(), Encoding.Default).ReadToEnd();
        // Substring drops everything up to the first '[', and Replace removes the tail that starts
        // at the last ']'.
        string str3 = str2.Substring(str2.IndexOf("[") + 1).Replace(str2.Substring(str2.LastIndexOf("]")), "").Trim();
        return str3;
      }
      catch (Exception ex)
      {
        return str1;
      }
    }

    /// <summary>
    /// Uses the public address when the lookup worked. When GetPublicIP returned its fallback, it
    /// uses the first address of the local host name instead, and a loopback string if that fails
    /// too.
    /// </summary>
    protected string GetIP()
    {
      string str1 = "127.0.0.1";
      string publicIp = this.GetPublicIP();
      try
      {
        if (publicIp == "192.168.1.144")
        {
          string str2 = Dns.Resolve(Dns.GetHostName()).AddressList[0].ToString();
          return str2;
        }
        return publicIp;
      }
      catch (Exception ex)
      {
        return str1;
      }
    }

    /// <summary>
    /// Report for the web service, '@'-separated: ip@unique@version@id@shiyong.
    /// </summary>
    private string firsrt_sedmessage()
    {
      return "" + this.GetIP() + "@" + frm_Main.unique + "@" + frm_Main.banben_hao + "@" + frm_Main.banben_id + "@shiyong";
    }

    /// <summary>
    /// Calls check_info on the caller's thread, then handles the reply on the UI thread. '88'
    /// disables the window and closes the app. A reply with at least three '^' fields is read as
    /// mode^url^text: qiangzhi_true updates at once, from_true asks first, string_true stores and
    /// shows the notice, and jinyong_true closes the app. Lb_new then reads that no update is
    /// needed.
    /// </summary>
    private void look_webserver(string url, string send_message)
    {
      WebService webService = new WebService();
      webService.Url = url;
      string str1 = webService.check_info(send_message);
      this.Invoke((frm_Main.MyInvoke) delegate
      {
      if (str1 == "88")
      {
        this.Enabled = false;
        int num = (int) MessageBox.Show("对不起您被服务器列入了黑名单");
        this.close_from();
      }
      // 'from_true^U^V' gives mode 'from_true', url 'U' and text 'V'; any extra fields are
      // ignored.
      if (str1.Split('^').Length >= 3)
      {
        string str2 = str1.Split('^')[0].ToString();
        string url1 = str1.Split('^')[1].ToString();
        string str3 = str1.Split('^')[2].ToString();
        if (str2 == "qiangzhi_true")
        {
          this.Lb_new.Visible = false;
          this.panel3.Visible = false;
          // update_client launches the updater and exits only if writing the descriptor succeeded.
          this.update_client(frm_Main.exe_url + "//update_meltalor.txt", url1, str3, frm_Main.exe_url + "//update.exe", frm_Main.banben_id, this.get_jincheng());
        }
        if (str2 == "from_true")
        {
          this.Lb_new.Visible = false;
          this.panel3.Visible = false;
          this.Enabled = false;
          if (MessageBox.Show("您目前版本过低！是否升级最新版本", "系统提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            this.update_client(frm_Main.exe_url + "//update_meltalor.txt", url1, str3, frm_Main.exe_url + "//update.exe", frm_Main.banben_id, this.get_jincheng());
          this.Enabled = true;
        }
        if (str2 == "string_true")
        {
          this.Lb_new.Visible = false;
          this.panel3.Visible = false;
          this.label2.Text = str3;
          // label3 is hidden; linkLabel1_LinkClicked later reads the url from it and the version
          // text from label2.
          this.label3.Text = url1;
          this.panel1.Visible = this.Visible;
        }
        if (str2 == "jinyong_true")
        {
          this.Lb_new.Visible = false;
          this.panel3.Visible = false;
          this.Enabled = false;
          int num = (int) MessageBox.Show("软件异常！请您联系QQ:10000000");
          this.close_from();
        }
      }
      this.Lb_new.Text = " 您当前已是最新版，无需升级。";
      });
    }

    private void cmd(string command)
    {
      Process.Start(command);
    }

    /// <summary>
    /// Writes a single line 'encrypted url,version,type id,process name' to the descriptor file,
    /// replacing any earlier content, and returns false instead of throwing on any failure.
    /// </summary>
    private bool write_text(string url_text, string load_url, string banben, string type_id, string jincheng_name)
    {
      try
      {
        StreamWriter streamWriter = new StreamWriter(url_text);
        streamWriter.WriteLine(this.Encrypt(load_url, "KEY_HERE") + "," + banben + "," + type_id + "," + jincheng_name);
        streamWriter.Flush();
        streamWriter.Close();
        return true;
      }
      catch
      {
        return false;
      }
    }

    /// <summary>
    /// Contacts the service only when the current minute is exactly 30, then sleeps 70 seconds,
    /// longer than the rest of that minute; errors are swallowed.
    /// </summary>
    public void send_web()
    {
      try
      {
        if (DateTime.Now.Minute != 30)
          return;
        this.look_webserver(frm_Main.web_server_url, this.firsrt_sedmessage());
        Thread.Sleep(70000);
      }
      catch (Exception ex)
      {
      }
    }

    /// <summary>
    /// DES with the provider's default mode and padding, with both key and IV set to the ASCII
    /// bytes of sKey, so sKey must be 8 ASCII characters or assigning Key throws. Returns the
    /// ciphertext as Base64.
    /// </summary>
    public string Encrypt(string pToEncrypt, string sKey)
    {
      using (DESCryptoServiceProvider cryptoServiceProvider = new DESCryptoServiceProvider())
      {
        byte[] bytes = Encoding.UTF8.GetBytes(pToEncrypt);
        cryptoServiceProvider.Key = Encoding.ASCII.GetBytes(sKey);
        cryptoServiceProvider.IV = Encoding.ASCII.GetBytes(sKey);
        MemoryStream memoryStream = new MemoryStream();
        using (CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoServiceProvider.CreateEncryptor(), CryptoStreamMode.Write))
        {
          cryptoStream.Write(bytes, 0, bytes.Length);
          cryptoStream.FlushFinalBlock();
          cryptoStream.Close();
        }
        string base64String = Convert.ToBase64String(memoryStream.ToArray());
        memoryStream.Close();
        return base64String;
      }
    }

    /// <summary>
    /// Inverse of Encrypt with the same key rule; it throws on input that is not valid Base64.
    /// </summary>
    public string Decrypt(string pToDecrypt, string sKey)
    {
      byte[] inputBuffer = Convert.FromBase64String(pToDecrypt);
      using (DESCryptoServiceProvider cryptoServiceProvider = new DESCryptoServiceProvider())
      {
        cryptoServiceProvider.Key = Encoding.ASCII.GetBytes(sKey);
        cryptoServiceProvider.IV = Encoding.ASCII.GetBytes(sKey);
        MemoryStream memoryStream = new MemoryStream();
        using (CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoServiceProvider.CreateDecryptor(), CryptoStreamMode.Write))
        {
          cryptoStream.Write(inputBuffer, 0, inputBuffer.Length);
          cryptoStream.FlushFinalBlock();
          cryptoStream.Close();
        }
        string plainText = Encoding.UTF8.GetString(memoryStream.ToArray());
        memoryStream.Close();
        return plainText;
      }
    }

    /// <summary>
    /// Processor id followed by the D: volume serial, cut to the first 24 characters. Substring
    /// throws if the two together are shorter, and the D: lookup throws on a machine without that
    /// drive.
    /// </summary>
    public static string getMNum() => (frm_Main.getCpu() + frm_Main.GetDiskVolumeSerialNumber()).Substring(0, 24);

    public static string GetDiskVolumeSerialNumber()
    {
      new ManagementClass("Win32_NetworkAdapterConfiguration");
      ManagementObject managementObject = new ManagementObject("win32_logicaldisk.deviceid=\"d:\"");
      managementObject.Get();
      return managementObject.GetPropertyValue("VolumeSerialNumber").ToString();
    }

    /// <summary>
    /// ProcessorId of the first processor instance, or null when WMI returns none.
    /// </summary>
    public static string getCpu()
    {
      string str = (string) null;
      foreach (ManagementObject instance in new ManagementClass("win32_Processor").GetInstances())
      {
        str = instance.Properties["Processorid"].Value.ToString();
        break;
      }
      return str;
    }

    /// <summary>
    /// Runs send_web on a background thread so its 70-second sleep does not block the caller.
    /// </summary>
    public void radom_wenser()
    {
      new Thread(new ThreadStart(this.send_web))
      {
        IsBackground = true
      }.Start();
    }

    /// <summary>
    /// Ends the message loop of this thread and of the application, then disposes the form.
    /// </summary>
    private void close_from()
    {
      Application.ExitThread();
      Application.Exit();
      this.Dispose();
    }

    /// <summary>
    /// Writes the update descriptor and, only if that worked, starts the updater executable and
    /// closes this application.
    /// </summary>
    private void update_client(
      string url_text,
      string load_url,
      string banben,
      string command,
      string type_id,
      string jincheng_name)
    {
      if (!this.write_text(url_text, load_url, banben, type_id, jincheng_name))
        return;
      this.cmd(command);
      this.close_from();
    }

    /// <summary>
    /// Version string of the first BIOS instance, or a fixed default when WMI returns no instance.
    /// </summary>
    public static string retrun_unique()
    {
      string str = "100000-00000";
      foreach (ManagementObject instance in new ManagementClass("Win32_BIOS").GetInstances())
      {
        str = instance.Properties["Version"].Value.ToString();
        break;
      }
      return str;
    }

    /// <summary>
    /// Startup check run on the thread created in frm_Main_Load; service failures are swallowed so
    /// the app still opens.
    /// </summary>
    public void load_web()
    {
      try
      {
        this.look_webserver(frm_Main.web_server_url, this.firsrt_sedmessage());
      }
      catch (Exception ex)
      {
      }
    }

    /// <summary>
    /// Name of the current process, passed on to the updater, or a fixed default if it cannot be
    /// read.
    /// </summary>
    private string get_jincheng()
    {
      string str = "友情连接查询";
      try
      {
        return Process.GetCurrentProcess().ProcessName;
      }
      catch
      {
        return str;
      }
    }

    /// <summary>
    /// Asks before updating, using the url and version stored from a string_true reply; the window
    /// stays disabled while the dialog is open.
    /// </summary>
    private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      this.Enabled = false;
      if (MessageBox.Show("您目前版本过低！是否升级最新版本", "系统提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
        this.update_client(frm_Main.exe_url + "//update_meltalor.txt", this.label3.Text, this.label2.Text, frm_Main.exe_url + "//update.exe", frm_Main.banben_id, this.get_jincheng());
      this.Enabled = true;
    }

    private void gropbo_result_Enter(object sender, EventArgs e)
    {
    }

    private void gropbo_set_Enter(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The engine icons open the same stored URL as the matching engine link, and do nothing until
    /// a worker has set it.
    /// </summary>
    private void pictureBox1_Click_2(object sender, EventArgs e)
    {
      try
      {
        if (this.linkLab_Baidu.Tag == null)
          return;
        Process.Start(this.linkLab_Baidu.Tag.ToString());
      }
      catch
      {
      }
    }

    private void pictureBox2_Click(object sender, EventArgs e)
    {
      try
      {
        if (this.linkLab_Yahoo.Tag == null)
          return;
        Process.Start(this.linkLab_Yahoo.Tag.ToString());
      }
      catch
      {
      }
    }

    private void pictureBox3_Click(object sender, EventArgs e)
    {
      if (this.linkLab_Bing.Tag == null)
        return;
      Process.Start(this.linkLab_Bing.Tag.ToString());
    }

    private void pictureBox4_Click(object sender, EventArgs e)
    {
      if (this.linkLab_Youdao.Tag == null)
        return;
      Process.Start(this.linkLab_Youdao.Tag.ToString());
    }

    private void pictureBox5_Click(object sender, EventArgs e)
    {
      if (this.linkLab_Google.Tag == null)
        return;
      Process.Start(this.linkLab_Google.Tag.ToString());
    }

    private void pictureBox6_Click(object sender, EventArgs e)
    {
      if (this.linkLab_Soso.Tag == null)
        return;
      Process.Start(this.linkLab_Soso.Tag.ToString());
    }

    private void pictureBox7_Click(object sender, EventArgs e)
    {
      if (this.linkLab_Sogou.Tag == null)
        return;
      Process.Start(this.linkLab_Sogou.Tag.ToString());
    }

    /// <summary>
    /// Same request and decoding as getHtmlString, returning null on failure; searchBy_Soso fetches
    /// through it.
    /// </summary>
    private string get_sousou_HtmlString(string url, string encoding)
    {
      try
      {
        HttpWebRequest httpWebRequest = (HttpWebRequest) WebRequest.Create(url);
        httpWebRequest.CookieContainer = new CookieContainer();
        using (WebResponse response = httpWebRequest.GetResponse())
          return new StreamReader(response.GetResponseStream(), Encoding.GetEncoding(encoding)).ReadToEnd();
      }
      catch
      {
        return null;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: both page boxes accept 1 to 500, with start 1 and end 10; the timer ticks
    /// every 2000 ms; the engine icons start hidden; and the title set here is replaced in
    /// frm_Main_Load.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      this.gropbo_set = new GroupBox();
      this.panel3 = new Panel();
      this.Lb_new = new Label();
      this.panel2 = new Panel();
      this.linkLabel1 = new LinkLabel();
      this.Lb_tishi = new Label();
      this.label3 = new Label();
      this.label2 = new Label();
      this.btn_Set3 = new Button();
      this.numupd_End = new NumericUpDown();
      this.lab_Result = new Label();
      this.numupd_Start = new NumericUpDown();
      this.btn_Searchall = new Button();
      this.btn_Stop = new Button();
      this.btn_Set2 = new Button();
      this.btn_Keyword = new Button();
      this.btn_Set1 = new Button();
      this.combo_Keyword = new ComboBox();
      this.btn_Search = new Button();
      this.combo_Web = new ComboBox();
      this.gropbo_Search = new GroupBox();
      this.chk_All = new CheckBox();
      this.chk_Youdao = new CheckBox();
      this.chk_Sougou = new CheckBox();
      this.chk_Bing = new CheckBox();
      this.chk_Soso = new CheckBox();
      this.chk_Yahoo = new CheckBox();
      this.chk_Google = new CheckBox();
      this.chk_Baidu = new CheckBox();
      this.lab_Page = new Label();
      this.lab_Keyword = new Label();
      this.lab_Web = new Label();
      this.gropbo_result = new GroupBox();
      this.linkLab_Google = new LinkLabel();
      this.btn_exportResults = new Button();
      this.linkLab_Youdao = new LinkLabel();
      this.linkLab_Sogou = new LinkLabel();
      this.linkLab_Bing = new LinkLabel();
      this.linkLab_Soso = new LinkLabel();
      this.linkLab_Yahoo = new LinkLabel();
      this.linkLab_Baidu = new LinkLabel();
      this.txt_Youdao = new TextBox();
      this.txt_Sougou = new TextBox();
      this.txt_Bing = new TextBox();
      this.txt_Sousou = new TextBox();
      this.txt_Yahoo = new TextBox();
      this.txt_Google = new TextBox();
      this.txt_Baidu = new TextBox();
      this.groupBox1 = new GroupBox();
      this.label4 = new Label();
      this.linkLab_Status1 = new LinkLabel();
      this.menuStrip1 = new MenuStrip();
      this.帮助ToolStripMenuItem = new ToolStripMenuItem();
      this.关于软件ToolStripMenuItem = new ToolStripMenuItem();
      this.panel1 = new Panel();
      this.Lb_sousuo = new Label();
      this.timer1 = new System.Windows.Forms.Timer(this.components);
      this.pictureBox5 = new PictureBox();
      this.pictureBox6 = new PictureBox();
      this.pictureBox7 = new PictureBox();
      this.pictureBox4 = new PictureBox();
      this.pictureBox3 = new PictureBox();
      this.pictureBox2 = new PictureBox();
      this.pictureBox1 = new PictureBox();
      this.gropbo_set.SuspendLayout();
      this.panel3.SuspendLayout();
      this.panel2.SuspendLayout();
      this.numupd_End.BeginInit();
      this.numupd_Start.BeginInit();
      this.gropbo_Search.SuspendLayout();
      this.gropbo_result.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.menuStrip1.SuspendLayout();
      this.panel1.SuspendLayout();
      ((ISupportInitialize) this.pictureBox5).BeginInit();
      ((ISupportInitialize) this.pictureBox6).BeginInit();
      ((ISupportInitialize) this.pictureBox7).BeginInit();
      ((ISupportInitialize) this.pictureBox4).BeginInit();
      ((ISupportInitialize) this.pictureBox3).BeginInit();
      ((ISupportInitialize) this.pictureBox2).BeginInit();
      ((ISupportInitialize) this.pictureBox1).BeginInit();
      this.SuspendLayout();
      this.gropbo_set.Controls.Add((Control) this.panel3);
      this.gropbo_set.Controls.Add((Control) this.panel2);
      this.gropbo_set.Controls.Add((Control) this.btn_Set3);
      this.gropbo_set.Controls.Add((Control) this.numupd_End);
      this.gropbo_set.Controls.Add((Control) this.lab_Result);
      this.gropbo_set.Controls.Add((Control) this.numupd_Start);
      this.gropbo_set.Controls.Add((Control) this.btn_Searchall);
      this.gropbo_set.Controls.Add((Control) this.btn_Stop);
      this.gropbo_set.Controls.Add((Control) this.btn_Set2);
      this.gropbo_set.Controls.Add((Control) this.btn_Keyword);
      this.gropbo_set.Controls.Add((Control) this.btn_Set1);
      this.gropbo_set.Controls.Add((Control) this.combo_Keyword);
      this.gropbo_set.Controls.Add((Control) this.btn_Search);
      this.gropbo_set.Controls.Add((Control) this.combo_Web);
      this.gropbo_set.Controls.Add((Control) this.gropbo_Search);
      this.gropbo_set.Controls.Add((Control) this.lab_Page);
      this.gropbo_set.Controls.Add((Control) this.lab_Keyword);
      this.gropbo_set.Controls.Add((Control) this.lab_Web);
      this.gropbo_set.Location = new Point(0, 43);
      this.gropbo_set.Name = "gropbo_set";
      this.gropbo_set.Size = new Size(698, 184);
      this.gropbo_set.TabIndex = 0;
      this.gropbo_set.TabStop = false;
      this.gropbo_set.Text = "条件设置";
      this.gropbo_set.Enter += new EventHandler(this.gropbo_set_Enter);
      this.panel3.Controls.Add((Control) this.Lb_new);
      this.panel3.Location = new Point(378, 157);
      this.panel3.Name = "panel3";
      this.panel3.Size = new Size(314, 24);
      this.panel3.TabIndex = 36;
      this.Lb_new.AutoSize = true;
      this.Lb_new.Location = new Point(73, 7);
      this.Lb_new.Name = "Lb_new";
      this.Lb_new.Size = new Size(0, 12);
      this.Lb_new.TabIndex = 34;
      this.panel2.Controls.Add((Control) this.linkLabel1);
      this.panel2.Controls.Add((Control) this.Lb_tishi);
      this.panel2.Controls.Add((Control) this.label3);
      this.panel2.Controls.Add((Control) this.label2);
      this.panel2.Location = new Point(403, 157);
      this.panel2.Name = "panel2";
      this.panel2.Size = new Size(284, 24);
      this.panel2.TabIndex = 34;
      this.linkLabel1.AutoSize = true;
      this.linkLabel1.Location = new Point(207, 9);
      this.linkLabel1.Name = "linkLabel1";
      this.linkLabel1.Size = new Size(53, 12);
      this.linkLabel1.TabIndex = 30;
      this.linkLabel1.TabStop = true;
      this.linkLabel1.Text = "点击下载";
      this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
      this.Lb_tishi.AutoSize = true;
      this.Lb_tishi.Location = new Point(13, 8);
      this.Lb_tishi.Name = "Lb_tishi";
      this.Lb_tishi.Size = new Size(104, 12);
      this.Lb_tishi.TabIndex = 24;
      this.Lb_tishi.Text = "官方更新最新版本:";
      this.label3.AutoSize = true;
      this.label3.Location = new Point(266, 12);
      this.label3.Name = "label3";
      this.label3.Size = new Size(0, 12);
      this.label3.TabIndex = 32;
      this.label3.Visible = false;
      this.label2.AutoSize = true;
      this.label2.ForeColor = Color.Red;
      this.label2.Location = new Point(128, 9);
      this.label2.Name = "label2";
      this.label2.Size = new Size(36, 12);
      this.label2.TabIndex = 31;
      this.label2.Text = "label2";
      this.btn_Set3.Location = new Point(603, 30);
      this.btn_Set3.Name = "btn_Set3";
      this.btn_Set3.Size = new Size(71, 23);
      this.btn_Set3.TabIndex = 13;
      this.btn_Set3.Text = "参数设置";
      this.btn_Set3.UseVisualStyleBackColor = true;
      this.btn_Set3.Click += new EventHandler(this.btn_Set3_Click);
      this.numupd_End.Location = new Point(494, 64);
      this.numupd_End.Maximum = new Decimal(new int[4]
      {
        500,
        0,
        0,
        0
      });
      this.numupd_End.Minimum = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      this.numupd_End.Name = "numupd_End";
      this.numupd_End.Size = new Size(75, 21);
      this.numupd_End.TabIndex = 12;
      this.numupd_End.Value = new Decimal(new int[4]
      {
        10,
        0,
        0,
        0
      });
      this.lab_Result.AutoSize = true;
      this.lab_Result.ForeColor = Color.Black;
      this.lab_Result.Location = new Point(9, 163);
      this.lab_Result.Name = "lab_Result";
      this.lab_Result.Size = new Size(315, 12);
      this.lab_Result.TabIndex = 15;
      this.lab_Result.Text = "一段时间内请勿频繁查询，否则会导致搜索引擎屏蔽本机IP";
      this.numupd_Start.Location = new Point(412, 64);
      this.numupd_Start.Maximum = new Decimal(new int[4]
      {
        500,
        0,
        0,
        0
      });
      this.numupd_Start.Minimum = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      this.numupd_Start.Name = "numupd_Start";
      this.numupd_Start.Size = new Size(70, 21);
      this.numupd_Start.TabIndex = 11;
      this.numupd_Start.Value = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      this.btn_Searchall.Location = new Point(328, 25);
      this.btn_Searchall.Name = "btn_Searchall";
      this.btn_Searchall.Size = new Size(68, 24);
      this.btn_Searchall.TabIndex = 9;
      this.btn_Searchall.Text = "批量查询";
      this.btn_Searchall.UseVisualStyleBackColor = true;
      this.btn_Searchall.Click += new EventHandler(this.btn_Searchall_Click);
      this.btn_Stop.Location = new Point(400, 25);
      this.btn_Stop.Name = "btn_Stop";
      this.btn_Stop.Size = new Size(42, 24);
      this.btn_Stop.TabIndex = 14;
      this.btn_Stop.Text = "停止";
      this.btn_Stop.UseVisualStyleBackColor = true;
      this.btn_Stop.Click += new EventHandler(this.btn_Stop_Click);
      this.btn_Set2.Location = new Point(252, 27);
      this.btn_Set2.Name = "btn_Set2";
      this.btn_Set2.Size = new Size(53, 23);
      this.btn_Set2.TabIndex = 8;
      this.btn_Set2.Text = "设置";
      this.btn_Set2.UseVisualStyleBackColor = true;
      this.btn_Set2.Click += new EventHandler(this.btn_Set2_Click);
      this.btn_Keyword.Location = new Point(603, 68);
      this.btn_Keyword.Name = "btn_Keyword";
      this.btn_Keyword.Size = new Size(71, 23);
      this.btn_Keyword.TabIndex = 15;
      this.btn_Keyword.Text = "关键字密度";
      this.btn_Keyword.UseVisualStyleBackColor = true;
      this.btn_Keyword.Click += new EventHandler(this.btn_Keyword_Click);
      this.btn_Set1.Location = new Point(252, 63);
      this.btn_Set1.Name = "btn_Set1";
      this.btn_Set1.Size = new Size(53, 23);
      this.btn_Set1.TabIndex = 7;
      this.btn_Set1.Text = "设置";
      this.btn_Set1.UseVisualStyleBackColor = true;
      this.btn_Set1.Click += new EventHandler(this.btn_Set1_Click);
      this.combo_Keyword.FormattingEnabled = true;
      this.combo_Keyword.Location = new Point(60, 65);
      this.combo_Keyword.Name = "combo_Keyword";
      this.combo_Keyword.Size = new Size(173, 20);
      this.combo_Keyword.TabIndex = 5;
      this.btn_Search.Location = new Point(328, 65);
      this.btn_Search.Name = "btn_Search";
      this.btn_Search.Size = new Size(68, 23);
      this.btn_Search.TabIndex = 10;
      this.btn_Search.Text = "开始查询";
      this.btn_Search.UseVisualStyleBackColor = true;
      this.btn_Search.Click += new EventHandler(this.btn_Search_Click);
      this.combo_Web.FormattingEnabled = true;
      this.combo_Web.Location = new Point(60, 27);
      this.combo_Web.Name = "combo_Web";
      this.combo_Web.Size = new Size(173, 20);
      this.combo_Web.TabIndex = 4;
      this.combo_Web.SelectedIndexChanged += new EventHandler(this.combo_Web_SelectedIndexChanged);
      this.combo_Web.TextChanged += new EventHandler(this.combo_Web_TextChanged);
      this.gropbo_Search.Controls.Add((Control) this.chk_All);
      this.gropbo_Search.Controls.Add((Control) this.chk_Youdao);
      this.gropbo_Search.Controls.Add((Control) this.chk_Sougou);
      this.gropbo_Search.Controls.Add((Control) this.chk_Bing);
      this.gropbo_Search.Controls.Add((Control) this.chk_Soso);
      this.gropbo_Search.Controls.Add((Control) this.chk_Yahoo);
      this.gropbo_Search.Controls.Add((Control) this.chk_Google);
      this.gropbo_Search.Controls.Add((Control) this.chk_Baidu);
      this.gropbo_Search.Location = new Point(6, 112);
      this.gropbo_Search.Name = "gropbo_Search";
      this.gropbo_Search.Size = new Size(686, 43);
      this.gropbo_Search.TabIndex = 6;
      this.gropbo_Search.TabStop = false;
      this.gropbo_Search.Text = "选择搜索引擎";
      this.chk_All.AutoSize = true;
      this.chk_All.Location = new Point(552, 19);
      this.chk_All.Name = "chk_All";
      this.chk_All.Size = new Size(72, 16);
      this.chk_All.TabIndex = 7;
      this.chk_All.Text = "选择所有";
      this.chk_All.UseVisualStyleBackColor = true;
      this.chk_All.CheckedChanged += new EventHandler(this.chk_All_CheckedChanged);
      this.chk_Youdao.AutoSize = true;
      this.chk_Youdao.Location = new Point(468, 19);
      this.chk_Youdao.Name = "chk_Youdao";
      this.chk_Youdao.Size = new Size(52, 16);
      this.chk_Youdao.TabIndex = 6;
      this.chk_Youdao.Text = " 有道";
      this.chk_Youdao.UseVisualStyleBackColor = true;
      this.chk_Sougou.AutoSize = true;
      this.chk_Sougou.Location = new Point(391, 19);
      this.chk_Sougou.Name = "chk_Sougou";
      this.chk_Sougou.Size = new Size(48, 16);
      this.chk_Sougou.TabIndex = 5;
      this.chk_Sougou.Text = "搜狗";
      this.chk_Sougou.UseVisualStyleBackColor = true;
      this.chk_Bing.AutoSize = true;
      this.chk_Bing.Location = new Point(314, 19);
      this.chk_Bing.Name = "chk_Bing";
      this.chk_Bing.Size = new Size(48, 16);
      this.chk_Bing.TabIndex = 4;
      this.chk_Bing.Text = "必应";
      this.chk_Bing.UseVisualStyleBackColor = true;
      this.chk_Soso.AutoSize = true;
      this.chk_Soso.Location = new Point(241, 19);
      this.chk_Soso.Name = "chk_Soso";
      this.chk_Soso.Size = new Size(48, 16);
      this.chk_Soso.TabIndex = 3;
      this.chk_Soso.Text = "搜搜";
      this.chk_Soso.UseVisualStyleBackColor = true;
      this.chk_Yahoo.AutoSize = true;
      this.chk_Yahoo.Location = new Point(162, 19);
      this.chk_Yahoo.Name = "chk_Yahoo";
      this.chk_Yahoo.Size = new Size(48, 16);
      this.chk_Yahoo.TabIndex = 2;
      this.chk_Yahoo.Text = "雅虎";
      this.chk_Yahoo.UseVisualStyleBackColor = true;
      this.chk_Google.AutoSize = true;
      this.chk_Google.Location = new Point(82, 19);
      this.chk_Google.Name = "chk_Google";
      this.chk_Google.Size = new Size(48, 16);
      this.chk_Google.TabIndex = 1;
      this.chk_Google.Text = "谷歌";
      this.chk_Google.UseVisualStyleBackColor = true;
      this.chk_Baidu.AutoSize = true;
      this.chk_Baidu.Location = new Point(6, 19);
      this.chk_Baidu.Name = "chk_Baidu";
      this.chk_Baidu.Size = new Size(48, 16);
      this.chk_Baidu.TabIndex = 0;
      this.chk_Baidu.Text = "百度";
      this.chk_Baidu.UseVisualStyleBackColor = true;
      this.lab_Page.AutoSize = true;
      this.lab_Page.Location = new Point(445, 31);
      this.lab_Page.Name = "lab_Page";
      this.lab_Page.Size = new Size(93, 12);
      this.lab_Page.TabIndex = 3;
      this.lab_Page.Text = "--查询范围(页)--";
      this.lab_Keyword.AutoSize = true;
      this.lab_Keyword.Location = new Point(12, 68);
      this.lab_Keyword.Name = "lab_Keyword";
      this.lab_Keyword.Size = new Size(41, 12);
      this.lab_Keyword.TabIndex = 1;
      this.lab_Keyword.Text = "关键字";
      this.lab_Web.AutoSize = true;
      this.lab_Web.Location = new Point(13, 32);
      this.lab_Web.Name = "lab_Web";
      this.lab_Web.Size = new Size(41, 12);
      this.lab_Web.TabIndex = 0;
      this.lab_Web.Text = "网　址";
      this.gropbo_result.Controls.Add((Control) this.pictureBox7);
      this.gropbo_result.Controls.Add((Control) this.pictureBox6);
      this.gropbo_result.Controls.Add((Control) this.pictureBox5);
      this.gropbo_result.Controls.Add((Control) this.pictureBox4);
      this.gropbo_result.Controls.Add((Control) this.pictureBox3);
      this.gropbo_result.Controls.Add((Control) this.pictureBox2);
      this.gropbo_result.Controls.Add((Control) this.pictureBox1);
      this.gropbo_result.Controls.Add((Control) this.linkLab_Google);
      this.gropbo_result.Controls.Add((Control) this.btn_exportResults);
      this.gropbo_result.Controls.Add((Control) this.linkLab_Youdao);
      this.gropbo_result.Controls.Add((Control) this.linkLab_Sogou);
      this.gropbo_result.Controls.Add((Control) this.linkLab_Bing);
      this.gropbo_result.Controls.Add((Control) this.linkLab_Soso);
      this.gropbo_result.Controls.Add((Control) this.linkLab_Yahoo);
      this.gropbo_result.Controls.Add((Control) this.linkLab_Baidu);
      this.gropbo_result.Controls.Add((Control) this.txt_Youdao);
      this.gropbo_result.Controls.Add((Control) this.txt_Sougou);
      this.gropbo_result.Controls.Add((Control) this.txt_Bing);
      this.gropbo_result.Controls.Add((Control) this.txt_Sousou);
      this.gropbo_result.Controls.Add((Control) this.txt_Yahoo);
      this.gropbo_result.Controls.Add((Control) this.txt_Google);
      this.gropbo_result.Controls.Add((Control) this.txt_Baidu);
      this.gropbo_result.Location = new Point(0, 321);
      this.gropbo_result.Name = "gropbo_result";
      this.gropbo_result.Size = new Size(698, 203);
      this.gropbo_result.TabIndex = 1;
      this.gropbo_result.TabStop = false;
      this.gropbo_result.Text = "结果显示";
      this.gropbo_result.Enter += new EventHandler(this.gropbo_result_Enter);
      this.linkLab_Google.AutoSize = true;
      this.linkLab_Google.LinkBehavior = LinkBehavior.NeverUnderline;
      this.linkLab_Google.LinkColor = Color.FromArgb(0, 21, 110);
      this.linkLab_Google.Location = new Point(350, 32);
      this.linkLab_Google.Name = "linkLab_Google";
      this.linkLab_Google.Size = new Size(29, 12);
      this.linkLab_Google.TabIndex = 25;
      this.linkLab_Google.TabStop = true;
      this.linkLab_Google.Text = "谷歌";
      this.linkLab_Google.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLab_Google_LinkClicked_1);
      this.btn_exportResults.Location = new Point(300, 171);
      this.btn_exportResults.Name = "btn_exportResults";
      this.btn_exportResults.Size = new Size(91, 23);
      this.btn_exportResults.TabIndex = 24;
      this.btn_exportResults.Text = "导出查询结果";
      this.btn_exportResults.UseVisualStyleBackColor = true;
      this.btn_exportResults.Click += new EventHandler(this.btn_exportResults_Click);
      this.linkLab_Youdao.AutoSize = true;
      this.linkLab_Youdao.LinkBehavior = LinkBehavior.NeverUnderline;
      this.linkLab_Youdao.LinkColor = Color.FromArgb(0, 21, 110);
      this.linkLab_Youdao.Location = new Point(6, 144);
      this.linkLab_Youdao.Name = "linkLab_Youdao";
      this.linkLab_Youdao.Size = new Size(33, 12);
      this.linkLab_Youdao.TabIndex = 23;
      this.linkLab_Youdao.TabStop = true;
      this.linkLab_Youdao.Text = " 有道";
      this.linkLab_Youdao.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLab_Youdao_LinkClicked);
      this.linkLab_Sogou.AutoSize = true;
      this.linkLab_Sogou.LinkBehavior = LinkBehavior.NeverUnderline;
      this.linkLab_Sogou.LinkColor = Color.FromArgb(0, 21, 110);
      this.linkLab_Sogou.Location = new Point(346, 108);
      this.linkLab_Sogou.Name = "linkLab_Sogou";
      this.linkLab_Sogou.Size = new Size(33, 12);
      this.linkLab_Sogou.TabIndex = 22;
      this.linkLab_Sogou.TabStop = true;
      this.linkLab_Sogou.Text = " 搜狗";
      this.linkLab_Sogou.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLab_Sogou_LinkClicked);
      this.linkLab_Bing.AutoSize = true;
      this.linkLab_Bing.LinkBehavior = LinkBehavior.NeverUnderline;
      this.linkLab_Bing.LinkColor = Color.FromArgb(0, 21, 110);
      this.linkLab_Bing.Location = new Point(3, 104);
      this.linkLab_Bing.Name = "linkLab_Bing";
      this.linkLab_Bing.Size = new Size(33, 12);
      this.linkLab_Bing.TabIndex = 21;
      this.linkLab_Bing.TabStop = true;
      this.linkLab_Bing.Text = " 必应";
      this.linkLab_Bing.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLab_Bing_LinkClicked);
      this.linkLab_Soso.AutoSize = true;
      this.linkLab_Soso.LinkBehavior = LinkBehavior.NeverUnderline;
      this.linkLab_Soso.LinkColor = Color.FromArgb(0, 21, 110);
      this.linkLab_Soso.Location = new Point(350, 70);
      this.linkLab_Soso.Name = "linkLab_Soso";
      this.linkLab_Soso.Size = new Size(29, 12);
      this.linkLab_Soso.TabIndex = 20;
      this.linkLab_Soso.TabStop = true;
      this.linkLab_Soso.Text = "搜搜";
      this.linkLab_Soso.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLab_Soso_LinkClicked);
      this.linkLab_Yahoo.AutoSize = true;
      this.linkLab_Yahoo.LinkBehavior = LinkBehavior.NeverUnderline;
      this.linkLab_Yahoo.LinkColor = Color.FromArgb(0, 21, 110);
      this.linkLab_Yahoo.Location = new Point(8, 68);
      this.linkLab_Yahoo.Name = "linkLab_Yahoo";
      this.linkLab_Yahoo.Size = new Size(29, 12);
      this.linkLab_Yahoo.TabIndex = 19;
      this.linkLab_Yahoo.TabStop = true;
      this.linkLab_Yahoo.Text = "雅虎";
      this.linkLab_Yahoo.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLab_Yahoo_LinkClicked);
      this.linkLab_Baidu.AutoSize = true;
      this.linkLab_Baidu.LinkBehavior = LinkBehavior.NeverUnderline;
      this.linkLab_Baidu.LinkColor = Color.FromArgb(0, 21, 110);
      this.linkLab_Baidu.Location = new Point(8, 31);
      this.linkLab_Baidu.Name = "linkLab_Baidu";
      this.linkLab_Baidu.Size = new Size(29, 12);
      this.linkLab_Baidu.TabIndex = 16;
      this.linkLab_Baidu.TabStop = true;
      this.linkLab_Baidu.Tag = (object) "";
      this.linkLab_Baidu.Text = "百度";
      this.linkLab_Baidu.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLab_Baidu_LinkClicked);
      this.txt_Youdao.BackColor = Color.White;
      this.txt_Youdao.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
      this.txt_Youdao.ForeColor = Color.Black;
      this.txt_Youdao.Location = new Point(42, 135);
      this.txt_Youdao.Name = "txt_Youdao";
      this.txt_Youdao.ReadOnly = true;
      this.txt_Youdao.Size = new Size(252, 21);
      this.txt_Youdao.TabIndex = 13;
      this.txt_Sougou.BackColor = Color.White;
      this.txt_Sougou.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
      this.txt_Sougou.ForeColor = Color.Black;
      this.txt_Sougou.Location = new Point(396, 102);
      this.txt_Sougou.Name = "txt_Sougou";
      this.txt_Sougou.ReadOnly = true;
      this.txt_Sougou.Size = new Size(288, 21);
      this.txt_Sougou.TabIndex = 12;
      this.txt_Bing.BackColor = Color.White;
      this.txt_Bing.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
      this.txt_Bing.ForeColor = Color.Black;
      this.txt_Bing.Location = new Point(43, 101);
      this.txt_Bing.Name = "txt_Bing";
      this.txt_Bing.ReadOnly = true;
      this.txt_Bing.Size = new Size(251, 21);
      this.txt_Bing.TabIndex = 11;
      this.txt_Sousou.BackColor = Color.White;
      this.txt_Sousou.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
      this.txt_Sousou.ForeColor = Color.Black;
      this.txt_Sousou.Location = new Point(396, 65);
      this.txt_Sousou.Name = "txt_Sousou";
      this.txt_Sousou.ReadOnly = true;
      this.txt_Sousou.Size = new Size(288, 21);
      this.txt_Sousou.TabIndex = 10;
      this.txt_Yahoo.BackColor = Color.White;
      this.txt_Yahoo.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
      this.txt_Yahoo.ForeColor = Color.Black;
      this.txt_Yahoo.Location = new Point(43, 65);
      this.txt_Yahoo.Name = "txt_Yahoo";
      this.txt_Yahoo.ReadOnly = true;
      this.txt_Yahoo.Size = new Size(251, 21);
      this.txt_Yahoo.TabIndex = 9;
      this.txt_Google.BackColor = Color.White;
      this.txt_Google.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
      this.txt_Google.ForeColor = Color.Black;
      this.txt_Google.Location = new Point(396, 29);
      this.txt_Google.Name = "txt_Google";
      this.txt_Google.ReadOnly = true;
      this.txt_Google.Size = new Size(288, 21);
      this.txt_Google.TabIndex = 8;
      this.txt_Baidu.BackColor = Color.White;
      this.txt_Baidu.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
      this.txt_Baidu.ForeColor = Color.Black;
      this.txt_Baidu.Location = new Point(43, 28);
      this.txt_Baidu.Name = "txt_Baidu";
      this.txt_Baidu.ReadOnly = true;
      this.txt_Baidu.Size = new Size(251, 21);
      this.txt_Baidu.TabIndex = 7;
      this.txt_Baidu.TextChanged += new EventHandler(this.txt_Baidu_TextChanged);
      this.groupBox1.Controls.Add((Control) this.label4);
      this.groupBox1.Controls.Add((Control) this.linkLab_Status1);
      this.groupBox1.Dock = DockStyle.Bottom;
      this.groupBox1.Location = new Point(0, 531);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new Size(698, 44);
      this.groupBox1.TabIndex = 26;
      this.groupBox1.TabStop = false;
      this.label4.AutoSize = true;
      this.label4.Location = new Point(430, 24);
      this.label4.Name = "label4";
      this.label4.Size = new Size(109, 12);
      this.label4.TabIndex = 26;
      this.label4.Text = "合作QQ：10000000";
      this.linkLab_Status1.AutoSize = true;
      this.linkLab_Status1.LinkBehavior = LinkBehavior.NeverUnderline;
      this.linkLab_Status1.LinkColor = Color.Black;
      this.linkLab_Status1.Location = new Point(168, 23);
      this.linkLab_Status1.Name = "linkLab_Status1";
      this.linkLab_Status1.Size = new Size(171, 12);
      this.linkLab_Status1.TabIndex = 25;
      this.linkLab_Status1.TabStop = true;
      this.linkLab_Status1.Text = "官方网站 http://www.soft-vendor.example";
      this.linkLab_Status1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLab_Status1_LinkClicked_1);
      this.menuStrip1.Items.AddRange(new ToolStripItem[1]
      {
        (ToolStripItem) this.帮助ToolStripMenuItem
      });
      this.menuStrip1.Location = new Point(0, 0);
      this.menuStrip1.Name = "menuStrip1";
      this.menuStrip1.Size = new Size(698, 24);
      this.menuStrip1.TabIndex = 27;
      this.menuStrip1.Text = "menuStrip1";
      this.帮助ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[1]
      {
        (ToolStripItem) this.关于软件ToolStripMenuItem
      });
      this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
      this.帮助ToolStripMenuItem.Size = new Size(43, 20);
      this.帮助ToolStripMenuItem.Text = "帮助";
      this.关于软件ToolStripMenuItem.Name = "关于软件ToolStripMenuItem";
      this.关于软件ToolStripMenuItem.Size = new Size(122, 22);
      this.关于软件ToolStripMenuItem.Text = "关于软件";
      this.关于软件ToolStripMenuItem.Click += new EventHandler(this.关于软件ToolStripMenuItem_Click);
      this.panel1.Controls.Add((Control) this.Lb_sousuo);
      this.panel1.Location = new Point(0, 234);
      this.panel1.Name = "panel1";
      this.panel1.Size = new Size(698, 85);
      this.panel1.TabIndex = 28;
      this.Lb_sousuo.AutoSize = true;
      this.Lb_sousuo.Location = new Point(289, 4);
      this.Lb_sousuo.Name = "Lb_sousuo";
      this.Lb_sousuo.Size = new Size(0, 12);
      this.Lb_sousuo.TabIndex = 0;
      this.timer1.Interval = 2000;
      this.timer1.Tick += new EventHandler(this.timer1_Tick);
      this.pictureBox5.Cursor = Cursors.Hand;
      this.pictureBox5.Location = new Point(352, 28);
      this.pictureBox5.Name = "pictureBox5";
      this.pictureBox5.Size = new Size(27, 22);
      this.pictureBox5.TabIndex = 30;
      this.pictureBox5.TabStop = false;
      this.pictureBox5.Visible = false;
      this.pictureBox5.Click += new EventHandler(this.pictureBox5_Click);
      this.pictureBox6.Cursor = Cursors.Hand;
      this.pictureBox6.Location = new Point(378, 65);
      this.pictureBox6.Name = "pictureBox6";
      this.pictureBox6.Size = new Size(27, 22);
      this.pictureBox6.TabIndex = 31;
      this.pictureBox6.TabStop = false;
      this.pictureBox6.Visible = false;
      this.pictureBox6.Click += new EventHandler(this.pictureBox6_Click);
      this.pictureBox7.Cursor = Cursors.Hand;
      this.pictureBox7.Location = new Point(385, 100);
      this.pictureBox7.Name = "pictureBox7";
      this.pictureBox7.Size = new Size(27, 22);
      this.pictureBox7.TabIndex = 32;
      this.pictureBox7.TabStop = false;
      this.pictureBox7.Visible = false;
      this.pictureBox7.Click += new EventHandler(this.pictureBox7_Click);
      this.pictureBox4.Cursor = Cursors.Hand;
      this.pictureBox4.Location = new Point(11, 135);
      this.pictureBox4.Name = "pictureBox4";
      this.pictureBox4.Size = new Size(25, 22);
      this.pictureBox4.TabIndex = 29;
      this.pictureBox4.TabStop = false;
      this.pictureBox4.Visible = false;
      this.pictureBox4.Click += new EventHandler(this.pictureBox4_Click);
      this.pictureBox3.Cursor = Cursors.Hand;
      this.pictureBox3.Location = new Point(43, 98);
      this.pictureBox3.Name = "pictureBox3";
      this.pictureBox3.Size = new Size(28, 22);
      this.pictureBox3.TabIndex = 28;
      this.pictureBox3.TabStop = false;
      this.pictureBox3.Visible = false;
      this.pictureBox3.Click += new EventHandler(this.pictureBox3_Click);
      this.pictureBox2.Cursor = Cursors.Hand;
      this.pictureBox2.Location = new Point(43, 60);
      this.pictureBox2.Name = "pictureBox2";
      this.pictureBox2.Size = new Size(26, 22);
      this.pictureBox2.TabIndex = 27;
      this.pictureBox2.TabStop = false;
      this.pictureBox2.Visible = false;
      this.pictureBox2.Click += new EventHandler(this.pictureBox2_Click);
      this.pictureBox1.Cursor = Cursors.Hand;
      this.pictureBox1.Location = new Point(42, 27);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new Size(26, 22);
      this.pictureBox1.TabIndex = 26;
      this.pictureBox1.TabStop = false;
      this.pictureBox1.Visible = false;
      this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click_2);
      this.AutoScaleMode = AutoScaleMode.None;
      this.ClientSize = new Size(698, 575);
      this.Controls.Add((Control) this.panel1);
      this.Controls.Add((Control) this.groupBox1);
      this.Controls.Add((Control) this.gropbo_result);
      this.Controls.Add((Control) this.gropbo_set);
      this.Controls.Add((Control) this.menuStrip1);
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.Name = "frm_Main";
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "SKYCC营销软件系列 SEO关键词排名查询工具\tV3.0";
      this.FormClosed += new FormClosedEventHandler(this.frm_Main_FormClosed);
      this.Load += new EventHandler(this.frm_Main_Load);
      this.gropbo_set.ResumeLayout(false);
      this.gropbo_set.PerformLayout();
      this.panel3.ResumeLayout(false);
      this.panel3.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.numupd_End.EndInit();
      this.numupd_Start.EndInit();
      this.gropbo_Search.ResumeLayout(false);
      this.gropbo_Search.PerformLayout();
      this.gropbo_result.ResumeLayout(false);
      this.gropbo_result.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.menuStrip1.ResumeLayout(false);
      this.menuStrip1.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      ((ISupportInitialize) this.pictureBox5).EndInit();
      ((ISupportInitialize) this.pictureBox6).EndInit();
      ((ISupportInitialize) this.pictureBox7).EndInit();
      ((ISupportInitialize) this.pictureBox4).EndInit();
      ((ISupportInitialize) this.pictureBox3).EndInit();
      ((ISupportInitialize) this.pictureBox2).EndInit();
      ((ISupportInitialize) this.pictureBox1).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// Signature of Produce, used for the asynchronous batch call and its callbacks.
    /// </summary>
    private delegate void DelegateName();

    /// <summary>
    /// Parameterless delegate used with Invoke to run control updates on the UI thread.
    /// </summary>
    public delegate void MyInvoke();

    /// <summary>
    /// Signature of add_Thread, posted with BeginInvoke from ThreadStopInfo.
    /// </summary>
    private delegate void Add_ThisThread();
  }
}
