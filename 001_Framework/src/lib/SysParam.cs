/*
 * Looks up a parameter value by section and key, returning an empty string when the loaded ID is 0
 * and the stored Value otherwise.
 */
using Framework.lib.baseLib;

namespace Framework.lib
{
	public class SysParam : SysParamBase
	{
		
		public static string GetValue(string Section,string Key)
		{
			
			SysParam item=new SysParam();
        	item.FindBySectionKey(Section,Key);
        	if (item.ID==0)
        	{
        		item=null;
        		return "";
        	}
        	string val=item.Value;
        	item=null;
        	return val;
        	
		}
		
		
	}
}
