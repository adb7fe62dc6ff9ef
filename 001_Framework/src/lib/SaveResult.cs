namespace Framework.lib
{
    /// <summary>
    /// Result of Load / Controls; TableBase.save goes on only with success (0).
    /// </summary>
    public enum SaveResult { success = 0 }
}
