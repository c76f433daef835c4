/*
 * Reads XML whose Row and Cell elements may carry 1-based Index attributes into a jagged grid of
 * strings, then cuts named tables out of that grid. A table is located by the cell holding its
 * name: the cells below that cell become row keys and the cells to its right become column keys,
 * each run ending at the first empty cell. XmlTable<T> converts the block beside those keys into a
 * T[,] that is read by row and column name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Globalization;
using System.IO;

using UnityEngine;

public class Xml2Table{
	public Xml2Table (){}
	public class XmlData{
		public string fpath;
		public List<List<string>> data = new List<List<string> >();
		public XmlData(string xml){
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.DtdProcessing = DtdProcessing.Ignore;
			settings.XmlResolver = null;
			settings.IgnoreWhitespace = true;
			XDocument doc;
			using (XmlReader reader = XmlReader.Create(new StringReader(xml), settings)) {
				doc = XDocument.Load(reader);
			}
			// Row and Cell are looked up in the root's namespace, so rows in any other namespace
			// are ignored.
			XNamespace ns = doc.Root.Name.Namespace;
			
			foreach(var r in doc.Descendants(ns+"Row")){
				// Index is 1-based and may skip rows, which are filled in empty. With 2 rows held
				// and Index="5", rowIndex is 4, rows 2 and 3 are added blank, and this row lands
				// at 4.
				int rowIndex = r.Attribute(ns+"Index")!=null?int.Parse(r.Attribute(ns+"Index").Value)-1:data.Count;
				for (int i=data.Count;i<rowIndex;i++)data.Add (new List<string>());
				List<string> row = new List<string>();
				foreach(var c in r.Descendants(ns+"Cell")){
					int colIndex = c.Attribute(ns+"Index")!=null?int.Parse(c.Attribute(ns+"Index").Value)-1:row.Count;
					for (int i=row.Count;i<colIndex;i++) row.Add (string.Empty);
					row.Add (c.Value);
				}
				data.Add(row);
			}
		}
	}

	public static XmlData LoadXmlFromResources(string path){
		TextAsset res= Resources.Load<TextAsset>(path);
		return new XmlData(res.text);
	}

	public static XmlData LoadXmlFromAsset(TextAsset xml){
		return new XmlData(xml.text);
	}

	public static XmlData LoadXmlFromFile(string path){
		using (FileStream fs = new FileStream (path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
		using (StreamReader sr = new StreamReader (fs)) {
			return new XmlData (sr.ReadToEnd ());
		}
    }

	public static XmlData LoadXmlFromString(string content)
	{
		return new XmlData(content);
	}

	public static XmlTable<T> GetTable<T>(XmlData data, string tableName){
		return new XmlTable<T>(data, tableName);
	}

	public class XmlTableBase
	{
		public string name;
		protected int startRow;
		protected int startColumn;
		public List<string> columNames = new List<string> ();
		public List<string> rowNames = new List<string> ();
		protected Dictionary<string, int> columMap = new Dictionary<string, int>();
		protected Dictionary<string, int> rowMap = new Dictionary<string, int> ();

		public XmlTableBase (XmlData xmlData, string tableName){
			name = tableName;
			List<List<string> > data = xmlData.data;
			startRow = -1;
			startColumn = -1;
			// Scanning rows top-down, takes the first cell whose whole text equals the name; if no
			// cell matches, startRow stays -1 and the loops below throw.
			for (int r=0;r<data.Count;r++)
			{
				int c = data[r].IndexOf (name);
				if (c>=0){
					startRow = r;
					startColumn = c;
					break;
				}
			}
			// Row keys run down the name's column until a row lacks that column or has it empty; a
			// repeated key keeps its later position in rowMap.
			for (int r=startRow+1;r<data.Count && data[r].Count>startColumn && data[r][startColumn]!= string.Empty;r++){
				string rowkey = data[r][startColumn];
				rowNames.Add (rowkey);
				rowMap[rowkey] = rowNames.Count-1;
			}
			for (int c=startColumn+1;c<data[startRow].Count && data[startRow][c]!= string.Empty;c++){
					string colKey = data[startRow][c];
					columNames.Add (colKey);
					columMap[colKey] = columNames.Count - 1;
			}
		}
		public virtual string GetValueStr(string rowName, string columnName){
			return string.Empty;
		}
	}
	public class XmlTable<T> : XmlTableBase{
		public T[,] values;

		public XmlTable(XmlData xmlData, string tableName) : base(xmlData, tableName)
		{
			List<List<string>> data = xmlData.data;
			values = new T[rowNames.Count, columNames.Count];
			for (int r=0;r<rowNames.Count;r++)
			{
				for (int c=0;c<columNames.Count;c++)
				{
					// With the name at (2,1), table cell (0,0) is read from data[3][2].
					int realR = startRow+1+r;
					int realC = startColumn+1+c; 
					string cell = realC<data[realR].Count? data[realR][realC]: string.Empty;
					
					try {
						values[r, c] = toVal(cell);
					} catch (Exception e) {
						Debug.Log (string.Format ("Exception: for table({1}) value in {2}[{3}] , {4}[{5}]\n\n{0}", e, tableName,rowNames[r],realR,
							columNames[c],realC));
					}
				}
			}
		}
		/// <summary>
		/// Only string, int and float are converted; any other T yields default(T). Floats are
		/// parsed with the invariant culture, as the sheet writes them.
		/// </summary>
		private T toVal(string s){
			if (typeof(T) == typeof(string)){
				return (T)Convert.ChangeType(s, typeof(T));
			}
			if (typeof(T)==typeof(int)){
				return (T)Convert.ChangeType(int.Parse(s), typeof(T));
			}
			if (typeof(T)==typeof(float)){
				return (T)Convert.ChangeType(float.Parse(s, NumberStyles.Number|NumberStyles.Float, CultureInfo.InvariantCulture), typeof(T));
			}
			return default(T);
		}
		public bool HasRow(string rowName){
			return rowMap.ContainsKey(rowName);
		}
		public bool HasColumn(string columnName){
			return columMap.ContainsKey(columnName);
		}
		/// <summary>
		/// Unknown names throw KeyNotFoundException; call HasRow and HasColumn first to test them.
		/// </summary>
		public T GetValue(string rowName, string columnName){
			int row = rowMap[rowName];
			int column = columMap[columnName];
			return values[row, column];
		}
		public override string GetValueStr (string rowName, string columnName)
		{
			return GetValue(rowName, columnName).ToString();
		}
	}
}
