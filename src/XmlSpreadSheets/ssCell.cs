/*
 * Holds one cell's style ID, data and merge settings, and turns them into an ss:Cell element. The
 * across-span comes from one of three sources, chosen by the measure string. A null string keeps
 * the constructor's value. An empty string measures the data value. Any other string measures the
 * string itself. Both MergeCell and GetXMLData apply this same choice.
 */
using System;
using System.Xml;

namespace XmlSpreadSheets
{
	/// <summary>
	/// Содержит данные о ячейке таблице Excel
	/// </summary>
	public class ssCell
	{
		#region		Общее
		private string _StyleID;
		private ssData _Data;
		private string _MeasString;
		/// <summary>
		/// A fixed span only while _MeasString is null; in the other cases, measuring overwrites
		/// it.
		/// </summary>
		private int MergeAcross;
		private int _MergeDown;
		int _Index;
		#endregion

		#region		Конструкторы
		public ssCell()
		{
			_StyleID = "Default";
			MergeAcross = 0;
			_MeasString = "";
			// -1 means no Index attribute is written, because GetXMLData emits it only for values
			// above 0.
			_Index = -1;

		}
		public ssCell(string MeasString)
		{
			_StyleID = "Default";
			MergeAcross = 0;
			_MeasString = MeasString;
			_MergeDown = 0;
			_Index = -1;
		}
		public ssCell(int MergeAcross)
		{
			_StyleID = "Default";
			this.MergeAcross = MergeAcross;
			// A null measure string fixes the span, so the value passed here is never replaced by
			// measuring.
			_MeasString = null;
			_MergeDown = 0;
			_Index = -1;
		}
		#endregion
		#region		Свойства
		public string StyleID
		{
			set
			{
				_StyleID = value;
			}
			get
			{
				return _StyleID;
			}
		}
		/// <summary>
		/// This property is write-only; any non-zero value makes GetXMLData emit a MergeDown
		/// attribute.
		/// </summary>
		public int MergeDown
		{
			set
			{
				_MergeDown = value;
			}
		}

		/// <summary>
		/// Reading this property recalculates and stores the span; a cell with an empty measure string
		/// and no data keeps its span.
		/// </summary>
		public int MergeCell
		{
			get
			{
				if (_MeasString == null) 
				{
					return MergeAcross;
				}
				if (_MeasString.Length == 0 && _Data != null)
				{
					MergeAcross = ServiceCell.GetColumnCountMerge(_Data.Value, XMLSS.ColumnWidth);
				}
				else if (_MeasString.Length != 0)
				{
					MergeAcross = ServiceCell.GetColumnCountMerge(_MeasString, XMLSS.ColumnWidth);
				}
				return MergeAcross;

			}
		}

		public ssData Data
		{
			get
			{
				return _Data;
			}
			set
			{
				_Data = value;
			}
		}

		public int Index
		{
			set
			{
				_Index = value;
			}
			get
			{
				return _Index;
			}
		}
		#endregion
		#region		Методы
		public XmlNode GetXMLData(XmlDocument XMLDoc)
		{
			// Создаем узел ячейки
			XmlElement xnCell = XMLDoc.CreateElement("ss", "Cell", "urn:schemas-microsoft-com:office:spreadsheet");

			XmlAttribute StyleID = xnCell.SetAttributeNode("StyleID", 
				"urn:schemas-microsoft-com:office:spreadsheet");
			StyleID.Value = _StyleID;

			XmlNode Data;
			if (_Data != null)
			{
               Data = _Data.GetXMLData(XMLDoc);
				// The data node may be null, and then the cell element has no child.
				if (Data != null) xnCell.AppendChild(Data);
			}
			// The span is measured again here, so the written MergeAcross reflects the current
			// data even if MergeCell was never read.
			if (_MeasString != null)
			{
				if (_MeasString.Length == 0 && _Data != null)
				{
					MergeAcross = ServiceCell.GetColumnCountMerge(_Data.Value, XMLSS.ColumnWidth);
						
				}
				else if (_MeasString.Length != 0) MergeAcross = ServiceCell.GetColumnCountMerge(_MeasString, XMLSS.ColumnWidth);
			}
			if (_MergeDown != 0)
			{
				XmlAttribute MergeDown = xnCell.SetAttributeNode("MergeDown", 
					"urn:schemas-microsoft-com:office:spreadsheet");
				MergeDown.Value = _MergeDown.ToString();
			}
			if (_Index > 0)
			{
				XmlAttribute Index = xnCell.SetAttributeNode("Index", 
					"urn:schemas-microsoft-com:office:spreadsheet");
				Index.Value = _Index.ToString();
			}
			// MergeAcross is written on every cell, including a value of 0, unlike MergeDown and
			// Index.
			XmlAttribute xaMergeAcross = xnCell.SetAttributeNode("MergeAcross", 
				"urn:schemas-microsoft-com:office:spreadsheet");
			xaMergeAcross.Value = MergeAcross.ToString();
			return xnCell;
			
		}
		#endregion
	}
}
