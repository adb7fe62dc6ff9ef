using Framework.lib;

namespace Framework.lib
{
  #region class SysTabloField - TableClass DsFieldCDO <SYS_TABLO_FIELD>


  /// <summary>
  /// DsField base class
  /// </summary>
  public class SysTabloField : Framework.lib.baseLib.SysTabloFieldBase
  {
  }
  #endregion

}
