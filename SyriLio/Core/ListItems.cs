using System;

namespace SyriLio.Core
{
	/// <summary>
	/// One button of a ButtonList: its text, tool tip, the short name that identifies it, and a
	/// number.
	/// </summary>
	public class ButtonListData
	{
		private String text;
		private String toolTip;
		private String shortName;
		private Int32 number;

		public ButtonListData(String text, String toolTip, String shortName, Int32 number)
		{
			this.text = text;
			this.toolTip = toolTip;
			this.shortName = shortName;
			this.number = number;
		}

		public String Text
		{
			get { return text; }
		}

		public String ToolTip
		{
			get { return toolTip; }
		}

		public String ShortName
		{
			get { return shortName; }
		}

		public Int32 Number
		{
			get { return number; }
		}
	}

	/// <summary>
	/// A combo box item: bind with ValueMember "Value" and DisplayMember "Display".
	/// </summary>
	public class ValueDisplayItem
	{
		private String value;
		private String display;

		public ValueDisplayItem(String value, String display)
		{
			this.value = value;
			this.display = display;
		}

		public String Value
		{
			get { return value; }
		}

		public String Display
		{
			get { return display; }
		}
	}

	/// <summary>
	/// A stored query, run by DB.GetQueryResult.
	/// </summary>
	public class Query
	{
		private String sql;

		public Query(String sql)
		{
			this.sql = sql;
		}

		public String Sql
		{
			get { return sql; }
		}
	}
}
