namespace PriviZo.Plugin
{
    public partial class PlayerAlbumItem
    {
        //字段都是字符串和整数，逐字段复制后副本与原对象互不影响
        public object Clone()
        {
            // MemberwiseClone is shallow, so any reference-typed field is shared between the copy
            // and the original.
            return this.MemberwiseClone();
        }
    }
}
