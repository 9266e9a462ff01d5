using System.Runtime.InteropServices;

namespace daldania.Helpers
{
    /// <summary>
    /// Soft input panel (on-screen keyboard) of the handheld.
    /// </summary>
    public static class SIP
    {
        [DllImport("coredll.dll")]
        private static extern bool SipShowIM(int dwFlag);

        /// <summary>
        /// 1 shows the keyboard, 0 hides it.
        /// </summary>
        public static void ShowHideSIP(int flag)
        {
            SipShowIM(flag);
        }
    }
}
