using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Voice_Recorder
{
    /// <summary>
    /// Modifier keys of a system-wide hotkey, with the values of the Win32 MOD_ constants.
    /// </summary>
    [Flags]
    public enum KeyModifiers
    {
        None = 0,
        Alt = 1,
        Control = 2,
        Shift = 4,
        Windows = 8
    }

    /// <summary>
    /// Registers a system-wide hotkey for a window and raises HotKeyPressed when the WM_HOTKEY
    /// message carrying its id arrives.
    /// </summary>
    public class HotKeyRegister : IMessageFilter
    {
        private const int WM_HOTKEY = 0x0312;
        private readonly int id;

        public event EventHandler HotKeyPressed;

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk);

        public HotKeyRegister(IntPtr handle, int id, KeyModifiers modifiers, Keys key)
        {
            if (!RegisterHotKey(handle, id, modifiers, key))
            {
                throw new ApplicationException("The hotkey " + modifiers + "+" + key + " could not be registered.");
            }
            this.id = id;
            Application.AddMessageFilter(this);
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_HOTKEY && m.WParam.ToInt32() == id)
            {
                HotKeyPressed?.Invoke(this, EventArgs.Empty);
                return true;
            }
            return false;
        }
    }
}
