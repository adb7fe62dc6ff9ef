namespace Framework.lib
{
    /// <summary>
    /// Bu sınıfa eklenecek methodlar ile Framework altındaki JobLogBase sınıfında bir karışıklık 
    /// olmaması için özelleştirme için bu sınıf kullanılmalıdır.
    /// </summary>
    public class JobLog : baseLib.JobLogBase
    {
        public JobLog()
        {
            
        }
    }
}
