/*
 * Static helpers that read one named column from the current row of a SqlDataReader and return a
 * default value instead of throwing. Each one finds the column with GetOrdinal and, in most cases,
 * checks for a database null first. Each catches every exception, so a missing column, a null or a
 * type mismatch yields 0, false, an empty string, DateTime.MinValue or null. getBit alone reports
 * a failure as -1.
 */
using System;
using System.Data.SqlClient;
using System.Text;


namespace Framework.lib
{
	public class DataReader
	{
		/// <summary>
		/// There is no null check here: a database null makes GetDecimal throw, and the catch
		/// returns 0, the same as for a missing column or a non-decimal type.
		/// </summary>
		public static decimal getDecimal(SqlDataReader dr, string fieldName)
		{
			decimal result = 0;
			try
			{
				result = dr.GetDecimal(dr.GetOrdinal(fieldName));
			}
			catch ( Exception ex )
			{
				return (decimal)0;
			}

			return result;
		}

		/// <summary>
		/// Returns 0 for null and the Convert.ToInt16 value otherwise, where a true bit becomes 1.
		/// It returns -1 on any failure, so a caller can tell an error apart from false.
		/// </summary>
		public static int getBit(SqlDataReader dr, string fieldName)
		{
			int result = 0;
			try
			{
				if (dr.IsDBNull(dr.GetOrdinal(fieldName)))
					return 0;
				result = System.Convert.ToInt16((dr[fieldName]));
			}
			catch ( Exception ex )
			{
				result = -1;
			}

			return result;
		}

		public static int getInt(SqlDataReader dr, string fieldName)
		{
            int result = 0;
			try
			{
                // A bit column is read as a boolean and mapped to 1 or 0 before the null check
                // runs. A null bit makes GetBoolean throw, and the catch also returns 0.
                if (dr.GetDataTypeName(dr.GetOrdinal(fieldName)) == "bit")
                {
                    bool boolean = dr.GetBoolean(dr.GetOrdinal(fieldName));
                    result = 0;
                    if (boolean) 
                        result = 1;
                    return result;
                }

                if (dr.IsDBNull(dr.GetOrdinal(fieldName)))
                    return 0;
				result =  dr.GetInt32(dr.GetOrdinal(fieldName));
			}
			catch ( Exception ex )
			{
				return 0;
			}

			return result;
		}

		public static DateTime getDate(SqlDataReader dr, string fieldName)
		{
			DateTime result = new DateTime();
			try
			{
				// A database null comes back as DBNull, whose ToString is empty, so this test
				// sends nulls to DateTime.MinValue.
				if (dr.GetValue(dr.GetOrdinal(fieldName)).ToString() == "") 
				{
					return DateTime.MinValue;
				}
				result = dr.GetDateTime(dr.GetOrdinal(fieldName));
			}
			catch ( Exception ex )
			{
				return System.DateTime.MinValue;
			}

			return result;
		}

		public static bool getBool(SqlDataReader dr, string fieldName)
		{
			bool result = false;
			try
			{
				if (dr.IsDBNull(dr.GetOrdinal(fieldName)))
					return false;
				// The catch below is empty, so on any error result keeps its starting value of
				// false.
				result = dr.GetBoolean(dr.GetOrdinal(fieldName));
			}
			catch
			{
			}

			return result;
		}

		public static string getStr(SqlDataReader dr, string fieldName)
		{
			string result = "";
			try
			{
				if (dr.IsDBNull(dr.GetOrdinal(fieldName)))
				{
					return "";
				}
				else
				{
					result = dr.GetString(dr.GetOrdinal(fieldName));
				}
			}
			catch ( Exception ex )
			{
				result = "";
			}

			return result;
		}

		public static string getValue(SqlDataReader dr, string fieldName)
		{
			string result = "";
			try
			{
				if (dr.IsDBNull(dr.GetOrdinal(fieldName)))
					return "";
				// Any non-null type is turned into text by ToString, so numbers and dates use the
				// current culture's format.
				result = dr.GetValue(dr.GetOrdinal(fieldName)).ToString();
			}
			catch ( Exception ex )
			{
				result = "";
			}

			return result;
		}

		public static byte[] getImage(SqlDataReader dr, string fieldName)
		{
			byte[] result = null;
			try
			{
                if (dr.IsDBNull(dr.GetOrdinal(fieldName)))
                    return null;
				// The cast works only for binary column values; any other type throws and yields
				// null.
				result = (byte[]) dr[fieldName];
			}
			catch ( Exception ex )
			{
				return null;
			}
			return result;
		}

	}
}
