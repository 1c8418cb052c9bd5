// Stand-in for the protector's runtime start-up hook, which the parts call from their static
// constructors. It does nothing: nothing is decoded here.
namespace ndUtility
{
    public static class ndInitlize
    {
        public static void Startup()
        {
        }
    }
}
