// Stand-in for the obfuscator runtime's start-up notice. The real one shows the obfuscator's
// notice once per process; this stand-in shows nothing.
namespace Bootstrap
{
    public static class StartupNotice
    {
        public static void ShowNoticeOnce()
        {
        }
    }
}
