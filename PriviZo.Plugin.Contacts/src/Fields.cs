/*
 * String constants for entry labels. Each wraps a label name in the same fixed opening and closing
 * markers, so comparisons with stored labels need the full marked string, not the bare name.
 */
namespace PriviZo.Plugin
{
    /// <summary>
    /// 标签字段
    /// </summary>
    public static class Fields
    {
        public const string Mobile = "_$!<Mobile>!$_";
        public const string Home = "_$!<Home>!$_";
        public const string Work = "_$!<Work>!$_";
        public const string Main = "_$!<Main>!$_";
        public const string HomeFax = "_$!<HomeFAX>!$_";
        public const string WorkFax = "_$!<WorkFAX>!$_";
        public const string Pager = "_$!<Pager>!$_";
        public const string HomePage = "_$!<HomePage>!$_";
        public const string Other = "_$!<Other>!$_";
        public const string Anniversary = "_$!<Anniversary>!$_";
    }
}
