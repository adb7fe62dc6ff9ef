namespace Winform.lib
{
	/// <summary>
	/// Summary description for IForm.
	/// </summary>
	public interface IForm
	{
		ClsForm clsForm
		{
			get;
			set;
		}
		bool CloseMe
		{
			get;
			set;
		}

	}
}
