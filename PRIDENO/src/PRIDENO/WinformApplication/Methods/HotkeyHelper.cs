/*
 * Raises OnHotkey when a registered key combination is pressed in the window it was made for.
 * It watches that window's key messages through an application message filter, so it needs no
 * user32 RegisterHotKey. KeyFlags keep the Windows MOD_* values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PRIDENO.WinformApplication.Methods
{
    /// <summary>
    /// Matches key-down messages for one top-level window against registered key-and-modifier
    /// pairs, then raises OnHotkey with the id of the first match. The constructor adds the
    /// instance as an application-wide message filter, so PreFilterMessage sees the key messages of
    /// every window in the message loop. It then drops those whose owning form is not the given
    /// handle. RegisterHotkey only fills two dictionaries that share the same id.
    /// </summary>
    public class HotkeyHelper : IMessageFilter
    {
        public enum KeyFlags
        {
            MOD_ALT = 1,
            MOD_CONTROL = 2,
            MOD_SHIFT = 4,
            MOD_WIN = 8
        }

        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;

        private IntPtr hWnd;
        private Dictionary<int, Keys> keyIDs = new Dictionary<int, Keys>();
        private Dictionary<int, KeyFlags> keyFlags = new Dictionary<int, KeyFlags>();
        /// <summary>
        /// Ids start at 10 and grow by one with each registration, so every call returns a new id.
        /// </summary>
        private int keyid = 10;

        public event HotkeyEventHandler OnHotkey;

        public HotkeyHelper(IntPtr windowHandle)
        {
            hWnd = windowHandle;
            Application.AddMessageFilter(this);
        }

        /// 注册热键，返回热键ID
        public int RegisterHotkey(Keys key, KeyFlags flags)
        {
            int id = keyid++;
            keyIDs[id] = key;
            keyFlags[id] = flags;
            return id;
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN)
            {
                return false;
            }
            Control ctrl = Control.FromChildHandle(m.HWnd);
            if (ctrl == null || ctrl.TopLevelControl == null || ctrl.TopLevelControl.Handle != hWnd)
            {
                return false;
            }
            // WParam holds the virtual-key code. Masking with KeyCode keeps only the key, so
            // Ctrl+S and S both give Keys.S.
            Keys key = (Keys)(int)m.WParam & Keys.KeyCode;
            KeyFlags flags = 0;
            if ((Control.ModifierKeys & Keys.Alt) != 0) flags |= KeyFlags.MOD_ALT;
            if ((Control.ModifierKeys & Keys.Control) != 0) flags |= KeyFlags.MOD_CONTROL;
            if ((Control.ModifierKeys & Keys.Shift) != 0) flags |= KeyFlags.MOD_SHIFT;
            foreach (KeyValuePair<int, Keys> item in keyIDs)
            {
                // Modifiers must match exactly, so a Ctrl+S registration does not fire for
                // Ctrl+Shift+S.
                if (item.Value == key && keyFlags[item.Key] == flags)
                {
                    if (OnHotkey != null)
                    {
                        OnHotkey(item.Key);
                    }
                    // Returning true removes the message, so the focused control never gets a
                    // matched key, even when no handler is attached.
                    return true;
                }
            }
            return false;
        }
    }
}
