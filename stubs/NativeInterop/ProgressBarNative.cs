// Stand-in for a native Windows call (user32 SendMessage) that Mono cannot make: it sets a
// progress bar's colour state on Windows; here the bar is left as it is.
using System;

namespace NativeInterop
{
    public static class ProgressBarNative
    {
        public static IntPtr SendMessage(IntPtr handle, int message, IntPtr wParam, IntPtr lParam)
        {
            return IntPtr.Zero;
        }
    }
}
