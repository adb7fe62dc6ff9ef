/*
 * Declares the four navigation directions: FIRST, PREV, NEXT, LAST.
 */
namespace Winform.lib
{
	public enum NAVIGATEYON{FIRST, PREV, NEXT, LAST}
}
