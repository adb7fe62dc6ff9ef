using System;

namespace Framework.lib
{
    /// <summary>
    /// The database column of a property and its traits.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class AlanAttribute : Attribute
    {
        public string AlanAdi;
        public bool Identity;
        public bool NullIcerebilir;
        public bool ReadOnly;
        public string RelatedTable;
        public string RelatedField;
    }
}
