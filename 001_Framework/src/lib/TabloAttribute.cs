/*
 * Attribute for a class or struct that names the database table it works on and that table's
 * schema. The one-argument constructor uses dbo as the schema, and the parameterless one leaves
 * both values null until the properties are set.
 */
using System;

namespace Framework.lib
{
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
	public class TabloAttribute : System.Attribute
	{
	    string _tabloAdi;
	    string _schemaAdi;
	    public string TabloAdi
	    {
	        get	{ return _tabloAdi;    }
	        set	{ this._tabloAdi = value; }
	    }
	
	    public string SchemaAdi
	    {
	        get	{ return _schemaAdi;    }
	        set	{ this._schemaAdi = value; }
	    }
	    /// <summary>
	    /// Nesnenin hangi Tablo üzerinde çalıştığı bilgisini tutar.
	    /// </summary>
	    public TabloAttribute(string tablonunAdi, string schemaninAdi)
	    {
	    	TabloAdi = tablonunAdi;
	    	SchemaAdi = schemaninAdi;
	    }
	
	    public TabloAttribute(string tablonunAdi) : this(tablonunAdi, "dbo")
	    {
	    }
	
		public TabloAttribute()
		{
		
		}
	
	}

}
