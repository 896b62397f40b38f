/*
 * Read-only event data carrying a hotkey's modifiers and key; the internal constructor limits
 * creation to this assembly.
 */
using System;
using System.Windows.Forms;


namespace Utilities
{
  public class KeyPressedEventArgs : EventArgs
  {
    private ModifierKeys _modifier;
    private Keys _key;

    internal KeyPressedEventArgs(ModifierKeys modifier, Keys key)
    {
      _modifier = modifier;
      _key = key;
    }

    public ModifierKeys Modifier
    {
      get { return _modifier; }
    }

    public Keys Key
    {
      get { return _key; }
    }
  }
}
