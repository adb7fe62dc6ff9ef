/*
 * Base for objects that each mirror one row of a database table. Subclasses supply the table name,
 * key column, connection settings, row loading and the insert and update SQL, and this class
 * drives the flow. Setting ID to a nonzero value calls Load, which builds a key filter and runs
 * FindByDt; FindByDt queries the table and hands the result to the subclass's Load(dataTable).
 * Save opens its own connection and transaction and calls save, which validates through reflection
 * on Alan attributes and the Controls hook before running the insert or update. Errors collect in
 * Message and are signalled by negative return codes rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace Framework.lib
{
    public abstract class TableBase
    {
        /// <summary>
        /// Collects error texts from validation and database calls. HataMesaji reads them back, and
        /// callers look here after a negative return code.
        /// </summary>
        public ClsMessage Message = new ClsMessage();
        /// <summary>
        /// Connection used only by FindByDt; when left null, the shared DBObject.DB is used
        /// instead. save and Delete take their connection as an argument.
        /// </summary>
        public DBObject DB;

        /// <summary>
        /// Key of the loaded record. 0 means no record, and save then takes the insert path and
        /// stores the new identity here.
        /// </summary>
        protected int mID = 0;
        public string HataMesaji
        {
            get { return Message.getMessage(); }
        }
        /// <summary>
        /// Database'deki tablonun adı
        /// </summary>
        public abstract string TableName { get; }

        /// <summary>
        /// Primary key alanının adı.
        /// </summary>
        public abstract string IDFieldName { get; }

        /// <summary>
        /// Alfa numeric alanının veya name alanının veyaa dil tablosunun main.Ad alanın adı.
        /// Aranırken de bu alan search columun olarak kullanılıyor.
        /// </summary>
        public abstract string NameFieldName { get; }

        /// <summary>
        /// Alan isimlerinin başlangıç ibaresi.
        /// </summary>
        public abstract string FieldHeader { get; }

        /// <summary>
        /// SQL bağlantı parametreleri
        /// </summary>
        public abstract DBConnectParams DBConnectParams { get; }

        /// <summary>
        /// Kaydın ID'sini database'den okumadan atar.
        /// Sınıf içinden direk olarak ID'si setlenecekse load fonksiyonunu kullanmalı.
        /// </summary>
        /// <param name="idsi"></param>
        public void SetIDWithoutLoad(int idsi)
        {
            // Unlike the ID setter, this neither loads nor clears fields, so a later Save updates
            // row idsi with whatever values the object holds.
            mID = idsi;
        }

        /// <summary>
        /// Primary key nesnesi.
        /// Id 0 girilirse nesneyi ve ID'yi temizliyor.  
        /// </summary>

        public virtual int ID
        {
            get { return mID; }
            set
            {
                // Zero resets the object. Clear runs only when a record was held, so assigning 0
                // to an empty object changes nothing.
                if (value == 0)
                {
                    if (mID != 0)
                    {
                        Clear();
                        mID = 0;
                    }
                    return;
                }
                // mID is set before Load so the lookup uses the requested key. If the row is
                // missing or the query fails, FindByDt assigns ID = 0, which comes back here and
                // clears the fields.
                mID = value;
                Load(mID);
            }

        }

        /// <summary>
        /// Herhangi bir where cümlesi verip kaydı bulur.
        /// </summary>
        /// <param name="whereSql">Where cönmlesi</param>
        /// <returns></returns>
        public virtual int FindByDt(string whereSql)
        {
            DBObject db;
            // Prefer this object's own DB connection and fall back to the shared one.
            if (DB == null)
            {
                db = DBObject.DB;
            }
            else
            {
                db = DB;
            }

            // whereSql goes into the statement exactly as written, so literals must already be
            // quoted; FindByAd, for example, doubles apostrophes before passing a name.
            string sql = "Select * from " + TableName;
            sql = DataUtil.AddWhere(sql, whereSql);

            dataTable dt = db.dataTable(sql);
            // A null table means the query failed. The database error is copied into Message, the
            // object is reset to no record, and -1 is returned.
            if (dt == null)
            {
                Message.AddError(db.Message.getMessage());
                ID = 0;
                mID = 0;
                return -1;
            }

            if (dt.Rows.Count > 0)
            {
                // The base Load(dataTable) does nothing, so fields are filled only when a subclass
                // overrides it. SysTabloBase reads row 0, so a filter matching several rows loads
                // the first one returned.
                Load(dt);
                dataTable.CloseDataTable(ref dt);
            }
            else
            {
                // An empty result ends the same way as a failed query: the object is reset and -1
                // is returned.
                Message.AddError("Geçersiz kayıt ya da kayıt başka kullanıcı tarafından silinmiş!");
                ID = 0;
                mID = 0;
                dataTable.CloseDataTable(ref dt);
                return -1;
            }
            return 0;
        }

        public virtual int FindBy_(string whereSql)
        {
            DBObject db;
            if (DB == null)
            {
                db = DBObject.DB;
            }
            else
            {
                db = DB;
            }

            string sql = "Select * from " + TableName;
            sql = DataUtil.AddWhere(sql, whereSql);

            SqlDataReader rd = db.Reader(sql);
            if (rd == null)
            {
                Message.AddError(db.Message.getMessage());
                ID = 0;
                mID = 0;
                return -1;
            }

            if (rd.HasRows)
            {
                rd.Read();
                rd.Close();
            }
            else
            {
                Message.AddError("Geçersiz kayıt ya da kayıt başka kullanıcı tarafından silinmiş!");
                ID = 0;
                mID = 0;
                rd.Close();
                rd.Dispose();
                rd = null;
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Gönderilen id'yi database'den bulur ve yükler.
        /// </summary>
        /// <param name="id">Kaydın id'si</param>
        /// <returns></returns>
        public virtual int Load(int id)
        {
            // The key is written as a bare number; for example, TABLO_ID and id 5 give "TABLO_ID =
            // 5". FindByDt then returns 0 on success or -1 on failure.
            string whereSql = IDFieldName + " = " + id.ToString();
            return FindByDt(whereSql);
        }

        /// <summary>
        /// Parametre olarak gönderilen datatable'deki ilk satırdan nesneyi yükler
        /// </summary>
        /// <param name="dTable">Datatable</param>
        /// <returns></returns>
        public virtual int Load(dataTable dTable)
        {
            // The default reports success without touching any field. Subclasses override it to
            // copy the first row into their fields and mID.
            return 0;
        }

        /// <summary>
        /// Nesnelerin içindeki verilere göre Insert ya da Update script'ini oluşturur ve çalıştırır.
        /// </summary>
        /// <param name="db">DBSql</param>
        /// <returns></returns>
        public virtual int save(DBObject db)
        {
            // The insert or update text is built from the current field values before validation
            // runs; mID == 0 selects insert.
            string sqlStr = "";
            if (mID == 0)
            {
                sqlStr = BuildInsertSql();
            }
            else
            {
                sqlStr = BuildUpdateSql();
            }

            // The reflection check runs first. Any Alan-tagged property with NullIcerebilir false
            // whose value prints as an empty string makes it return -1, and the caller's
            // transaction is rolled back.
            int val = classControl();
            if (val != 0)
            {
                db.Rollback("");
                return val;
            }

            // Subclass rules run second. Any nonzero result also rolls back and is returned
            // unchanged.
            val = Controls();
            if (val != 0)
            {
                db.Rollback("");
                return val;
            }

            if (mID == 0)
            {
                // Insert statements end with a query that returns the new key, as SysTabloBase's
                // SELECT SCOPE_IDENTITY() does. A positive scalar becomes mID, so the next save on
                // the same object updates instead of inserting.
                val = db.ExecuteScalar(sqlStr);
                if (val > 0)
                {
                    mID = val;
                }
            }
            else
            {
                // Updates return whatever ExecuteSql reports; only a negative value counts as
                // failure below.
                val = db.ExecuteSql(sqlStr);

            }

            // A negative result copies the database message into Message, tagged "updateData".
            // Every other outcome returns 0.
            if (val < 0)
            {
                Message.AddError(db.Message.getMessage(), "updateData");
                return val;
            }
            return 0;
        }

        /// <summary>
        ///  Nesnelerin içindeki değişkenlere göre tabloyı kaydeder. 
        ///  Güncelleme yerinede ise mID büyük sıfır girilir.
        /// </summary>
        /// <returns></returns>
        public virtual int Save()
        {
            int val;
            // Each Save uses a fresh connection built from the subclass's DBConnectParams, not the
            // DB field, so it runs in its own transaction.
            DBObject db = new DBObject(DBConnectParams);

            db.BeginTransaction("");
            val = save(db);
            // Commit happens only for a non-negative result; validation failures inside save have
            // already called Rollback. The connection is closed in both cases.
            if (val >= 0)
            {
                db.Commit("");
            }
            DataUtil.closeDB(ref db);
            return val;
        }

        /// <summary>
        /// Kaydı database'den siler.
        /// </summary>
        /// <param name="db">DBSql</param>
        /// <returns></returns>
        public virtual int Delete(DBObject db)
        {
            DataUtil du = new DataUtil();
            // DataUtil.DeleteData receives the table, key value and key column. The object keeps
            // its mID and field values afterwards.
            int result = du.DeleteData(db, TableName, mID, IDFieldName);

            if (result < 0)
            {
                Message.AddError(db.Message.getMessage());
            }

            return result;
        }

        public virtual void Clear()
        {
            // Sets every public writable property except ID to an empty string through
            // Util.PropertyInfoSetValue, which converts per property type. Properties without an
            // Alan attribute make the [0] index throw and are skipped by the catch. Read-only ones
            // such as KayitInfo are excluded by the CanWrite check.
            Type t = this.GetType();
            PropertyInfo[] props = t.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            for (int i = 0; i < props.Length; i++)
            {
                PropertyInfo prp = props[i];
                if (prp.CanWrite == true && prp.Name != "ID")
                {
                    try
                    {
                        AlanAttribute prpAtt = (AlanAttribute)prp.GetCustomAttributes(typeof(AlanAttribute), false)[0];
                        Util.PropertyInfoSetValue(prp, this, "");
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Nesnenin içindeki değerlere göre bazı kontrolleri yapar.
        /// Bunlar;
        /// alanlar null olabilir mi (NullIcerebilir)
        /// </summary>
        /// <returns>Başarılı ise 0, İşlemde hata varsa -1</returns>
        private int classControl()
        {
            // A single flag gathers every failure. Each missing required field adds its own
            // message, built by DataUtil.AdOlustur from the column name and FieldHeader, and the
            // result is -1 if at least one field failed.
            int error = 0;

            Type t = this.GetType();
            PropertyInfo[] props = t.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            for (int i = 0; i < props.Length; i++)
            {

                PropertyInfo prp = props[i];
                if (prp.CanWrite == true && prp.Name != "ID")
                {
                    try
                    {
                        // As in Clear, properties lacking an Alan attribute throw here and are
                        // skipped, so only mapped columns are checked.
                        AlanAttribute prpAtt = (AlanAttribute)prp.GetCustomAttributes(typeof(AlanAttribute), false)[0];
                        if (prpAtt.NullIcerebilir == false && prp.GetValue(this, null).ToString() == "")
                        {
                            Message.AddError("Zorunlu alan boş bırakılamaz." + DataUtil.AdOlustur(prpAtt.AlanAdi, FieldHeader));
                            error = -1;
                        }
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                    }

                }

            }
            return error;
        }

        public virtual int Insert(Object tblClass)
        {
            #region Generated Insert Code
            Type nesneninTipi = tblClass.GetType();
            TabloAttribute tblatt = (TabloAttribute)nesneninTipi.GetCustomAttributes(typeof(TabloAttribute), false)[0];
            string tableAdi = tblatt.TabloAdi;
            string SchemaAdi = tblatt.SchemaAdi;
            StringBuilder sb = new StringBuilder();
            sb.Append("Insert into ");
            sb.Append(SchemaAdi);
            sb.Append(".");
            sb.Append(tableAdi);
            sb.Append(" (");

            foreach (PropertyInfo pi in nesneninTipi.GetProperties())
            {

                AlanAttribute atr = (AlanAttribute)pi.GetCustomAttributes(typeof(AlanAttribute), false)[0];
                if (atr.Identity == false)
                {
                    string kolonAdi = atr.AlanAdi;
                    sb.Append(kolonAdi);
                    sb.Append(",");
                }
            }
            //Son virgülü sil.
            sb.Remove(sb.Length - 1, 1);

            sb.Append(") Values (");

            foreach (PropertyInfo pi in nesneninTipi.GetProperties())
            {
                AlanAttribute atr = (AlanAttribute)pi.GetCustomAttributes(typeof(AlanAttribute), false)[0];
                if (atr.Identity == false)
                {
                    object val = pi.GetValue(tblClass, null);
                    if (pi.PropertyType.Name == "String" || pi.PropertyType.Name == "DateTime")
                    {
                        sb.Append("\u2019" + pi.GetValue(tblClass, null).ToString() + "\u2019" + ",");
                    }
                    else
                    {
                        sb.Append(pi.GetValue(tblClass, null).ToString() + ",");
                    }
                }
            }

            //Son virgülü sil.
            sb.Remove(sb.Length - 1, 1);


            sb.Append(")");
            #endregion
            return 0;
        }

        /// <summary>
        /// Subclass validation hook, called by save after classControl; returning 0 allows the
        /// write.
        /// </summary>
        public abstract int Controls();
        /// <summary>
        /// Must produce a statement whose scalar result is the new key, because save stores a
        /// positive ExecuteScalar result in mID.
        /// </summary>
        protected abstract string BuildInsertSql();
        /// <summary>
        /// save calls this only when mID is nonzero and runs it through ExecuteSql.
        /// </summary>
        protected abstract string BuildUpdateSql();
    }
}
