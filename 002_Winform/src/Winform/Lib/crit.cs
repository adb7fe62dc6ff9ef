/*
 * Holds one search criterion. controlType picks which input Search builds for it, and interval
 * asks for a second control so the value can be bounded as a range.
 */
using Winform.UserControls;

namespace Winform.lib
{
	public enum CONTROLTYPE{TEXT,NUMERIC,DATE,DROPDOWN,CHECKBOX,CHECKBOXLIST,RADIO,RADIOLIST};
	public struct crit
	{
		public string caption;
		public CONTROLTYPE controlType;
		public string fieldName;
		public string tableName;
		public int repeatDirection;
		public int repeatLayout;
		public string textAlign;
		public string textField;
		public string valueField;
		public string whereStr;
		public bool interval;
		public ucComboBox drp;
	}
}
