namespace Framework.lib
{
    /// <summary>
    /// A value / label pair for combo boxes; the list shows the label.
    /// </summary>
    public class ListItem
    {
        public object Data;
        public string Label;

        public ListItem(object data, string label)
        {
            Data = data;
            Label = label;
        }

        public override string ToString()
        {
            return Label;
        }
    }

    public class ListItemEx : ListItem
    {
        public string ExtraData;

        public ListItemEx(string data, string label, string extraData) : base(data, label)
        {
            ExtraData = extraData;
        }
    }
}
