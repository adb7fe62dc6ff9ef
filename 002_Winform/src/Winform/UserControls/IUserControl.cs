/*
 * Defines the members shared by the custom input controls; Search checks ValueData for entered
 * input and puts ValueSql into its WHERE conditions.
 */
namespace Winform.UserControls
{
	/// <summary>
	/// Summary description for IUserControl.
	/// </summary>
	public interface IUserControl
	{
		string ErrorString{get;set;}

		string ValueData{get;set;}
		
	
		string ValueSql{get;}

		string DataField{get;set;}
		
		string ClassField{get;set;}

		bool ReadOnly{get;set;}

		string ValueDefault{get;set;}

		string Key{get;set;}

		bool AutoClear { get; set; }

		bool DontRefresh { get; set; }

		bool DontSave{get;set;}

		bool Mandatory{get;set;}

		void Clear();

		Framework.lib.HATADURUMU Kontrol();
	}
}
