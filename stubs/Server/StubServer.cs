// Stand-in for the servers that the program reaches over HTTP, none of which can be reached from
// here: the seven search engines, the sites of the page list pages.txt, and the vendor's update
// service (check_info, answered from update.txt). It listens on 127.0.0.1 only and is reached as
// an HTTP proxy (http_proxy=http://127.0.0.1:PORT), so the program's addresses stay as they are.
// Usage: StubServer.exe [port] [folder of pages.txt and update.txt]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;

namespace StubServer
{
	public class Server
	{
		private const string UpdateService = "vip.soft-vendor.example/tab/koqaazvd.asmx";
		private string folder;
		private TcpListener listener;

		public Server(string folder)
		{
			this.folder = folder;
		}

		public static void Main(string[] args)
		{
			Server server = new Server(args.Length > 1 ? args[1] : AppDomain.CurrentDomain.BaseDirectory);
			Console.WriteLine("stand-in server on 127.0.0.1:" + server.Start(args.Length > 0 ? int.Parse(args[0]) : 8118));
			Thread.Sleep(Timeout.Infinite);
		}

		/// <summary>Listens on 127.0.0.1:port (0: any free port) and returns the port.</summary>
		public int Start(int port)
		{
			this.listener = new TcpListener(IPAddress.Loopback, port);
			this.listener.Start();
			new Thread(this.Accept) { IsBackground = true }.Start();
			return ((IPEndPoint)this.listener.LocalEndpoint).Port;
		}

		public void Stop()
		{
			this.listener.Stop();
		}

		private void Accept()
		{
			try
			{
				while (true)
				{
					TcpClient client = this.listener.AcceptTcpClient();
					ThreadPool.QueueUserWorkItem(delegate { this.Serve(client); });
				}
			}
			catch (SocketException)
			{
			}
		}

		private void Serve(TcpClient client)
		{
			try
			{
				using (client)
				{
					NetworkStream stream = client.GetStream();
					StringBuilder head = new StringBuilder();
					while (!head.ToString().EndsWith("\r\n\r\n"))
					{
						int next = stream.ReadByte();
						if (next < 0)
							return;
						head.Append((char)next);
					}
					// Only a Content-Length body is read here. A chunked request body, which real
					// HTTP/1.1 servers accept, is left unread.
					byte[] body = new byte[int.Parse("0" + Regex.Match(head.ToString(), "content-length: *(\\d+)", RegexOptions.IgnoreCase).Groups[1].Value)];
					for (int read = 0; read < body.Length; )
						read += stream.Read(body, read, body.Length - read);
					string type = "text/html; charset=utf-8";
					string answer = this.Answer(new Uri(head.ToString().Split(' ')[1]), Encoding.UTF8.GetString(body), ref type);
					string status = answer == null ? "404 Not Found" : "200 OK";
					byte[] data = Encoding.GetEncoding(type.Substring(type.IndexOf("charset=") + 8)).GetBytes(answer ?? "<html><body>404 Not Found</body></html>");
					// Each connection serves one request and is then closed, whereas real servers
					// may keep it open for more.
					byte[] header = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: " + type + "\r\nContent-Length: " + data.Length + "\r\nConnection: close\r\nProxy-Connection: close\r\n\r\n");
					stream.Write(header, 0, header.Length);
					stream.Write(data, 0, data.Length);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>The answer for a request by its host and path; null for 404.</summary>
		private string Answer(Uri uri, string body, ref string type)
		{
			string address = uri.Host + uri.AbsolutePath;
			if (address == UpdateService)
			{
				type = "text/xml; charset=utf-8";
				return this.CheckInfo(body);
			}
			Dictionary<string, string> query = new Dictionary<string, string>();
			foreach (string pair in uri.Query.TrimStart('?').Split('&'))
				query[pair.Split('=')[0]] = pair.Substring(pair.IndexOf('=') + 1);
			//a query word in the charset that the engine reads it in: its own, or the one its ie parameter names
			Encoding gb2312 = Encoding.GetEncoding("gb2312"), charset = Encoding.UTF8;
			Func<string, Encoding, string> text = (name, encoding) =>
			{
				byte[] raw = Encoding.ASCII.GetBytes(query[name]);
				return encoding.GetString(WebUtility.UrlDecodeToBytes(raw, 0, raw.Length));
			};
			Func<Encoding> declared = () => query["ie"] == "utf8" ? Encoding.UTF8 : Encoding.GetEncoding(query["ie"]);
			Func<string, int, int> number = (name, fallback) =>
			{
				int value;
				return query.ContainsKey(name) && int.TryParse(query[name], out value) ? value : fallback;
			};
			List<string[]> pages = File.ReadAllLines(Path.Combine(this.folder, "pages.txt"), Encoding.UTF8).Where(line => line != "" && !line.StartsWith("#")).Select(line => line.Split('\t')).ToList();
			string word = "", marker = "", list = "<ol>";
			int offset = 0, count = 10;
			switch (address)
			{
				case "www.baidu.com/s":
					charset = gb2312;
					word = text("wd", declared());
					offset = number("pn", 0);
					count = number("rn", 10);
					marker = "<font color=\"#008000\">百度快照</font>";
					list = "<table cellpadding=\"0\" cellspacing=\"0\" class=\"result\">";
					break;
				case "www.google.com.hk/search":
					word = text("q", charset);
					offset = number("start", 0);
					count = number("num", 10);
					marker = "<a href=\"#\">网页快照</a>";
					list = query["hl"] == "zh-CN" ? "<div id=ires><ol>" : "<div><ol>";
					break;
				case "search.cn.yahoo.com/search":
					word = text("p", charset);
					offset = number("b", 0);
					marker = "<a href=\"#\">快照</a>";
					break;
				case "tw.search.yahoo.com/search":
					word = text("p", charset);
					offset = number("b", 1) - 1;
					marker = "<a href=\"#\">更多此站結果</a>";
					break;
				case "search.yahoo.com/search":
					word = text("p", charset);
					offset = number("b", 1) - 1;
					marker = "<a href=\"#\">Cached</a>";
					break;
				case "www.soso.com/q":
					charset = gb2312;
					word = text("w", charset);
					offset = number("pg", 0);
					count = number("num", 10);
					marker = "<a href=\"#\">网页快照</a>";
					break;
				case "cn.bing.com/search":
					word = text("q", charset);
					offset = number("first", 1) - 1;
					marker = "<a href=\"#\">缓存页</a>";
					break;
				case "www.sogou.com/web":
					charset = gb2312;
					word = text("query", declared());
					offset = (number("page", 1) - 1) * 10;
					marker = "<a href=\"#\">网页预览</a>";
					break;
				case "www.youdao.com/search":
					word = text("q", charset);
					offset = number("start", 0);
					marker = "<a href=\"#\">快照</a>";
					break;
				default:
					foreach (string[] page in pages)
					{
						if (new Uri(page[0]).Host == uri.Host)
							return "<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"><title>" + page[2] + "</title><style>p { line-height: 1.5; }</style><script>var shown = new Date();</script></head><body><p>" + page[3] + "</p></body></html>";
					}
					return null;
			}
			//the pages where the word occurs, the most occurrences first; paid entries on top of Baidu's
			Func<string[], int> occurrences = page => Regex.Matches(page[2] + " " + page[3], Regex.Escape(word), RegexOptions.IgnoreCase).Count;
			IEnumerable<string[]> found = pages.Where(page => word != "" && occurrences(page) > 0).OrderByDescending(occurrences);
			type = "text/html; charset=" + charset.WebName;
			StringBuilder html = new StringBuilder("<html><head><meta http-equiv=\"Content-Type\" content=\"" + type + "\"><title>搜索结果</title></head><body>" + list);
			if (address == "www.baidu.com/s")
			{
				foreach (string[] page in found.Where(page => page[1] == "1"))
					html.Append("<div class=\"result\"><h3><a href=\"" + page[0] + "\">" + page[2] + "</a></h3><p>" + page[3] + "</p><a href=\"#\">推广</a></div>");
			}
			foreach (string[] page in found.Where(page => page[1] == "0").Skip(offset).Take(count))
				html.Append("<div class=\"result\"><h3><a href=\"" + page[0] + "\">" + page[2] + "</a></h3><p>" + page[3] + "</p>" + marker + "</div>");
			return html.Append(list.StartsWith("<table") ? "</table><br clear=all>" : "</ol>").Append("</body></html>").ToString();
		}

		//check_info: the client's version is the third field of ip@unique@version@id@shiyong
		private string CheckInfo(string body)
		{
			XmlDocument soap = new XmlDocument();
			soap.LoadXml(body);
			Version newest = new Version(soap.GetElementsByTagName("check_info", "http://tempuri.org/")[0].InnerText.Split('@')[2]);
			string answer = "";
			foreach (string line in File.ReadAllLines(Path.Combine(this.folder, "update.txt")))
			{
				string[] offer = line.Split(' ');
				if (!line.StartsWith("#") && offer.Length == 2 && new Version(offer[0]) > newest)
				{
					newest = new Version(offer[0]);
					answer = "string_true^" + offer[1] + "^" + offer[0];
				}
			}
			return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><check_infoResponse xmlns=\"http://tempuri.org/\"><check_infoResult>" + SecurityElement.Escape(answer) + "</check_infoResult></check_infoResponse></soap:Body></soap:Envelope>";
		}
	}
}
