// Stand-in for WPF's keyboard (System.Windows.Input), which Mono lacks. Holds only what the program
// calls; a key's value is its X keysym, and Keyboard reads the keys held on the X display.
using System.ComponentModel;
using System.Globalization;
using System.Runtime.InteropServices;

namespace System.Windows.Input
{
    public enum Key
    {
        LeftShift = 0xffe1,
        LeftCtrl = 0xffe3,
        Escape = 0xff1b
    }

    public class KeyConverter : TypeConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            switch (value as string)
            {
                case "Shift": return Key.LeftShift;
                case "Ctrl": return Key.LeftCtrl;
                case "Escape": return Key.Escape;
                default: return base.ConvertFrom(context, culture, value);
            }
        }
    }

    public static class Keyboard
    {
        static readonly IntPtr Display = XOpenDisplay(null);

        public static bool IsKeyDown(Key key)
        {
            byte[] keys = new byte[32];
            XQueryKeymap(Display, keys);
            int code = XKeysymToKeycode(Display, (IntPtr)(int)key);
            return (keys[code / 8] & (1 << (code % 8))) != 0;
        }

        public static bool IsKeyUp(Key key)
        {
            return !IsKeyDown(key);
        }

        [DllImport("libX11")]
        static extern IntPtr XOpenDisplay(string display);

        [DllImport("libX11")]
        static extern int XQueryKeymap(IntPtr display, byte[] keys);

        [DllImport("libX11")]
        static extern byte XKeysymToKeycode(IntPtr display, IntPtr keysym);
    }
}
