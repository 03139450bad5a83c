using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using RENVAREN.BaseUI;
using RENVAREN.Util;

namespace RENVAREN.User
{
	/// <summary>
	/// Base of the HTML reports over a results data set: a subclass writes its body in CreateReport
	/// and may give its rows as a BindingDataSet (GetData) and its settings as AnalysisProperty
	/// pairs.
	/// </summary>
	public abstract class BaseReport
	{
		private UserSystem mSystem;
		private DataSet mData;
		private DialogManager mManager;
		private UnitConversion mConverter = new UnitConversion();
		protected bool showSelected;

		public BaseReport(UserSystem system, DataSet data)
		{
			mSystem = system;
			mData = data;
		}

		public UserSystem System { get { return mSystem; } }
		public DataSet Data { get { return mData; } }
		public DialogManager Manager { get { return mManager; } set { mManager = value; } }

		/// <summary>Converter the report sets to a unit kind and the preferred unit before use.</summary>
		protected UnitConversion UnitConverter { get { return mConverter; } }

		protected abstract void CreateReport(Html doc);

		public virtual List<AnalysisProperty> GetAnalysisProperties() { return new List<AnalysisProperty>(); }

		protected virtual BindingDataSet GetData() { return null; }
		protected virtual BindingDataSet GetData2() { return null; }

		/// <summary>The report's rows for a table view (the host's report pages): the first set, or the second (null where there is none).</summary>
		public BindingDataSet GetBindingData(bool second) { return second ? GetData2() : GetData(); }

		/// <summary>The report's HTML body, without the page around it.</summary>
		public string ReportBody()
		{
			Html doc = new Html();
			CreateReport(doc);
			return doc.Body;
		}

		/// <summary>Writes the report to a temporary HTML file and shows it.</summary>
		public void ShowReport()
		{
			Html doc = new Html();
			CreateReport(doc);
			string path = Path.Combine(Path.GetTempPath(), "Report" + Guid.NewGuid().ToString("N") + ".html");
			doc.WriteFile(path);
			Form frm = new Form();
			frm.Text = doc.Title;
			frm.Size = new global::System.Drawing.Size(800, 600);
			WebBrowser browser = new WebBrowser();
			browser.Dock = DockStyle.Fill;
			frm.Controls.Add(browser);
			browser.Navigate(new Uri(path));
			frm.FormClosed += delegate { try { File.Delete(path); } catch (IOException) { } };
			frm.Show(mManager == null ? null : mManager.ParentForm);
		}

		/// <summary>"re unitRe + j im unitIm" with the given decimals, e.g. "1.500 kW + j0.200 kVAr".</summary>
		protected string ComplexString(double re, double im, int decimals, string unitRe, string unitIm, IFormatProvider culture = null)
		{
			string f = "F" + decimals;
			return String.Format("{0} {1} {2} j{3} {4}", re.ToString(f, culture), unitRe, im < 0 ? "-" : "+",
				Math.Abs(im).ToString(f, culture), unitIm);
		}

		protected string ComplexKvaString(double p, double q, int decimals = 1, IFormatProvider culture = null)
		{
			return ComplexString(p, q, decimals, "kW", "kVAr", culture);
		}

		/// <summary>A named setting or result value of a report (value first, as its callers give it).</summary>
		public class AnalysisProperty
		{
			public AnalysisProperty(string value, string name)
			{
				Value = value;
				Name = name;
			}
			public string Name { get; set; }
			public string Value { get; set; }
		}

		/// <summary>One row of a report's data.</summary>
		public abstract class BindingDataItem
		{
			public virtual string ToCsvRow() { return ""; }
		}

		public class BindingNodeDataItem : BindingDataItem
		{
			public int ID { get; set; }
			public string Name { get; set; }
		}

		public class BindingLineDataItem : BindingDataItem
		{
			public int ID { get; set; }
			public string Name { get; set; }
			public string Node1 { get; set; }
			public string Node2 { get; set; }
			public int node1ID { get; set; }
			public int node2ID { get; set; }
		}

		/// <summary>A group of items that is itself an item (e.g. one chart's series).</summary>
		public class BindingDataList : BindingDataItem, IEnumerable<BindingDataItem>
		{
			private List<BindingDataItem> mItems = new List<BindingDataItem>();
			public void Add(BindingDataItem item) { mItems.Add(item); }
			public IEnumerator<BindingDataItem> GetEnumerator() { return mItems.GetEnumerator(); }
			global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() { return mItems.GetEnumerator(); }
		}

		/// <summary>A report's rows (one or two lists) with a title and the CSV header line.</summary>
		public class BindingDataSet
		{
			public BindingDataSet(IList<BindingDataItem> set1, IList<BindingDataItem> set2)
			{
				DataSet1 = set1;
				DataSet2 = set2;
			}
			public IList<BindingDataItem> DataSet1 { get; private set; }
			public IList<BindingDataItem> DataSet2 { get; private set; }
			public string ReportTitle { get; set; }
			public string CSVHeaders { get; set; }
			/// <summary>Phase letters the column names use, for DataToText.</summary>
			public string Phases { get; set; } = "ABC";
			public IDictionary<string, string> ExtraData { get; } = new Dictionary<string, string>();
			/// <summary>The letters of the three phases (from Phases), for column headers.</summary>
			public string PhaseA { get { return Phases.Substring(0, 1); } }
			public string PhaseB { get { return Phases.Substring(1, 1); } }
			public string PhaseC { get { return Phases.Substring(2, 1); } }
			/// <summary>The analysis settings shown above the report's rows.</summary>
			public IList<AnalysisProperty> AnalysisProperties { get; set; }

			public void WriteToCSV(string path)
			{
				global::System.IO.File.WriteAllText(path, ToCSV());
			}

			/// <summary>The header line then one row per item of the first list.</summary>
			protected virtual string ToCSV()
			{
				StringBuilder sb = new StringBuilder(CSVHeaders);
				if (DataSet1 != null)
					foreach (BindingDataItem item in DataSet1)
						sb.Append(item.ToCsvRow());
				return sb.ToString();
			}
		}
	}
}
