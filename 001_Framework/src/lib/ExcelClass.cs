/*
 * Declares ExcelClass, which holds no state and has only an empty parameterless constructor.
 */
namespace Framework.lib
{
    public class ExcelClass
    {
        public ExcelClass()
        {
        }
    }
}
