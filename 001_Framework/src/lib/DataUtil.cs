/*
 * Static helpers that build SQL text, run it through DBObject, and turn the results into ints,
 * strings, HTML tables or property values. Query helpers either use a DBObject passed in by the
 * caller or open their own on AppSettings.MainDB and close it with closeDB, while the dataTable
 * overloads go through the shared DBObject.DB instance. The nullOr* and zeroOrDecimal(decimal)
 * helpers produce SQL literal fragments, where empty, zero or DateTime.MinValue become the text
 * null or "0". zeroOrInt and zeroOrDecimal(object) read loosely typed cell values back and treat
 * null or blank as 0. Several helpers change a dataTable in place for display.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Framework.yetki;

namespace Framework.lib
{
    public class DataUtil
    {
        /// <summary>
        /// Reads column fieldSira of the first row of the first table through zeroOrInt, then
        /// disposes the DataSet and sets the caller's variable to null, so the same variable can't
        /// be read twice. An empty result throws at Rows[0] before anything is disposed.
        /// </summary>
        public static int GetFieldValue(ref DataSet ds, int fieldSira)
        {
            int INTvALUE = zeroOrInt(ds.Tables[0].Rows[0][fieldSira].ToString());
            closeDataSet(ref ds);
            return INTvALUE;
        }

        /// <summary>
        /// Works like GetFieldValue but returns the raw ToString text. The caller's DataSet
        /// reference is nulled after the read.
        /// </summary>
        public static string GetFieldValueStr(ref DataSet ds, int fieldSira)
        {
            string INTvALUE = ds.Tables[0].Rows[0][fieldSira].ToString();
            closeDataSet(ref ds);
            return INTvALUE;
        }

        public static string GetEnumName(string enumName, int enumNo)
        {
            string BizdeAmac = "";
            // Single quotes in enumName are doubled so the name stays inside the SQL literal, and
            // null becomes an empty name. enumNo is an int, so it is concatenated without quotes.
            string sql = " SELECT dbo.gen_getEnumDetayAciklama( '" + (enumName ?? "").Replace("'", "''") + "', " + enumNo + ") as aciklama";
            dataTable dt = dataTable(sql);
            BizdeAmac = dt.getStr(0, "aciklama");

            return BizdeAmac;
        }

        /// <summary>
        /// Builds a two-column table in two passes. The first pass adds one row per enum name in
        /// column 1. The second walks GetValues in the same order, writes each numeric value into
        /// column 0 and replaces the name with its description. Example: an enum {A = 1, B = 5}
        /// gives the rows (1, description of A) and (5, description of B).
        /// </summary>
        public static dataTable Enum2Datatable(Type enm)
        {
            dataTable dt = new dataTable();
            dt.Columns.Add("idsi");
            dt.Columns.Add("ad");
            foreach (string enumName in Enum.GetNames(enm))
            {
                DataRow newRow1 = dt.NewRow();
                newRow1[1] = enumName;
                dt.Rows.Add(newRow1);
            } 
            int i = 0;
            // Each boxed value is unboxed as int, so enm must have int as its underlying type.
            foreach (int enumVal in Enum.GetValues(enm))
            {
                dt.Rows[i][0] = enumVal;
                dt.Rows[i][1] = EnumConvert.GetEnumDescription(enm, dt.Rows[i][1].ToString());
                i++;
            } 
            return dt;
        }

        /// <summary>
        /// Closes and disposes the DBObject, clears the caller's variable through ref, then forces
        /// a full garbage collection. A null argument does nothing, and the return value is 0 in
        /// every case.
        /// </summary>
        public static int closeDB(ref DBObject db)
        {
            if (db == null)
                return 0;

            db.CloseDB();
            db.Dispose();
            db = null;
            GC.Collect();

            return 0;
        }

        /// <summary>
        /// Disposes the DataSet and nulls the caller's variable. A null argument is ignored, and
        /// the method returns 0 in every case.
        /// </summary>
        public static int closeDataSet(ref DataSet ds)
        {
            if (ds == null)
                return 0;
            ds.Dispose();
            ds = null;
            return 0;
        }

        /// <summary>
        /// Same as closeDataSet, for the framework's dataTable type.
        /// </summary>
        public static int closeDataTable(ref dataTable dt)
        {
            if (dt == null)
                return 0;
            dt.Dispose();
            dt = null;
            return 0;
        }

        /// <summary>
        /// Returns the text after the first " as ", matched without regard to case, so "k.ad AS
        /// isim" gives "isim". If there is no alias, or " as " starts at index 0, the whole input
        /// comes back.
        /// </summary>
        public static string getAliasName(string name)
        {
            int ind = 0;
            string aliasName = "";
            ind = name.ToLower().IndexOf(" as ", 0);
            if (ind > 0)
            {
                aliasName = name.Substring(ind + 4, name.Length - ind - 4);
            }
            else
            {
                aliasName = name;
            }

            return aliasName;
        }

        /// <summary>
        /// Counterpart of getAliasName that keeps the part before " as ", so "k.ad AS isim" gives
        /// "k.ad".
        /// </summary>
        public static string getAliasFieldName(string name)
        {
            int ind = 0;
            string aliasName = "";
            ind = name.ToLower().IndexOf(" as ", 0);
            if (ind > 0)
            {
                aliasName = name.Substring(0, ind);
            }
            else
            {
                aliasName = name;
            }

            return aliasName;
        }

        /// <summary>
        /// Runs the query on the shared DBObject.DB instance and leaves it open for later calls.
        /// DataSet, by contrast, opens and closes its own connection.
        /// </summary>
        public static dataTable dataTable(string sql, DBConnectParams dbParams)
        {
            dataTable dt;
            DBObject db = DBObject.DB;
            dt = db.dataTable(sql);

            return dt;
        }

        public static dataTable dataTable(string sql)
        {
           return dataTable(sql, AppSettings.MainDB);
        }
        
        /// <summary>
        /// Opens a new DBObject on dbParams for each call, fills the DataSet, then disposes the
        /// connection through closeDB. The returned DataSet is disconnected, and the caller is
        /// responsible for disposing it, as GetFieldValue does.
        /// </summary>
        public static DataSet DataSet(string sql, DBConnectParams dbParams)
        {
            DataSet ds;
            DBObject db = new DBObject(dbParams);
            ds = db.DataSet(sql);
            closeDB(ref db);

            return ds;
        }

        public static DataSet DataSet(string sql)
        {
            return DataSet(sql, AppSettings.MainDB);
        }
        
        /// <summary>
        /// Instance method that issues a delete by id and returns ExecuteSql's result. Any
        /// exception is logged on db.Message together with the SQL and reported as -1.
        /// </summary>
        public int DeleteData(DBObject db, string tableName, int id, string idFieldName)
        {
            int result;
            string sql = "Delete From " + tableName + " where " + idFieldName + " = " + id;
            try
            {
                result = db.ExecuteSql(sql);
            }
            catch (Exception ex)
            {
                db.Message.AddError("DataUtil", "DeleteData", "Kayıt silerken hata", ex, sql);
                result = -1;
            }

            return result;
        }

        /// <summary>
        /// Joins the four audit columns header_OLUSTURAN, _OLUSTURMA, _GUNCELLEYEN and _GUNCELLEME
        /// with no separator. If one of these columns is missing, the exception is swallowed and
        /// the text gathered up to that point is returned.
        /// </summary>
        public static string KayitInfoSql(string header, DataRow drow)
        {
            string kayitInfo = "";
            try
            {
                kayitInfo += drow[header + "_OLUSTURAN"].ToString();
                kayitInfo += drow[header + "_OLUSTURMA"].ToString();
                kayitInfo += drow[header + "_GUNCELLEYEN"].ToString();
                kayitInfo += drow[header + "_GUNCELLEME"].ToString();
            }
            catch
            {
            }
            return kayitInfo;
        }

        /// <summary>
        /// Builds a select-list fragment that aliases the same four audit columns to display
        /// captions by replacing the XXHEADERXX placeholder. For example, header "ABC" yields
        /// "ABC_OLUSTURAN as [Oluşturan], ..." and so on.
        /// </summary>
        public static string KayitInfoSql(string header)
        {
            string kayitInfo = @"
            XXHEADERXX_OLUSTURAN as [Oluşturan], 
            XXHEADERXX_OLUSTURMA as [Oluşturma], 
            XXHEADERXX_GUNCELLEYEN as [Güncelleyen], 
            XXHEADERXX_GUNCELLEME as [Güncelleme]";
            kayitInfo = kayitInfo.Replace("XXHEADERXX", header);
            return kayitInfo;
        }

        /// <summary>
        /// Forces the text to exactly boyut characters. Null becomes empty, longer text is cut, and
        /// shorter text is padded with spaces on the right: ("abc", 5) gives "abc  " and ("abcdef",
        /// 4) gives "abcd".
        /// </summary>
        public static string StringBoyut(string msg, int boyut)
        {
            string yazi = msg;
            if (yazi == null)
                yazi = "";
            if (yazi.Length > boyut)
            {
                yazi = yazi.Substring(0, boyut);
            }
            if (yazi.Length < boyut)
            {
                yazi = yazi.PadRight(boyut, Convert.ToChar(" "));
            }
            return yazi;
        }

        /// <summary>
        /// Same rule as getAliasName: the text after the first " as " if it appears past index 0,
        /// otherwise the input unchanged.
        /// </summary>
        public static string parseAS(string sql)
        {
            int ind = 0;
            string asAlanAdi = sql;
            ind = sql.ToLower().IndexOf(" as ", 0);
            if (ind > 0)
            {
                asAlanAdi = sql.Substring(ind + 4, sql.Length - ind - 4);
            }

            return asAlanAdi;
        }
		
        /// <summary>
        /// Produces "SELECT idField, nameField FROM table" from the TableBase's field names, with
        /// no filter or ordering.
        /// </summary>
        public static string CreateSelectSql(TableBase tbl)
        {
            string sql;
            sql = @" SELECT " + tbl.IDFieldName + ", " + tbl.NameFieldName +
                " FROM " + tbl.TableName;
                
            return sql;
        }

        /// <summary>
        /// For each public writable instance property other than ID, reads its AlanAttribute and
        /// copies the row's column whose name equals AlanAdi, as a string, through
        /// Util.PropertyInfoSetValue. A property without the attribute fails at index [0] and is
        /// skipped by the catch, and so is a failed conversion. The method returns true whatever
        /// happens.
        /// </summary>
        public static bool DataRow2Class(DataRow row, object tbl)
        {
            Type targetType = tbl.GetType();
            foreach(System.Reflection.PropertyInfo propertyInfo 
                    in targetType.GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                if(propertyInfo.CanWrite && propertyInfo.Name != "ID")
                {
                    try
                    {
                        AlanAttribute alan = (AlanAttribute)propertyInfo.GetCustomAttributes(
                            typeof(AlanAttribute),false)[0];    

                        // Column names are compared exactly, so case differences from AlanAdi
                        // leave the property unset.
                        for(int i = 0; i < row.Table.Columns.Count; i++)
                        {
                            if(row.Table.Columns[i].ColumnName == alan.AlanAdi)
                            {
                                Util.PropertyInfoSetValue(propertyInfo, tbl, row[i].ToString());
                            }
                        }
                    }
                    catch(Exception ex)
                    {
                        ex.ToString();
                    }
                }

            }

            return true;
        }
		
        /// <summary>
        /// Turns a column name into a caption. It drops as many leading characters as header has,
        /// without checking that they match, replaces underscores with spaces, and applies
        /// Util.IlkHarflerBuyuk. For example, ("ABC_KAYIT_TARIHI", "ABC_") gives "KAYIT TARIHI"
        /// before capitalising. A header longer than the name throws.
        /// </summary>
        public static string AdOlustur(string dbFieldName, string header)
        {
            string ad = dbFieldName;
            ad = ad.Substring(header.Length);
            ad = ad.Replace("_", " ");
            ad = Util.IlkHarflerBuyuk(ad);

            return ad;
        }

        public static string getValue(DBObject db, string tableName, string fieldName,
                             string whereFieldName, string whereCrit)
        {
            string value = getValue(db, tableName, fieldName, whereFieldName, whereCrit, "");
            return value;
        }

        /// <summary>
        /// Builds "SELECT field [FROM table] [WHERE whereField = 'crit' + ekKrit]". An empty
        /// tableName allows selecting a bare expression, and an empty whereFieldName drops the
        /// filter. whereCrit has its quotes doubled, but ekKrit is appended as it stands, so it
        /// must carry its own connector such as " AND ...".
        /// </summary>
        public static string getValue(DBObject db, string tableName, string fieldName,
                                      string whereFieldName, string whereCrit, string ekKrit)
        {
            string sql;
            string fVal = "";
            sql = " SELECT " + fieldName;
            if (tableName != "")
            {
                sql = sql + " FROM " + tableName;
            }
            if (whereFieldName != "")
            {
                sql = sql + " WHERE " + whereFieldName + "='" + (whereCrit ?? "").Replace("'", "''") + "'" + ekKrit;
            }

            int indexAS = 0;
            // When fieldName has an alias, the result is read from the alias column: "COUNT(*) as
            // adet" is looked up as "adet".
            indexAS = fieldName.ToLower().IndexOf(" as ", 0);
            if (indexAS > 0)
            {
                fieldName = fieldName.Substring(indexAS + 4, fieldName.Length - indexAS - 4);
            }
			
            dataTable dt = db.dataTable(sql);
            // With no rows, fVal stays empty. Whatever is found is trimmed before it is returned.
            if (dt.Rows.Count > 0)
            {
                fVal = dt.getStr(0, fieldName);
            }
            Framework.lib.dataTable.CloseDataTable(ref dt);
            fVal = fVal.Trim();

            return fVal;
        }

        /// <summary>
        /// Opens its own connection on MainDB for this single lookup and closes it afterwards.
        /// </summary>
        public static string getValue(string tableName, string fieldName,
                             string whereFieldName, string whereCrit)
        {
            DBObject db = new DBObject(AppSettings.MainDB);
            string value = getValue(db, tableName, fieldName,
                                    whereFieldName, whereCrit, "");
            closeDB(ref db);
            return value;
        }

        public static string getValue(string tableName, string fieldName,
                                      string whereFieldName, string whereCrit, string ekKrit)
        {
            DBObject db = new DBObject(AppSettings.MainDB);
            string value = getValue(db, tableName, fieldName,
                                    whereFieldName, whereCrit, ekKrit);
            closeDB(ref db);
            return value;
        }

        /// <summary>
        /// Returns the first column of the first row through zeroOrInt. It returns -1 when there
        /// are no rows or when the query or the conversion throws, and the exception text is logged
        /// on db.Message. A NULL or blank cell gives 0, not -1.
        /// </summary>
        public static int getValueInt(DBObject db, string sql)
        {
            int intVal = -1;
			
            try 
            {
                dataTable dt = db.dataTable(sql);
                if(dt.Rows.Count > 0)
                {
                    intVal = zeroOrInt(dt.getStr(0, 0));
                }
                Framework.lib.dataTable.CloseDataTable(ref dt);
            }
            catch(Exception localException1)
            {
                db.Message.AddError(localException1.ToString());
            }
            
            return intVal;
        }

        /// <summary>
        /// Merges a filter into sql before its first "ORDER BY ", or appends it when there is none.
        /// Matching ignores case, and "WHERE " must be followed by a space. A bare condition
        /// becomes " AND cond" if sql already has a WHERE after index 0, and " WHERE cond"
        /// otherwise. For example, ("SELECT * FROM t ORDER BY ad", "x=1") becomes "SELECT * FROM t
        /// WHERE x=1 ORDER BY ad", apart from extra spaces.
        /// </summary>
        public static string AddWhere(string sql, string whereSql)
        {
            string myS = sql;
            int whereInd = whereSql.ToUpper().IndexOf("WHERE ");
            int sqlWhereInd = sql.ToUpper().IndexOf("WHERE ");
            if (whereInd >= 0)
            {
                if (sqlWhereInd > 0)
                {
                    whereSql = " AND " + whereSql;
                }
                else
                {
                    whereSql = " " + whereSql;
                }
            }
            else
            {
                if (sqlWhereInd > 0)
                {
                    if (whereSql != "")
                    {
                        whereSql = " AND " + whereSql;
                    }
                }
                else
                {
                    whereSql = " WHERE " + whereSql;
                }
            }

            whereInd = sql.ToUpper().IndexOf("ORDER BY ");
            if (whereInd > 0)
            {
                myS = sql.Substring(0, whereInd) + " " + whereSql + " " + sql.Substring(whereInd);
            }
            else
            {
                myS = sql + " " + whereSql;
            }

            return myS;
        }

        public static string navigate(int cmd, string tableName, string idFieldName, string id)
        {
            return navigate(cmd, tableName, idFieldName, id, "");
        }
		
        /// <summary>
        /// Returns, as text, the id of a neighbouring record. cmd 0 gives the lowest id, 1 the
        /// largest id below id, 2 the smallest id above id, and 3 the highest id. ekKrit is joined
        /// with AND, or becomes the WHERE on its own. The result comes from getValueInt, so no
        /// match gives "-1". Example: with ids 3, 7 and 9, id "7" and cmd 1, the query is "WHERE
        /// id&lt;7 ORDER BY id DESC" and the result is "3".
        /// </summary>
        public static string navigate(int cmd, string tableName, string idFieldName, string id, string ekKrit)
        {
            string sql, myNo;
            string whereNav = "";
            string orderNav = "";
            DBObject db = new DBObject(AppSettings.MainDB);

            // Without a current id there is nothing to step from, so previous and next fall back
            // to the first record.
            if (id == "")
            {
                if (cmd == 1 || cmd == 2)
                {
                    cmd = 0;
                }
            }

            long idNo = 0;
            if (cmd == 1 || cmd == 2)
            {
                // Previous and next need a plain integer id, parsed with the invariant culture.
                // Anything else returns "-1" without querying.
                if (!long.TryParse(id, NumberStyles.Integer, CultureInfo.InvariantCulture, out idNo))
                {
                    return "-1";
                }
            }

            switch (cmd)
            {
                case 0:
                    whereNav = "";
                    orderNav = " ORDER BY " + idFieldName;
                    break;
                case 1:
                    whereNav = " WHERE " + idFieldName + "<" + idNo.ToString(CultureInfo.InvariantCulture);
                    orderNav = " ORDER BY " + idFieldName + " DESC";
                    break;
                case 2:
                    whereNav = " WHERE " + idFieldName + ">" + idNo.ToString(CultureInfo.InvariantCulture);
                    orderNav = " ORDER BY " + idFieldName;
                    break;
                case 3:
                    whereNav = "";
                    orderNav = " ORDER BY " + idFieldName + " DESC ";
                    break;
            }
            if (whereNav != "")
            {
                if (ekKrit != "")
                {
                    whereNav = whereNav + " AND " + ekKrit;
                }
            }
            else
            {
                if (ekKrit != "")
                {
                    whereNav = " WHERE " + ekKrit;
                }
            }
            sql = " SELECT TOP 1 " + idFieldName + " FROM " + tableName + whereNav + orderNav;

            myNo = getValueInt(db, sql).ToString();

            return myNo;
        }

        public static int boolToInt(bool val)
        {
            if (val)
                return 1;
            return 0;
        }

        /// <summary>
        /// Only 1 maps to true; 2 or -1 give false.
        /// </summary>
        public static bool intToBool(int val)
        {
            if (val == 1)
                return true;
            return false;
        }

        /// <summary>
        /// DateTime.MinValue stands for "no date" and becomes the unquoted SQL null. Other values
        /// become a quoted month/day/year 24-hour literal. In a .NET format string, "/" is the
        /// culture's date separator, which is why dots are turned back into slashes afterwards.
        /// </summary>
        public static string nullOrDate(DateTime dt)
        {
            string ret;
            if (dt == DateTime.MinValue)
            {
                ret = "null";
            }
            else
            {
                ret = "'" + dt.ToString("MM/dd/yyyy HH:mm:ss") + "'";
                ret = ret.Replace(".", "/");
            }

            return ret;
        }
		
        public static string nullOrDateTimeToDate(string fieldName, DateTime dt)
        {
            string ret;
            // DATEADD(d, 0, DATEDIFF(d, 0, x)) counts whole days from day 0 and adds them back,
            // which strips the time of day. The field's date part is then compared with
            // nullOrDate(dt).
            ret = " DATEADD(d, 0, DATEDIFF(d, 0, " + fieldName + ")) = " + nullOrDate(dt) + " ";

            return ret;
        }

        /// <summary>
        /// Returns only the time-stripping expression around fieldName, for use in select lists or
        /// ORDER BY.
        /// </summary>
        public static string nullOrDateTimeToDate(string fieldName)
        {
            string ret = " DATEADD(d, 0, DATEDIFF(d, 0, " + fieldName + ")) ";
            return ret;
        }
		
        /// <summary>
        /// Null or empty input becomes the unquoted null. Otherwise single quotes are doubled and
        /// the text is wrapped in quotes, so a'b becomes 'a''b'.
        /// </summary>
        public static string nullOrStr(string st)
        {
            string ret;
            if ((st == "") || (st == null))
            {
                return "null";
            }

            ret = st;
            if (ret.IndexOf("'") > -1)
            {
                ret = ret.Replace("'", "''");
            }
            ret = "'" + ret + "'";

            return ret;
        }
		
        /// <summary>
        /// Both 0 and null map to null, and other values pass through unchanged.
        /// </summary>
        public static int? IntOrNull(int? val)
        {
            int? ret = val;
            if((ret == 0) || (val == null))
            {
                return null;
            }
            else
            {
                return val;
            }
        }
		
        /// <summary>
        /// Same rule as IntOrNull, but as SQL text: 0 or null gives "null", and 42 gives "42".
        /// </summary>
        public static string nullOrInt(int? val)
        {
            int? ret = val;
            if ((ret == 0) || (val == null))
            {
                return "null";
            }
            else
            {
                return val.ToString();
            }
        }

        /// <summary>
        /// Formats with the current culture and then turns the decimal comma into a dot for SQL, so
        /// 12.5 under a comma culture gives "12.5". Zero returns "0".
        /// </summary>
        public static string zeroOrDecimal(decimal val)
        {
            if (val == 0.00M)
            {
                return "0";
            }
            string s = val.ToString();
            s = s.Replace(",", ".");

            return s;
        }

        /// <summary>
        /// Null, blank and "false" give 0, and "true" gives 1, trimmed and compared without case.
        /// Anything else goes through Convert.ToInt32, which throws on text such as "12.5" or
        /// "abc".
        /// </summary>
        public static int zeroOrInt(object val)
        {
            if (val == null)
            {
                return 0;
            }

            if (val.ToString().Trim().ToLower() == "true")
                return 1;
            if (val.ToString().Trim().ToLower() == "false")
                return 0;
            if (val.ToString().Trim() == "")
                return 0;
            
            int ret = Convert.ToInt32(val.ToString());

            return ret;
        }

        /// <summary>
        /// Parses without relying on the culture's decimal separator. Commas become dots, the part
        /// before the first dot is the whole number, and the digits after it are divided by 10
        /// raised to their count. The fraction takes its sign from a leading "-", so "-0,5" gives 0
        /// - 5/10 = -0.5, and "-3,25" gives -3 - 25/100 = -3.25. "7." gives 7 because the empty
        /// fraction becomes "0". Null or blank gives 0.
        /// </summary>
        public static decimal zeroOrDecimal(object val)
        {
            if (val == null)
                return 0.00M;
            if (val.ToString().Trim() == "")
                return 0.00M;
            decimal retVal;
            string str = val.ToString();
            str = str.Replace(",", ".");
            int i = str.IndexOf(".");
            if (i < 0)
            {
                retVal = Convert.ToDecimal(str);
                return retVal;
            }

            retVal = Convert.ToDecimal(str.Substring(0, i));
            string intDeger = str.Substring(i + 1, str.Length - i - 1);
            if (intDeger == "")
                intDeger = "0";
            decimal retIntVal = Convert.ToDecimal(intDeger);
            int stLen = intDeger.Length;
            int bolen = 1;
            for (int j = 0; j < stLen; j++)
            {
                bolen = bolen * 10;
            }
            retVal = retVal + (str.StartsWith("-") ? -1 : 1) * retIntVal / bolen;

            return retVal;
        }

        /// <summary>
        /// "0" and null become empty, so zero ids display as blank. Everything else, including "",
        /// is returned unchanged.
        /// </summary>
        public static string blankOrStr(string st)
        {
            if ((st == "0") || (st == null))
                return "";
            return st;
        }

        /// <summary>
        /// Adds the row-number column by default.
        /// </summary>
        public static string CreateHtmlTable(dataTable dt, string headerRow, string refField, bool autoHeader)
        {
            return CreateHtmlTable(dt, headerRow, refField, autoHeader, true);
        }

        /// <summary>
        /// Renders dt as an HTML table string. With autoHeader, the headerRow argument is replaced
        /// by one built from column captions; otherwise the caller's markup is used as it is. A
        /// column is hidden when its caption equals refField, starts with "gosterme_", or is idsi
        /// or KISI_ID. Header and body use the same test, so cells stay under their headers.
        /// siraEkle adds a 1-based row-number column.
        /// </summary>
        public static string CreateHtmlTable(dataTable dt, string headerRow, string refField, bool autoHeader, bool siraEkle)
        {
            StringBuilder ETgrTable = new StringBuilder();
            int i;
            string field, dtAlign, tableStart;
            int j;
            DataRow row;
            int No;
            string sRow;
            int col;
            string fieldValue;
            string align;
            decimal dValue;
            string tValue;

            if (autoHeader)
            {
                headerRow = "<STRONG><TR style=\"FONT-WEIGHT: bold\">";
                if (siraEkle)
                {
                    headerRow = headerRow + " <TD>Sıra</TD> ";
                }
                for (i = 0; i < dt.Columns.Count; i++)
                {
                    field = dt.Columns[i].Caption;
                    if (field != refField)
                    {
                        // Padding to nine characters lets Substring(0, 9) run on short captions,
                        // and the Trim comparisons undo the padding.
                        field = field + "         ";
                        if (!((field.Substring(0, 9) == "gosterme_") || (field.Trim() == "idsi") ||
                              (field.Trim() == "KISI_ID")))
                        {
                            dtAlign = "";
                            if (dt.Columns[i].DataType == Type.GetType("System.Decimal"))
                            {
                                dtAlign = @"style=""TEXT-ALIGN: right""";
                            }
                            headerRow = headerRow + " <TD " + dtAlign + ">" + dt.Columns[i].Caption + "</TD> ";
                        }
                    }
                }
                headerRow = headerRow + "</TR></STRONG>";
            }

            tableStart = "<TABLE class='dialogwindow' id='Table1' border=1 " +
                         "style='FONT-SIZE: 8pt; FONT-FAMILY: Tahoma' cellSpacing='0' width='100%' bgColor='whitesmoke'>";
            ETgrTable.Append(tableStart + headerRow);

            for (j = 0; j < dt.Rows.Count; j++)
            {
                row = dt.Rows[j];
                No = j + 1;
                sRow = "<TR>";
                if (siraEkle)
                {
                    sRow = sRow + "<TD>" + No.ToString() + "</TD>";
                }
                for (col = 0; col < dt.Columns.Count; col++)
                {
                    field = dt.Columns[col].Caption;
                    if (field != refField)
                    {
                        field = field + "         ";
                        if (!((field.Substring(0, 9) == "gosterme_") || (field.Trim() == "idsi") ||
                              (field.Trim() == "KISI_ID")))
                        {
                            fieldValue = "";
                            align = "";
                            fieldValue = row[col].ToString();
                            if (dt.Columns[col].DataType == Type.GetType("System.Decimal"))
                            {
                                // Decimal cells are right-aligned and formatted with two decimals
                                // and group separators, so 1234567.5 gives 1,234,567.50 with the
                                // current culture's separators.
                                dValue = dt.getDecimal(j, dt.Columns[col].ColumnName);
                                align = @" style=""text-align: right"" ";
                                fieldValue = dValue.ToString("###,###,###,##0.00");
                            }
                            if (dt.Columns[col].DataType == Type.GetType("System.DateTime"))
                            {
                                tValue = dt.getDateStr(j, dt.Columns[col].ColumnName, false);
                                fieldValue = tValue;
                            }
                            // Empty cells get &nbsp; so their borders still render.
                            if (fieldValue == "")
                            {
                                fieldValue = "&nbsp;";
                            }
                            sRow = sRow + "<TD" + align + ">" +
                                   fieldValue + "</TD>";
                        }
                    }
                }
                sRow = sRow + "</TR>";
                ETgrTable.Append(sRow);
                sRow = "";
            }
            ETgrTable.Append(@"</TABLE>");

            return ETgrTable.ToString();
        }

        /// <summary>
        /// Index of the first row whose first column, as text, equals _key exactly; -1 if none.
        /// </summary>
        public static int getRow(System.Data.DataTable dt, string _key)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i][0].ToString() == _key)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Index of the first column whose ColumnName equals _key exactly; -1 if none.
        /// </summary>
        public static int getCol(System.Data.DataTable dt, string _key)
        {
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                if (dt.Columns[i].ColumnName == _key)
                    return i;
            }
            return -1;
        }

        public static string SqlDuzelt(string sql)
        {
            // CR and tab become spaces, LF is removed and double quotes become spaces, so "a\r\nb"
            // becomes "a b".
            sql = sql.Replace("\r", " ").Replace("\n", "").Replace('\"', ' ').Replace("\t", " ");
            return sql;
        }

        /// <summary>
        /// Replaces each cell in fieldName that repeats the last distinct value with &amp;nbsp;,
        /// for grouped display. oncekiVal changes only on a new value, so A, A, B, B, A becomes A,
        /// &amp;nbsp;, B, &amp;nbsp;, A. A leading empty value also equals the initial "" and is
        /// blanked.
        /// </summary>
        public static void Gruplandir(ref dataTable dt, string fieldName)
        {
            string oncekiVal = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string val = dt.getStr(i, fieldName);
                if (val == oncekiVal)
                {
                    dt.Rows[i][fieldName] = "&nbsp;";
                }
                else
                    oncekiVal = val;
            }
        }

        /// <summary>
        /// Reads each row's FieldName as whole minutes, formats it with TarihUtil.SureString, and
        /// writes the text into the column named without a "tr_" prefix. For example, it reads
        /// tr_SURE and writes SURE. Without the prefix, the minutes are overwritten in place.
        /// FieldName needs at least three characters for the prefix check.
        /// </summary>
        public static void SureStringDuzelt(ref dataTable dt, string FieldName)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                int Budeger = dt.getInt(i, FieldName);
                TimeSpan t = new TimeSpan(0, Budeger, 0);
                string sureStr = TarihUtil.SureString(t);

                string fname = FieldName;
                if (fname.Substring(0, 3) == "tr_")
                {
                    fname = fname.Substring(3, fname.Length - 3);
                }
                dt.Rows[i][fname] = sureStr;
            }
        }

        /// <summary>
        /// Appends one totals row summing up to four decimal columns. Rows whose HaricField text
        /// equals HaricFieldDeger are skipped. Empty field names are ignored, except ToplamField1,
        /// which is always written and so must name a column. Other columns of the new row keep
        /// their defaults.
        /// </summary>
        public static void ToplamSatiriEkle(dataTable dt, string HaricField, string HaricFieldDeger,
                                            string ToplamField1, string ToplamField2, string ToplamField3,
                                            string ToplamField4, string bakiyeField)
        {
            decimal toplam1 = 0;
            decimal toplam2 = 0;
            decimal toplam3 = 0;
            decimal toplam4 = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (HaricField != "")
                {
                    if (dt.getStr(i, HaricField) == HaricFieldDeger)
                        continue;
                }

                if (ToplamField1 != "")
                {
                    toplam1 = toplam1 + dt.getDecimal(i, ToplamField1);
                }
                if (ToplamField2 != "")
                {
                    toplam2 = toplam2 + dt.getDecimal(i, ToplamField2);
                }
                if (ToplamField3 != "")
                {
                    toplam3 = toplam3 + dt.getDecimal(i, ToplamField3);
                }
                if (ToplamField4 != "")
                {
                    toplam4 = toplam4 + dt.getDecimal(i, ToplamField4);
                }
            }

            DataRow dr = dt.NewRow();
            dr[ToplamField1] = toplam1;
            if (ToplamField2 != "")
            {
                dr[ToplamField2] = toplam2;
            }
            if (ToplamField3 != "")
            {
                dr[ToplamField3] = toplam3;
            }
            if (ToplamField4 != "")
            {
                dr[ToplamField4] = toplam4;
            }
            dt.Rows.Add(dr);
        }

        /// <summary>
        /// Joins the items with ", " into "FieldName IN (1, 2, 3)". Items go in unquoted as their
        /// ToString text, so the list suits numeric ids. A null list gives "", and an empty list
        /// gives "FieldName IN ()".
        /// </summary>
        public static string ArraydanINSqlOlustur(System.Collections.ArrayList IdList, string FieldName)
        {
            if (IdList == null)
                return "";

            string sql = "";
            string IdStr = "";
            for (int i = 0; i < IdList.Count; i++)
            {
                IdStr = IdStr + IdList[i].ToString();
                if (i != IdList.Count - 1)
                    IdStr = IdStr + ", ";
            }
            sql = FieldName + " IN (" + IdStr + ")";
            return sql;
        }

    }
}
