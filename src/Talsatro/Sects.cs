using System;

namespace Talsatro
{
    static class Sects
    {
        /// <summary>
        /// Parses the number's decimal text, so a value with no matching member still converts
        /// without throwing.
        /// </summary>
        public static T ToEnum<T>(this int value)
        {
            return (T)Enum.Parse(typeof(T), value.ToString());
        }

        /// <summary>
        /// Reverses Name(): spaces become underscores before parsing, and the match is
        /// case-sensitive; a text with no matching member throws.
        /// </summary>
        public static T ToEnum<T>(this string value)
        {
            value = value.Replace(" ", "_"); // Eg: Text Area => Text_Area ; Text to Speech => Text_to_Speech etc
            return (T)Enum.Parse(typeof(T), value);
        }

        /// <summary>
        /// Display name of a section; underscores become spaces, so section names must not hold a
        /// real underscore or ToEnum cannot map them back.
        /// </summary>
        public static string Name(this SectNames eName)
        {
            string name = Enum.GetName(typeof(SectNames), eName);
            name = name.Replace("_", " "); // Eg: Text_Area => Text Area ; Text_to_Speech => Text to Speech etc
            return name;
        }

        public static string Name(this SectGeneral eName)
        {
            string name = Enum.GetName(typeof(SectGeneral), eName);
            name = name.Replace("_", " "); // Eg: Text_Area => Text Area ; Text_to_Speech => Text to Speech etc
            return name;
        }

        public static string Name(this SectClipboard eName)
        {
            string name = Enum.GetName(typeof(SectClipboard), eName);
            name = name.Replace("_", " "); // Eg: Text_Area => Text Area ; Text_to_Speech => Text to Speech etc
            return name;
        }

        public static string Name(this SectPlaylist eName)
        {
            string name = Enum.GetName(typeof(SectPlaylist), eName);
            name = name.Replace("_", " "); // Eg: Text_Area => Text Area ; Text_to_Speech => Text to Speech etc
            return name;
        }

        public static string Name(this SectTextToSpeech eName)
        {
            string name = Enum.GetName(typeof(SectTextToSpeech), eName);
            name = name.Replace("_", " "); // Eg: Text_Area => Text Area ; Text_to_Speech => Text to Speech etc
            return name;
        }

        public static string Name(this SectTextArea eName)
        {
            string name = Enum.GetName(typeof(SectTextArea), eName);
            name = name.Replace("_", " "); // Eg: Text_Area => Text Area ; Text_to_Speech => Text to Speech etc
            return name;
        }

        public static string Name(this SectLicense eName)
        {
            string name = Enum.GetName(typeof(SectLicense), eName);
            name = name.Replace("_", " "); // Eg: Text_Area => Text Area ; Text_to_Speech => Text to Speech etc
            return name;
        }

        /// <summary>
        /// Image key for a section's icon; General and Playlist share "Default". Any value outside
        /// the listed members throws.
        /// </summary>
        public static string Image(this SectNames eName)
        {
            string sect_image = "";
            switch (eName)
            {
                case SectNames.General:
                    sect_image = "Default";
                    break;
                case SectNames.Clipboard:
                    sect_image = "ClipBoard";
                    break;
                case SectNames.Playlist:
                    sect_image = "Default";
                    break;
                case SectNames.Text_Area:
                    sect_image = "Document";
                    break;
                case SectNames.Text_to_Speech:
                    sect_image = "Speaking";
                    break;
                case SectNames.License:
                    sect_image = "Registered";
                    break;
                default:
                    throw new Exception("Invalid value for SectNames");
            }
            return sect_image;
        }

    }
}
