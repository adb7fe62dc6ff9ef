/*
 * Builds a SELECT statement from six public clause strings, and splits the select list back into
 * single column expressions. Sql always writes SELECT and FROM, and adds WHERE, GROUP BY, HAVING
 * and ORDER BY only when their field is not the empty string. FieldName joins comma pieces again
 * while their parentheses stay unbalanced, so a function call with several arguments is taken as
 * one column.
 */
using System;
using System.Collections;
using System.Text;


namespace Framework.lib
{
	public class ClsSql
	{
		public ClsSql()
		{
		}

		public string Sql
		{
			get
			{
				StringBuilder sb = new StringBuilder();

				sb.Append("SELECT " + Select);
				sb.Append(" FROM " + From);

				if (Where != "")
					sb.Append(" WHERE " + Where); 

				if (GroupBy != "")
					sb.Append(" GROUP BY " + GroupBy); 

				if (Having != "")
					sb.Append(" HAVING " + Having); 

				if (OrderBy != "")
					sb.Append(" ORDER BY " + OrderBy);

				return sb.ToString();
			}
		}

		public string Select = "";
		public string From = "";
		public string Where = "";
		public string GroupBy = "";
		public string Having = "";
		public string OrderBy = "";


		public string FieldName(int index)
		{
						
			string name = "";
			string select = Select;

			select = select.Trim();

			if (select == "") {
				return "";
			}
			
			ArrayList arr = new ArrayList();
			arr = Util.ParseDataToArrayList ( select, ",");
			// index counts raw comma pieces, not columns; an index at or past the last piece
			// returns an empty string instead of throwing.
			if (index >= arr.Count) 
			{
				arr = null;
				return "";
			}
			name = arr[index].ToString();
			int parOpenCount = Util.KarakterSayisi ( name , "(");
			int parCloseCount = Util.KarakterSayisi ( name , ")");
			// When the piece has more '(' than ')' by Util.KarakterSayisi, the following pieces
			// are appended one by one until the ')' count reaches the '(' count or the list ends.
			if (parOpenCount != parCloseCount)
			{
				for (int i = index + 1; i < arr.Count; i++)
				{
					name += arr[i];
					parOpenCount = Util.KarakterSayisi ( name , "(");
					parCloseCount = Util.KarakterSayisi ( name , ")");
					if (parCloseCount >= parOpenCount) 
						break; 
				}
			}
			// The joined text goes through DataUtil.parseAS before it is trimmed and returned.
			name = DataUtil.parseAS(name);
			arr = null;
			return name.Trim();
		}

	}
}
