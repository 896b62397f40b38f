using System;
using System.Windows.Forms;
using System.Runtime.Serialization.Json;
using System.Threading;
using NAudio.Wave;
using NAudio.Lame;
using System.Speech.Synthesis;

namespace Talsatro
{
    /// <summary>
    /// Section [Clipboard]
    /// </summary>
    public enum SectClipboard
    {
        Monitor,
        Enable_Monitoring,
        Disable_Monitoring,
        Split_Paragraphs,
        Split_Newline_Uppercase,
    }

    /// <summary>
    /// Section [General]
    /// </summary>
    public enum SectGeneral
    {
        /// <summary>
        /// Members without an explicit value count on from the previous one, so inserting or
        /// reordering entries renumbers every later member.
        /// </summary>
        Split_Panel_Orient = 0,
        Always_On_Top,
        Restore_Window,
        Minimize_Window,
        Usage_Log_File,
        Usage_Log_Days,
        Error_Log_File,
        Error_Log_Days,
    }

    /// <summary>
    /// Section [License]
    /// </summary>
    public enum SectLicense
    {
        License_Key = 0,
        Activation_ID,
        Expire_Date,
    }

    /// <summary>
    /// Section [Names]
    /// </summary>
    public enum SectNames
    {
        /// <summary>
        /// Member names match the bracketed section headings above, such as Text_to_Speech.
        /// </summary>
        General = 0,
        Clipboard,
        Playlist,
        Text_Area,
        Text_to_Speech,
        License,
    }

    /// <summary>
    /// Section [Playlist]
    /// </summary>
    public enum SectPlaylist
    {
        Continuous_Play = 0,
        Play,
        Stop,
    }

    /// <summary>
    /// Section [Text_Area]
    /// </summary>
    public enum SectTextArea
    {
        Highlight_Text = 0,
        Font_Name,
        Font_Size,
    }

    /// <summary>
    /// Section [Text_to_Speech]
    /// </summary>
    public enum SectTextToSpeech
    {
        Voice_Name = 0,
        Voice_Volume,
        Voice_Rate,
    }
}


namespace Utilities
{
/// <summary>
    /// Flags representing modifier keys (such as Ctrl, Alt and Windows keys) that can be used in combination with
    /// another key to define a hotkey
    /// </summary>
    [Flags]
    public enum ModifierKeys : uint
    {
        /// <summary>
        /// Each flag is a distinct power of two so modifiers combine with bitwise OR; Control |
        /// Shift is 6, and None (0) means no modifier.
        /// </summary>
        None = 0,
        Alt = 1,
        Control = 2,
        Shift = 4,
        Win = 8,
    }
}
