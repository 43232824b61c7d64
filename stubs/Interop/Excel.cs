// Stand-in for Microsoft Excel's automation interface (namespace Excel), a host program that is not
// on these machines. It keeps the cells that are set and, on SaveAs or SaveCopyAs, writes them to
// the named file, one line per row, tab-separated.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Excel
{
	public enum XlSaveAsAccessMode
	{
		xlNoChange = 1
	}

	public class _Application
	{
		public bool Visible;
		public bool DisplayAlerts;
		public Workbooks Workbooks = new Workbooks();

		public Application Application
		{
			get { return (Application)this; }
		}

		public Workbook ActiveWorkbook
		{
			get { return this.Workbooks.Active; }
		}

		public Range Cells
		{
			get { return this.ActiveWorkbook.Cells; }
		}

		/// <summary>
		/// This does nothing here, while Excel's Quit ends the Excel process.
		/// </summary>
		public void Quit()
		{
		}
	}

	public class Application : _Application
	{
	}

	public class ApplicationClass : Application
	{
	}

	public class Workbooks
	{
		internal Workbook Active;

		public Workbook Add(object template)
		{
			this.Active = new Workbook();
			return this.Active;
		}
	}

	public class Workbook
	{
		public Range Cells = new Range();

		/// <summary>
		/// Only the file name is used. Excel saves in the format asked for, but this always writes
		/// the cells as tab-separated UTF-8 text.
		/// </summary>
		public void SaveAs(object filename, object fileFormat, object password, object writeResPassword, object readOnlyRecommended, object createBackup, XlSaveAsAccessMode accessMode, object conflictResolution, object addToMru, object textCodepage, object textVisualLayout, object local)
		{
			this.SaveCopyAs(filename);
		}

		public void SaveCopyAs(object filename)
		{
			File.WriteAllText((string)filename, this.Cells.ToText(), Encoding.UTF8);
		}
	}

	public class Range
	{
		private SortedDictionary<int, SortedDictionary<int, object>> rows = new SortedDictionary<int, SortedDictionary<int, object>>();

		public object this[object row, object column]
		{
			set
			{
				if (!this.rows.ContainsKey((int)row))
					this.rows[(int)row] = new SortedDictionary<int, object>();
				this.rows[(int)row][(int)column] = value;
			}
		}

		internal string ToText()
		{
			StringBuilder text = new StringBuilder();
			int last = 0;
			foreach (KeyValuePair<int, SortedDictionary<int, object>> row in this.rows)
			{
				for (last++; last < row.Key; last++)
					text.AppendLine();
				string[] line = new string[0];
				foreach (KeyValuePair<int, object> cell in row.Value)
				{
					Array.Resize(ref line, cell.Key);
					line[cell.Key - 1] = Convert.ToString(cell.Value);
				}
				text.AppendLine(string.Join("\t", line));
			}
			return text.ToString();
		}
	}
}
