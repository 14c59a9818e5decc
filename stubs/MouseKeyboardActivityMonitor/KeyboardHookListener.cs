// Stand-in for the MouseKeyboardActivityMonitor library, a Windows global keyboard/mouse hook
// that no package registry serves and whose hooks do not exist outside Windows. It holds only
// what Form1 uses. While started it reads the key messages (WM_KEYDOWN/UP, WM_SYSKEYDOWN/UP)
// that reach this program's own windows through an Application message filter, so keys pressed
// in other programs are not seen. Shift, Control and Alt are reported as the left-hand codes
// (0xA0, 0xA2, 0xA4), as a low-level hook reports them, and each key comes alone, without the
// modifier flags; a handler that sets e.Handled swallows the key.
using System.Windows.Forms;
using MouseKeyboardActivityMonitor.WinApi;

namespace MouseKeyboardActivityMonitor
{
    public class KeyboardHookListener : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_KEYUP = 0x101;
        private const int WM_SYSKEYDOWN = 0x104;
        private const int WM_SYSKEYUP = 0x105;

        private bool enabled;

        public KeyboardHookListener(Hooker hooker)
        {
        }

        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (value == enabled)
                {
                    return;
                }
                enabled = value;
                if (value)
                {
                    Application.AddMessageFilter(this);
                }
                else
                {
                    Application.RemoveMessageFilter(this);
                }
            }
        }

        public void Start()
        {
            Enabled = true;
        }

        public void Stop()
        {
            Enabled = false;
        }

        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            KeyEventHandler handler;
            if (m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN)
            {
                handler = KeyDown;
            }
            else if (m.Msg == WM_KEYUP || m.Msg == WM_SYSKEYUP)
            {
                handler = KeyUp;
            }
            else
            {
                return false;
            }

            Keys keyCode = (Keys)((int)(long)m.WParam) & Keys.KeyCode;
            if (keyCode == Keys.ShiftKey)
            {
                keyCode = Keys.LShiftKey;
            }
            else if (keyCode == Keys.ControlKey)
            {
                keyCode = Keys.LControlKey;
            }
            else if (keyCode == Keys.Menu)
            {
                keyCode = Keys.LMenu;
            }

            KeyEventArgs e = new KeyEventArgs(keyCode);
            if (handler != null)
            {
                handler(this, e);
            }
            return e.Handled;
        }
    }

    public class MouseEventExtArgs : MouseEventArgs
    {
        public MouseEventExtArgs(MouseButtons button, int clicks, int x, int y, int delta)
            : base(button, clicks, x, y, delta)
        {
        }
    }
}

namespace MouseKeyboardActivityMonitor.WinApi
{
    public abstract class Hooker
    {
    }

    public class GlobalHooker : Hooker
    {
    }
}
