using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;


/// <summary>
/// Description : for registering a global hotkey
/// </summary>
/// 

namespace Utilities
{
  /// <summary>
  /// Registers system-wide hotkeys against a hidden message window and raises KeyPressed whenever
  /// Windows posts WM_HOTKEY for one of them.
  /// </summary>
  public sealed class KeyboardHook : IDisposable
  {
    // Registers a hot key with Windows
    [DllImport("user32.dll")]
    private static extern bool RegisterHotKey(IntPtr hWnd, int id, UInt32 fsModifiers, UInt32 vk);
    // Unregisters the hot key with Windows
    [DllImport("user32.dll")]
    private static extern bool UnregisterHotKey(IntPtr hWnd, int id);
    // Represents the window that is used internally to get the messages.
    private Window _window = new Window();
    private int _currentId;
    private Dictionary<string, int> HotkeyList = new Dictionary<string, int>();

    // Constructor
    public KeyboardHook()
    {
      // Re-raise with this hook as the sender, so subscribers see the KeyboardHook rather than the
      // inner window.
      _window.KeyPressed += delegate (object sender, KeyPressedEventArgs args)
      {
        if (KeyPressed != null)
          KeyPressed(this, args);
      };
    }

    // Registers a hot key in the system
    public bool RegisterHotKey(ModifierKeys modifier, Keys key)
    {
      // Ids only grow and are never reused, so Dispose can release every id from _currentId down
      // to 1. An id is used up even when registration fails.
      _currentId += 1;
      bool bCheck = RegisterHotKey(_window.Handle, _currentId, (uint)modifier, (uint)key);
      if(bCheck)
      {
        string sVal = "";
        bool bCheck2 = ModKeysToStr(modifier, key, ref sVal);
        if(bCheck2)
        {
          // Dictionary.Add throws if the same hotkey string is already mapped.
          HotkeyList.Add(sVal, _currentId);  // Encode and Keep as a Hotkey string => ID
        }
      } 
      return bCheck;
    }

    // Registers a hot key String Version in the system
    public bool RegisterHotKey(string sVal)
    {
      _currentId += 1;
      ModifierKeys mods = ModifierKeys.None;
      Keys key = Keys.None;      
      bool bCheck = ModKeysFromStr(sVal, ref mods, ref key);
      if (!bCheck)
        return false;

      bCheck = RegisterHotKey(_window.Handle, _currentId, (uint)mods, (uint)key);
      if (bCheck)
        HotkeyList.Add(sVal, _currentId);  // Encode and Keep as a Hotkey string => ID

      return bCheck;
    }

    // Unregister the hotkey
    public bool UnRegisterHotKey(string sVal)
    {
      // The indexer throws KeyNotFoundException for a string that was never registered through
      // this instance.
      int iIndex = HotkeyList[sVal];
      bool bCheck = UnregisterHotKey(_window.Handle, iIndex);      
      HotkeyList.Remove(sVal);
      return bCheck;
    }

    public static bool ModKeysFromStr(string sVal, ref ModifierKeys mods, ref Keys key)
    {
      if (sVal == null || sVal == "")
        return false;

      // For example, "Ctrl+Alt+F5" gives Control|Alt and F5. Empty pieces are skipped, the last
      // non-modifier piece wins, and an unknown name makes Enum.Parse throw rather than return
      // false.
      string[] arr = sVal.Split('+');
      foreach(string sHotkey in arr)
      {
        if (sHotkey == "Ctrl" )
        {
          mods |= ModifierKeys.Control;
          continue;
        }
        if (sHotkey == "Alt")
        {
          mods |= ModifierKeys.Alt;
          continue;
        }
        if (sHotkey == "Shift")
        {
          mods |= ModifierKeys.Shift;
          continue;
        }
        if (sHotkey == "")
          continue;
        key = (Keys)Enum.Parse(typeof(Keys), sHotkey);        
      }

      return true;

    }
    // Convert Enum ModKey + key to a string
    public static bool ModKeysToStr(Keys mods, Keys key, ref string sVal)
    {
      string sCtrl = mods.HasFlag(Keys.Control) ? "Ctrl" : "";
      string sAlt = mods.HasFlag(Keys.Alt) ? "Alt" : "";
      string sShift = mods.HasFlag(Keys.Shift) ? "Shift" : "";
      // Strip the modifier keys' own names (Alt is Keys.Menu), so pressing Ctrl alone yields
      // "Ctrl" and not "Ctrl+ControlKey".
      string sKey = key.ToString().Replace("ControlKey", "").Replace("ShiftKey", "").Replace("Menu","") ;

      // Control and Shift with A gives "Ctrl+Shift+A". Without Control the text starts with '+',
      // as in "+Alt+F1", which ModKeysFromStr still accepts.
      sVal = sCtrl + (sAlt.Length > 0 ? "+" + sAlt : "") + (sShift.Length > 0 ? "+" + sShift : "") + (sKey.Length > 0 ? "+" + sKey : "");

      return sVal.Length > 0;
    }

    // Convert Enum ModKey + key to a string
    public static bool ModKeysToStr(ModifierKeys mods, Keys key, ref string sVal)
    {
      string sCtrl = mods.HasFlag(ModifierKeys.Control) ? "Ctrl" : "";
      string sAlt = mods.HasFlag(ModifierKeys.Alt) ? "Alt" : "";
      string sShift = mods.HasFlag(ModifierKeys.Shift) ? "Shift" : "";
      string sKey = key.ToString().Replace("ControlKey", "").Replace("ShiftKey", "").Replace("Menu", "");

      sVal = sCtrl + (sAlt.Length > 0 ? "+" + sAlt : "") + (sShift.Length > 0 ? "+" + sShift : "") + (sKey.Length > 0 ? "+" + sKey : "");

      return sVal.Length > 0;
    }

    public event EventHandler<KeyPressedEventArgs> KeyPressed;

    #region IDisposable Members
    public void Dispose()
    {
      // Unregistering an id that is already released or was never registered returns false, and
      // that result is ignored.
      for (int i = this._currentId; i > 0; i--)
      {
        UnregisterHotKey(_window.Handle, i);
      }

      _window.Dispose();
    }
    #endregion

    private class Window : NativeWindow, IDisposable
    {
      private static int WM_HOTKEY = 0x0312;

      public Window()
      {
        // Default CreateParams give an invisible window that exists only to receive WM_HOTKEY;
        // Mono's X11 driver needs its caption set, if only to an empty one.
        this.CreateHandle(new CreateParams() { Caption = "" });
      }

      protected override void WndProc(ref Message m)
      {
        base.WndProc(ref m);
        if (m.Msg == WM_HOTKEY)
        {
          // WM_HOTKEY carries the virtual key in the high word of lParam and the modifiers in the
          // low word.
          Keys key = (Keys)(((int)m.LParam >> 16) & 0xFFFF);
          ModifierKeys modifier = (ModifierKeys)((int)m.LParam & 0xFFFF);
          if(KeyPressed != null)
            KeyPressed(this, new KeyPressedEventArgs(modifier, key));
        }
      }

      public event EventHandler<KeyPressedEventArgs> KeyPressed;

      #region IDisposable Members
      public void Dispose()
      {
        this.DestroyHandle();
      }
      #endregion
    }
  }
}
