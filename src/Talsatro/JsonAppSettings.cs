/*
 * Builds and serves the application's settings as one data-contract object. The constructor
 * records the product version, executable path and a log-rotation time, creates default window
 * geometry records, and fills Options with six sections (General, Clipboard, Playlist, Text Area,
 * Text to Speech, License) of name, type, value, range and description entries. Typed properties
 * find a section by name with Options_GetSection, then an entry by name. They turn the entry's
 * string Value into a bool, int, float, enum or string on read, and back into text on write,
 * stamping Changed. Some accessors re-add a missing entry or section with its default first;
 * others use the entry as found.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Talsatro
{
    /// <summary>
    /// Only members marked DataMember are part of the contract, and they are written in their Order
    /// values, 1 to 9. Options is a public field rather than a property, but its DataMember
    /// attribute still includes it.
    /// </summary>
    [DataContract]
    public class JsonAppSettings
    {
        /// <summary>
        /// Holds Application.ProductVersion as a string; it is set in the constructor and not
        /// compared or parsed anywhere here.
        /// </summary>
        [DataMember(Order = 1)]
        public string Version               { get; set; }
        /// <summary>
        /// Time text from DateTime.Now.ToString(), so it is local time in the current culture's
        /// format; nothing here parses it back.
        /// </summary>
        [DataMember(Order = 2)]
        public string Error_Log_Rotated_Last { get; set; }
        [DataMember(Order = 3)]
        public string Usage_Log_Rotated_Last { get; set; }
        /// <summary>
        /// Full executable path from Application.ExecutablePath, recorded when the object is
        /// constructed.
        /// </summary>
        [DataMember(Order = 4)]
        public string Application_FullPath  { get; set; }
        /// <summary>
        /// Default geometry for the main window in one layout; the constructor gives it a fresh
        /// JsonMainWindow with that class's defaults.
        /// </summary>
        [DataMember(Order = 5)]
        public JsonMainWindow Main_Window_Horizontal { get; set; }
        /// <summary>
        /// Second main window geometry record, separate from Main_Window_Horizontal and filled with
        /// the same JsonMainWindow defaults.
        /// </summary>
        [DataMember(Order = 6)]
        public JsonMainWindow Main_Window_Vertical { get; set; }
        /// <summary>
        /// Settings window geometry, created with JsonSettingsWindow's own defaults.
        /// </summary>
        [DataMember(Order = 7)]
        public JsonSettingsWindow Settings_Window { get; set; }
        [DataMember(Order = 8)]
        public JsonRecentPlaylists Recently_Used { get; set; }
        /// <summary>
        /// All option sections, in the order Populate_Settings appends them. Lookups by section
        /// name take the first match, so a later section with the same name is never reached. The
        /// field initializer runs before the constructor body, so the list exists when
        /// Populate_Settings adds to it.
        /// </summary>
        [DataMember(Order = 9)]
        public List<JsonOptionsSection> Options = new List<JsonOptionsSection>(); 

        /// <summary>
        /// Builds a settings object with every default section and entry; both logs count as
        /// rotated now.
        /// </summary>
        public JsonAppSettings()
        {
            // The version string is taken from the running assembly at construction time.
            this.Version = Application.ProductVersion;
            this.Application_FullPath     = Application.ExecutablePath;
            // One timestamp string is taken, and the next line copies it, so both logs start with
            // the same rotation time.
            this.Error_Log_Rotated_Last = System.DateTime.Now.ToString();
            this.Usage_Log_Rotated_Last = this.Error_Log_Rotated_Last;
            // Every sub-object is created here, so none of these members is null after
            // construction.
            this.Main_Window_Horizontal = new JsonMainWindow();
            this.Main_Window_Vertical = new JsonMainWindow();
            this.Settings_Window = new JsonSettingsWindow();
            this.Recently_Used = new JsonRecentPlaylists();
            // Runs last, after the simple members are set, and fills Options with the default
            // sections.
            Populate_Settings();
        }

        /// <summary>
        /// The call order fixes section positions in Options. On a new object General is index 0,
        /// Clipboard 1, Playlist 2, Text Area 3, Text to Speech 4 and License 5, even though the
        /// methods below are declared in a different order.
        /// </summary>
        private void Populate_Settings()
        {
            Populate_Settings_General();
            Populate_Settings_Clipboard();
            Populate_Settings_Playlist();
            Populate_Settings_TextArea();
            Populate_Settings_TextToSpeech();
            Populate_Settings_License();
        }

        /// <summary>
        /// Builds the General section. Each helper appends one entry to ss.Properties, so the
        /// entries keep the listed order, and the finished section is added to Options only at the
        /// end.
        /// </summary>
        private void Populate_Settings_General()
        {
            JsonOptionsSection ss = new JsonOptionsSection();
            ss.Section = Sects.Name(SectNames.General);
            ss.Image = Sects.Image(SectNames.General);
            Settings_General_Add_SplitPanelOrient(ss);
            Settings_General_Add_AlwaysOnTop(ss);
            Settings_General_Add_RestoreWindow(ss);
            Settings_General_Add_MinimizeWindow(ss);
            Settings_General_Add_UsageLogFilepath(ss);
            Settings_General_Add_UsageLogDays(ss);
            Settings_General_Add_ErrorLogFilepath(ss);
            Settings_General_Add_ErrorLogDays(ss);
            Settings_General_Add_UsageLogActive(ss);
            Settings_General_Add_ErrorLogActive(ss);
            this.Options.Add(ss);
        }

        /// <summary>
        /// The default text "Vertical" matches the name of the Orientation.Vertical member. It is
        /// the same form that General_MainWindow_SplitPanelOrient writes with Enum.GetName, so both
        /// the default and saved values are read by the same conversion.
        /// </summary>
        private void Settings_General_Add_SplitPanelOrient(JsonOptionsSection ss)
        {
            ss.Properties.Add(NewEntry(Sects.Name(SectGeneral.Split_Panel_Orient)
                            , "orient"
                            , "Vertical"
                            , null
                            , "Main Window split panel orientation"));
        }

        /// <summary>
        /// "True" is the text Boolean.TryParse accepts, and bool.ToString() writes the same form
        /// back.
        /// </summary>
        private void Settings_General_Add_AlwaysOnTop(JsonOptionsSection ss)
        {
            ss.Properties.Add(NewEntry(Sects.Name(SectGeneral.Always_On_Top)
                            , "bool"
                            , "True"
                            , null
                            , "Main Window appears over all others"));
        }

        /// <summary>
        /// Hot-key defaults are stored as plain text with type "hot-key"; nothing in this class
        /// parses them.
        /// </summary>
        private void Settings_General_Add_RestoreWindow(JsonOptionsSection ss)
        {
            ss.Properties.Add(NewEntry(Sects.Name(SectGeneral.Restore_Window)
                            , "hot-key"
                            , "Ctrl+Alt+S"
                            , null
                            , "Restore Main Window"));
        }

        private void Settings_General_Add_MinimizeWindow(JsonOptionsSection ss)
        {
            ss.Properties.Add(NewEntry(Sects.Name(SectGeneral.Minimize_Window)
                            , "hot-key"
                            , "Ctrl+Alt+H"
                            , null
                            , "Minimize Main Window"));
        }

        /// <summary>
        /// Joins the directory from JsonUtil.AppSettings_GetDirPath with a backslash and the file
        /// name. For a directory text of C:\Data the value is C:\Data\Usage.log.
        /// General_UsageLogFilepath also calls this to re-add the entry when it is missing.
        /// </summary>
        private void Settings_General_Add_UsageLogFilepath(JsonOptionsSection ss)
        {
            string filename = "Usage.log";
            string dirpath = JsonUtil.AppSettings_GetDirPath() + @"\" + filename;
            ss.Properties.Add(NewEntry(Sects.Name(SectGeneral.Usage_Log_File)
                            , "save-file"
                            , dirpath
                            , null
                            , "Save Usage logging to this file: {$LOGTO}"));
        }

        /// <summary>
        /// Same join as the usage log path, but with Error.log. General_ErrorLogFilepath calls it
        /// to rebuild a missing entry.
        /// </summary>
        private void Settings_General_Add_ErrorLogFilepath(JsonOptionsSection ss)
        {
            string filename = "Error.log";
            string dirpath = JsonUtil.AppSettings_GetDirPath() + @"\" + filename;
            ss.Properties.Add(NewEntry(Sects.Name(SectGeneral.Error_Log_File)
                            , "save-file"
                            , dirpath
                            , null
                            , "Save Error logging to this file: {$LOGTO}"));
        }

        /// <summary>
        /// Default 3 with range text "0,365". The range is stored only as text, and
        /// General_UsageLogDays writes any int it is given.
        /// </summary>
        private void Settings_General_Add_UsageLogDays(JsonOptionsSection ss)
        {
            ss.Properties.Add(NewEntry(Sects.Name(SectGeneral.Usage_Log_Days)
                            , "int"
                            , "3"
                            , "0,365"
                            , "Rotate Usage log after this many days."));
        }

        /// <summary>
        /// Default 8 with the same "0,365" range text. General_ErrorLogDays re-adds this entry when
        /// the lookup finds none.
        /// </summary>
        private void Settings_General_Add_ErrorLogDays(JsonOptionsSection ss)
        {
            ss.Properties.Add(NewEntry(Sects.Name(SectGeneral.Error_Log_Days)
                            , "int"
                            , "8"
                            , "0,365"
                            , "Rotate Error log after this many days."));
        }

        /// <summary>
        /// Defaults to "True". General_UsageLogActive calls this when stored settings lack the
        /// entry.
        /// </summary>
        private void Settings_General_Add_UsageLogActive(JsonOptionsSection ss)
        {
            ss.Properties.Add(NewEntry(Sects.Name(SectGeneral.Usage_Log_Active)
                            , "bool"
                            , "True"
                            , null
                            , "Write the Usage log."));
        }

        /// <summary>
        /// Defaults to "True". General_ErrorLogActive re-adds it the same way when missing.
        /// </summary>
        private void Settings_General_Add_ErrorLogActive(JsonOptionsSection ss)
        {
            ss.Properties.Add(NewEntry(Sects.Name(SectGeneral.Error_Log_Active)
                            , "bool"
                            , "True"
                            , null
                            , "Write the Error log."));
        }

        /// <summary>
        /// Builds the Clipboard section with five entries: the monitor flag, two hot-keys and two
        /// split flags, appended in that order.
        /// </summary>
        private void Populate_Settings_Clipboard()
        {
            JsonOptionsSection ss = new JsonOptionsSection();
            ss.Section = Sects.Name(SectNames.Clipboard);
            ss.Image = Sects.Image(SectNames.Clipboard);
            Settings_Clipboard_Add_Monitor(ss);
            Settings_Clipboard_Add_EnableMonitoring(ss);
            Settings_Clipboard_Add_DisableMonitoring(ss);
            Settings_Clipboard_Add_SplitParagraphs(ss);
            Settings_Clipboard_Add_SplitNewlineUppercase(ss);
            this.Options.Add(ss);
        }

        /// <summary>
        /// Monitor flag defaulting to "True", with no description; Clipboard_Monitor reads and
        /// writes it.
        /// </summary>
        private void Settings_Clipboard_Add_Monitor(JsonOptionsSection ss)
        {
            ss.Properties.Add(NewEntry(Sects.Name(SectClipboard.Monitor)
                            , "bool"
                            , "True"
                            , null
                            , null));
         }

        /// <summary>
        /// Hot-key text with no description; no property in this class exposes it.
        /// </summary>
        private void Settings_Clipboard_Add_EnableMonitoring(JsonOptionsSection ss)
        {
            ss.Properties.Add(NewEntry(Sects.Name(SectClipboard.Enable_Monitoring)
                            , "hot-key"
                            , "Ctrl+Alt+F3"
                            , null
                            , null));
        }

        /// <summary>
        /// Second clipboard hot-key, also stored only as text with no accessor here.
        /// </summary>
        private void Settings_Clipboard_Add_DisableMonitoring(JsonOptionsSection ss)
        {
            ss.Properties.Add(NewEntry(Sects.Name(SectClipboard.Disable_Monitoring)
                            , "hot-key"
                            , "Ctrl+Alt+F4"
                            , null
                            , null));
        }

        /// <summary>
        /// Defaults to "True"; Clipboard_SplitParagraphs reads it.
        /// </summary>
        private void Settings_Clipboard_Add_SplitParagraphs(JsonOptionsSection ss)
        {
            ss.Properties.Add(NewEntry(Sects.Name(SectClipboard.Split_Paragraphs)
                            , "bool"
                            , "True"
                            , null
                            , "Add a new Playlist entry for, each paragraph, found in the Clipboard."));
        }

        /// <summary>
        /// The only clipboard flag that defaults to "False".
        /// </summary>
        private void Settings_Clipboard_Add_SplitNewlineUppercase(JsonOptionsSection ss)
        {
            ss.Properties.Add(NewEntry(Sects.Name(SectClipboard.Split_Newline_Uppercase)
                            , "bool"
                            , "False"
                            , null
                            , "Add a new Playlist entry for, each new line that starts with Uppercase characters, found in the Clipboard."));
        }

        /// <summary>
        /// Builds the Playlist section with three entries. The Playlist_IsContinuousPlay setter
        /// also calls this when the section is missing; in that case the new section is appended
        /// after any sections already in Options.
        /// </summary>
        private void Populate_Settings_Playlist()
        {
            JsonOptionsSection ss = new JsonOptionsSection();
            ss.Section = Sects.Name(SectNames.Playlist);
            ss.Image = Sects.Image(SectNames.Playlist);
            Settings_Playlist_Add_ContinuousPlay(ss);
            Settings_Playlist_Add_Play(ss);
            Settings_Playlist_Add_Stop(ss);
            this.Options.Add(ss);
        }

        /// <summary>
        /// Defaults to "True", the same value the Playlist_IsContinuousPlay getter returns when the
        /// section or entry is missing.
        /// </summary>
        private void Settings_Playlist_Add_ContinuousPlay(JsonOptionsSection ss)
        {
            ss.Properties.Add(NewEntry(Sects.Name(SectPlaylist.Continuous_Play)
                            , "bool"
                            , "True"
                            , null
                            , null));
        }

        /// <summary>
        /// Play hot-key stored as text; no accessor here reads it.
        /// </summary>
        private void Settings_Playlist_Add_Play(JsonOptionsSection ss)
        {
            ss.Properties.Add(NewEntry(Sects.Name(SectPlaylist.Play)
                            , "hot-key"
                            , "Ctrl+Alt+P"
                            , null
                            , null));
        }

        /// <summary>
        /// Stop hot-key, also stored only as text.
        /// </summary>
        private void Settings_Playlist_Add_Stop(JsonOptionsSection ss)
        {
            ss.Properties.Add(NewEntry(Sects.Name(SectPlaylist.Stop)
                            , "hot-key"
                            , "Ctrl+Alt+O"
                            , null
                            , null));
        }

        /// <summary>
        /// Builds the Text to Speech section: voice name, volume and rate, in that order.
        /// </summary>
        private void Populate_Settings_TextToSpeech()
        {
            JsonOptionsSection ss = new JsonOptionsSection();
            ss.Section = Sects.Name(SectNames.Text_to_Speech);
            ss.Image = Sects.Image(SectNames.Text_to_Speech);
            Settings_TextToSpeech_Add_VoiceName(ss);
            Settings_TextToSpeech_Add_VoiceVolume(ss);
            Settings_TextToSpeech_Add_VoiceRate(ss);
            this.Options.Add(ss);
        }

        /// <summary>
        /// The default voice name is plain text of type "voice-name"; TextToSpeech_VoiceName
        /// returns it unchanged.
        /// </summary>
        private void Settings_TextToSpeech_Add_VoiceName(JsonOptionsSection ss)
        {
            ss.Properties.Add(NewEntry(Sects.Name(SectTextToSpeech.Voice_Name)
                            , "voice-name"
                            , "Microsoft Zira Desktop"
                            , null
                            , null));
        }

        /// <summary>
        /// Volume defaults to "100" with range text "0,100"; TextToSpeech_VoiceVolume parses it
        /// with Int32.TryParse.
        /// </summary>
        private void Settings_TextToSpeech_Add_VoiceVolume(JsonOptionsSection ss)
        {
            ss.Properties.Add(NewEntry(Sects.Name(SectTextToSpeech.Voice_Volume)
                            , "int"
                            , "100"
                            , "0,100"
                            , null));
        }

        /// <summary>
        /// Rate defaults to "0" with range text "-5,5", so negative values are expected;
        /// Int32.TryParse accepts the leading minus sign.
        /// </summary>
        private void Settings_TextToSpeech_Add_VoiceRate(JsonOptionsSection ss)
        {
            ss.Properties.Add(NewEntry(Sects.Name(SectTextToSpeech.Voice_Rate)
                            , "int"
                            , "0"
                            , "-5,5"
                            , null));
        }

        /// <summary>
        /// Builds the Text Area section: font name, font size and highlight flag.
        /// </summary>
        private void Populate_Settings_TextArea()
        {
            JsonOptionsSection ss = new JsonOptionsSection();
            ss.Section = Sects.Name(SectNames.Text_Area);
            ss.Image = Sects.Image(SectNames.Text_Area);
            Settings_TextArea_Add_FontName(ss);
            Settings_TextArea_Add_FontSize(ss);
            Settings_TextArea_Add_HighlightText(ss);
            this.Options.Add(ss);
        }

        /// <summary>
        /// Font name defaults to "Arial" and is returned by TextArea_FontName as stored.
        /// </summary>
        private void Settings_TextArea_Add_FontName(JsonOptionsSection ss)
        {
            ss.Properties.Add(NewEntry(Sects.Name(SectTextArea.Font_Name)
                            , "font-name"
                            , "Arial"
                            , null
                            , null));
        }

        /// <summary>
        /// The type is "float" with default "11" and range text "8,128". TextArea_FontSize parses
        /// this with float.TryParse in the current culture.
        /// </summary>
        private void Settings_TextArea_Add_FontSize(JsonOptionsSection ss)
        {
            ss.Properties.Add(NewEntry(Sects.Name(SectTextArea.Font_Size)
                            , "float"
                            , "11"
                            , "8,128"
                            , null));
         }

        /// <summary>
        /// Highlight flag defaulting to "True".
        /// </summary>
        private void Settings_TextArea_Add_HighlightText(JsonOptionsSection ss)
        {
            ss.Properties.Add(NewEntry(Sects.Name(SectTextArea.Highlight_Text)
                            , "bool"
                            , "True"
                            , null
                            , null));
        }

        /// <summary>
        /// Builds the License section with three "read-only" entries whose values all start as
        /// null.
        /// </summary>
        private void Populate_Settings_License()
        {
            JsonOptionsSection ss = new JsonOptionsSection();
            ss.Section = Sects.Name(SectNames.License);
            ss.Image = Sects.Image(SectNames.License);
            Settings_License_Add_LicenseKey(ss);
            Settings_License_Add_ActivationID(ss);
            Settings_License_Add_ExpireDate(ss);
            this.Options.Add(ss);
        }

        /// <summary>
        /// Value, range and description are null, so License_LicenseKey returns null until its
        /// setter stores something.
        /// </summary>
        private void Settings_License_Add_LicenseKey(JsonOptionsSection ss)
        {
            ss.Properties.Add(NewEntry(Sects.Name(SectLicense.License_Key)
                            , "read-only"
                            , null
                            , null
                            , null));
        }

        /// <summary>
        /// Starts with a null value, like the other license entries.
        /// </summary>
        private void Settings_License_Add_ActivationID(JsonOptionsSection ss)
        {
            ss.Properties.Add(NewEntry(Sects.Name(SectLicense.Activation_ID)
                            , "read-only"
                            , null
                            , null
                            , null));
        }

        /// <summary>
        /// Starts with a null value; License_ExpireDate stores and returns it as plain text.
        /// </summary>
        private void Settings_License_Add_ExpireDate(JsonOptionsSection ss)
        {
            ss.Properties.Add(NewEntry(Sects.Name(SectLicense.Expire_Date)
                            , "read-only"
                            , null
                            , null
                            , null));
        }

        /// <summary>
        /// Copies the five strings into a new entry and stamps Changed with the current local time
        /// text. For example, NewEntry(name, "int", "3", "0,365", text) gives an entry whose Value
        /// is "3" and whose Range is "0,365". Every default entry in this class is built through
        /// this method, and it is public, so other code can build entries the same way.
        /// </summary>
        public JsonOptionsEntry NewEntry(string sName, string sType, string sValue, string sRange, string sDesc)
        {
            JsonOptionsEntry option = new JsonOptionsEntry();
            option.Name = sName;
            option.Type = sType;
            option.Value = sValue;
            option.Range = sRange;
            option.Desc = sDesc;
            option.Changed = System.DateTime.Now.ToString();
            return option;
        }

        /// <summary>
        /// Scans Options in order and returns the first section whose Section string equals
        /// section_name under string ==, which is ordinal and case-sensitive. Returns null when
        /// nothing matches, including when Options is empty.
        /// </summary>
        public JsonOptionsSection Options_GetSection(string section_name)
        {
            JsonOptionsSection found = null;
            for (int ix = 0; ix < this.Options.Count; ix++)
            {
                JsonOptionsSection section = this.Options[ix];
                if (section.Section == section_name)
                {
                    found = section;
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// Same scan as Options_GetSection, but returns the position instead of the section. It
        /// gives -1 when no section matches; on a new object, the Text Area name gives 3.
        /// </summary>
        public int Settings_GetSectionIndex(string section_name)
        {
            int index = -1;
            for (int ix = 0; ix < this.Options.Count; ix++)
            {
                JsonOptionsSection section = this.Options[ix];
                if (section.Section == section_name)
                {
                    index = ix;
                    break;
                }
            }
            return index;
        }

        /* GENERAL */
        public Orientation General_MainWindow_SplitPanelOrient
        {
            // Converts the stored name to an Orientation with Sects.ToEnum.
            get
            {
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.General));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectGeneral.Split_Panel_Orient));
                Orientation orient = Sects.ToEnum<Orientation>(option.Value);
                return orient;

            }
            set
            {
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.General));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectGeneral.Split_Panel_Orient));
                // Enum.GetName writes the member name, such as "Horizontal" or "Vertical", which
                // is the same form as the default.
                option.Value = Enum.GetName(typeof(Orientation), value);
                // Changed is restamped on every write, even when the new value equals the old one.
                option.Changed = System.DateTime.Now.ToString();
            }
        }

        public bool General_MainWindow_AlwaysOnTop
        {
            get
            {
                // The entry lookup runs only after the section lookup.
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.General));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectGeneral.Always_On_Top));
                bool OnTop = false;
                // A missing entry reads as false, not as its "True" default. An entry whose text
                // Boolean.TryParse rejects also reads as false, because TryParse sets the out
                // value to false on failure.
                if (option != null)
                {
                    Boolean.TryParse(option.Value, out OnTop);
                }
                return OnTop;

            }
            set
            {
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.General));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectGeneral.Always_On_Top));
                // bool.ToString() gives "True" or "False", the same form the getter parses.
                option.Value = value.ToString();
                option.Changed = System.DateTime.Now.ToString();
            }
        }

        public string General_UsageLogFilepath
        {
            get
            {
                // Unlike the earlier accessors, this one repairs a missing entry. Reading can
                // therefore append a default entry to the General section, so a getter call may
                // change the settings.
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.General));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectGeneral.Usage_Log_File));
                if (option == null)
                {
                    // Re-adds the default entry and looks it up again, so option refers to the
                    // newly appended entry.
                    Settings_General_Add_UsageLogFilepath(oss);
                    option = oss.Options_GetEntry(Sects.Name(SectGeneral.Usage_Log_File));
                }
                string filepath = option.Value;
                return filepath;

            }
            set
            {
                // The setter repairs a missing entry the same way before it overwrites the value.
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.General));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectGeneral.Usage_Log_File));
                if (option == null)
                {
                    Settings_General_Add_UsageLogFilepath(oss);
                    option = oss.Options_GetEntry(Sects.Name(SectGeneral.Usage_Log_File));
                }
                // The new path is stored as given, with no check that it exists or is well formed.
                option.Value = value;
                option.Changed = System.DateTime.Now.ToString();
            }
        }

        public string General_ErrorLogFilepath
        {
            get
            {
                // Same repair-then-read pattern as the usage log path, but for the error log
                // entry.
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.General));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectGeneral.Error_Log_File));
                if (option == null)
                {
                    Settings_General_Add_ErrorLogFilepath(oss);
                    option = oss.Options_GetEntry(Sects.Name(SectGeneral.Error_Log_File));
                }
                string filepath = option.Value;
                return filepath;

            }
            set
            {
                // Re-adds a missing error log path entry before storing the new value.
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.General));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectGeneral.Error_Log_File));
                if (option == null)
                {
                    Settings_General_Add_ErrorLogFilepath(oss);
                    option = oss.Options_GetEntry(Sects.Name(SectGeneral.Error_Log_File));
                }
                option.Value = value;
                option.Changed = System.DateTime.Now.ToString();
            }
        }

        public int General_ErrorLogDays
        {
            get
            {
                // A missing entry is rebuilt with default 8, so a General section without this
                // entry reads as 8.
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.General));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectGeneral.Error_Log_Days));
                if (option == null)
                {
                    Settings_General_Add_ErrorLogDays(oss);
                    option = oss.Options_GetEntry(Sects.Name(SectGeneral.Error_Log_Days));
                }
                int days = 0;
                if (option != null)
                {
                    // Text that Int32.TryParse rejects, such as "abc" or a value beyond the int
                    // range, makes the result 0.
                    Int32.TryParse(option.Value, out days);
                }
                return days;

            }
            set
            {
                // Repairs the entry if needed, then writes the int as text. The "0,365" range text
                // is not applied.
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.General));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectGeneral.Error_Log_Days));
                if (option == null)
                {
                    Settings_General_Add_ErrorLogDays(oss);
                    option = oss.Options_GetEntry(Sects.Name(SectGeneral.Error_Log_Days));
                }
                option.Value = value.ToString();
                option.Changed = System.DateTime.Now.ToString();
            }
        }

        public int General_UsageLogDays
        {
            get
            {
                // A missing entry is rebuilt with default 3 before parsing.
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.General));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectGeneral.Usage_Log_Days));
                if (option == null)
                {
                    Settings_General_Add_UsageLogDays(oss);
                    option = oss.Options_GetEntry(Sects.Name(SectGeneral.Usage_Log_Days));
                }
                int days = 0;
                if (option != null)
                {
                    // Text that Int32.TryParse rejects makes the result 0.
                    Int32.TryParse(option.Value, out days);
                }
                return days;

            }
            set
            {
                // Writes value.ToString(); for example, 14 is stored as "14".
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.General));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectGeneral.Usage_Log_Days));
                if (option == null)
                {
                    Settings_General_Add_UsageLogDays(oss);
                    option = oss.Options_GetEntry(Sects.Name(SectGeneral.Usage_Log_Days));
                }
                option.Value = value.ToString();
                option.Changed = System.DateTime.Now.ToString();
            }
        }

        public bool General_UsageLogActive
        {
            get
            {
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.General));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectGeneral.Usage_Log_Active));
                // Stored settings from before this entry get it back with its default.
                if (option == null)
                {
                    Settings_General_Add_UsageLogActive(oss);
                    option = oss.Options_GetEntry(Sects.Name(SectGeneral.Usage_Log_Active));
                }
                bool active = false;
                // A null or unrecognised Value makes TryParse fail, so active ends up false.
                Boolean.TryParse(option.Value, out active);
                return active;
            }
            set
            {
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.General));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectGeneral.Usage_Log_Active));
                if (option == null)
                {
                    Settings_General_Add_UsageLogActive(oss);
                    option = oss.Options_GetEntry(Sects.Name(SectGeneral.Usage_Log_Active));
                }
                option.Value = value.ToString();
                option.Changed = System.DateTime.Now.ToString();
            }
        }

        public bool General_ErrorLogActive
        {
            get
            {
                // Like the usage log flag, a missing entry is re-added with its "True" default
                // before it is read.
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.General));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectGeneral.Error_Log_Active));
                if (option == null)
                {
                    Settings_General_Add_ErrorLogActive(oss);
                    option = oss.Options_GetEntry(Sects.Name(SectGeneral.Error_Log_Active));
                }
                bool active = false;
                // Only text accepted by Boolean.TryParse, such as "True" or "false", sets active;
                // anything else reads as false.
                Boolean.TryParse(option.Value, out active);
                return active;
            }
            set
            {
                // The setter re-adds a missing entry before storing the flag.
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.General));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectGeneral.Error_Log_Active));
                if (option == null)
                {
                    Settings_General_Add_ErrorLogActive(oss);
                    option = oss.Options_GetEntry(Sects.Name(SectGeneral.Error_Log_Active));
                }
                option.Value = value.ToString();
                option.Changed = System.DateTime.Now.ToString();
            }
        }

        /* CLIPBOARD */
        public bool Clipboard_Monitor
        {
            get
            {
                // This accessor and the other clipboard accessors use the section and entry as
                // found, with no repair step.
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.Clipboard));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectClipboard.Monitor));
                bool monitor = false;
                // Text that TryParse rejects makes monitor false.
                Boolean.TryParse(option.Value, out monitor);
                return monitor;

            }
            set
            {
                // The setter stores "True" or "False" and restamps Changed.
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.Clipboard));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectClipboard.Monitor));
                option.Value = value.ToString();
                option.Changed = System.DateTime.Now.ToString();
            }
        }

        public bool Clipboard_SplitParagraphs
        {
            get
            {
                // Reads the paragraph split flag with the same TryParse rule; unparsable text
                // gives false.
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.Clipboard));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectClipboard.Split_Paragraphs));
                bool split = false;
                Boolean.TryParse(option.Value, out split);
                return split;

            }
            set
            {
                // Writes the flag as bool text.
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.Clipboard));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectClipboard.Split_Paragraphs));
                option.Value = value.ToString();
                option.Changed = System.DateTime.Now.ToString();
            }
        }

        public bool Clipboard_SplitNewlineUppercase
        {
            get
            {
                // Same pattern for the upper-case line split flag, whose default is "False".
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.Clipboard));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectClipboard.Split_Newline_Uppercase));
                bool split = false;
                Boolean.TryParse(option.Value, out split);
                return split;

            }
            set
            {
                // Writes the flag as bool text and updates Changed.
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.Clipboard));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectClipboard.Split_Newline_Uppercase));
                option.Value = value.ToString();
                option.Changed = System.DateTime.Now.ToString();
            }
        }

        /* PLAYLIST */
        public bool Playlist_IsContinuousPlay
        {
            get
            {
                // Unlike the other getters, a missing section or entry returns true, matching the
                // "True" default, without adding anything. A present entry whose text does not
                // parse returns false.
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.Playlist));
                if (oss == null) { return true; }
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectPlaylist.Continuous_Play));
                if (option == null) { return true; }
                bool isContinuous = false;
                Boolean.TryParse(option.Value, out isContinuous);
                return isContinuous;

            }
            set
            {
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.Playlist));
                // A missing section or entry is added with its defaults before the value is stored.
                if (oss == null)
                {
                    // Appends a whole new Playlist section with all three default entries, then
                    // looks it up again so oss is no longer null.
                    Populate_Settings_Playlist();
                    oss = this.Options_GetSection(Sects.Name(SectNames.Playlist));
                }
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectPlaylist.Continuous_Play));
                if (option == null)
                {
                    // Re-adds only the continuous play entry when the section exists but lacks it.
                    Settings_Playlist_Add_ContinuousPlay(oss);
                    option = oss.Options_GetEntry(Sects.Name(SectPlaylist.Continuous_Play));
                }
                option.Value = value.ToString();
                option.Changed = System.DateTime.Now.ToString();
            }
        }

        /* TEXT AREA */
        public string TextArea_FontName
        {
            get
            {
                // Returns the stored font name text as is, which is null if the value was set to
                // null.
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.Text_Area));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectTextArea.Font_Name));
                string name = option.Value;
                return name;

            }
            set
            {
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.Text_Area));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectTextArea.Font_Name));
                // Any string, including null, is stored without checking it.
                option.Value = value;
                option.Changed = System.DateTime.Now.ToString();
            }
        }

        public float TextArea_FontSize
        {
            get
            {
                // The stored text is parsed as a float in the current culture.
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.Text_Area));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectTextArea.Font_Size));
                float size = 0;
                // Text that cannot be parsed makes the result 0, which is outside the "8,128"
                // range text.
                float.TryParse(option.Value, out size);
                return size;

            }
            set
            {
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.Text_Area));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectTextArea.Font_Size));
                // float.ToString() uses the current culture, so 11.5 is written with that
                // culture's decimal separator, for example "11,5" where a comma is used. Reading
                // it back in another culture can fail and give 0.
                option.Value = value.ToString();
                option.Changed = System.DateTime.Now.ToString();
            }
        }

        public bool TextArea_HighlightText
        {
            get
            {
                // Reads the highlight flag; unparsable text gives false.
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.Text_Area));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectTextArea.Highlight_Text));
                bool highlight = false;
                Boolean.TryParse(option.Value, out highlight);
                return highlight;

            }
            set
            {
                // Stores the flag as "True" or "False".
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.Text_Area));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectTextArea.Highlight_Text));
                option.Value = value.ToString();
                option.Changed = System.DateTime.Now.ToString();
            }
        }

        /* TEXT TO SPEECH */
        public string TextToSpeech_VoiceName
        {
            get
            {
                // Returns the stored voice name text unchanged.
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.Text_to_Speech));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectTextToSpeech.Voice_Name));
                string name = option.Value;
                return name;

            }
            set
            {
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.Text_to_Speech));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectTextToSpeech.Voice_Name));
                // Any string is accepted; nothing here checks whether the voice name is known.
                option.Value = value;
                option.Changed = System.DateTime.Now.ToString();
            }
        }

        public int TextToSpeech_VoiceVolume
        {
            get
            {
                // Parses the volume. Text that cannot be parsed gives 0, and values outside
                // "0,100" are returned as stored.
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.Text_to_Speech));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectTextToSpeech.Voice_Volume));
                int volume = 0;
                Int32.TryParse(option.Value, out volume);
                return volume;

            }
            set
            {
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.Text_to_Speech));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectTextToSpeech.Voice_Volume));
                // Writes the int as text without applying the range.
                option.Value = value.ToString();
                option.Changed = System.DateTime.Now.ToString();
            }
        }

        public int TextToSpeech_VoiceRate
        {
            get
            {
                // Parses the rate; for example, "-3" gives -3 and unparsable text gives 0.
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.Text_to_Speech));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectTextToSpeech.Voice_Rate));
                int rate = 0;
                Int32.TryParse(option.Value, out rate);
                return rate;

            }
            set
            {
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.Text_to_Speech));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectTextToSpeech.Voice_Rate));
                // Any int is written, including values outside the "-5,5" range text.
                option.Value = value.ToString();
                option.Changed = System.DateTime.Now.ToString();
            }
        }

        /* LICENSE */
        public string License_LicenseKey
        {
            get
            {
                // Returns null on a new object, because the entry starts with a null value.
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.License));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectLicense.License_Key));
                string key = option.Value;
                return key;

            }
            set
            {
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.License));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectLicense.License_Key));
                // The "read-only" type text does not stop this setter from replacing the value.
                option.Value = value;
                option.Changed = System.DateTime.Now.ToString();
            }
        }

        public string License_ActivationID
        {
            get
            {
                // Returns the stored activation value, which is null until it is set.
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.License));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectLicense.Activation_ID));
                string id = option.Value;
                return id;

            }
            set
            {
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.License));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectLicense.Activation_ID));
                // Overwrites the value and restamps Changed, whatever the entry's type text.
                option.Value = value;
                option.Changed = System.DateTime.Now.ToString();
            }
        }

        public string License_ExpireDate
        {
            get
            {
                // The date is kept and returned as plain text; nothing here parses it as a date.
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.License));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectLicense.Expire_Date));
                string date = option.Value;
                return date;

            }
            set
            {
                JsonOptionsSection oss = this.Options_GetSection(Sects.Name(SectNames.License));
                JsonOptionsEntry option = oss.Options_GetEntry(Sects.Name(SectLicense.Expire_Date));
                // The date string is stored exactly as given.
                option.Value = value;
                option.Changed = System.DateTime.Now.ToString();
            }
        }


    }
}
