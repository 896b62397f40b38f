using System;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Windows.Forms;

namespace Talsatro
{
    public static class JsonUtil
    {
        /// <summary>
        /// Serializes through a UTF-8 memory buffer and returns the JSON as a string.
        /// </summary>
        public static string WriteFromObject(object obj, Type jsonType)
        {
            var ms = new MemoryStream();
            var ser = new DataContractJsonSerializer(jsonType);
            ser.WriteObject(ms, obj);
            byte[] json = ms.ToArray();
            ms.Close();
            return Encoding.UTF8.GetString(json, 0, json.Length);
        }
        /// <summary>
        /// Returns the object as type object, so callers cast it; the JSON is read as UTF-8.
        /// </summary>
        public static object ReadToObject(string json, Type jsonType)
        {
            var ms = new MemoryStream(Encoding.UTF8.GetBytes(json));
            var ser = new DataContractJsonSerializer(jsonType);
            object obj = ser.ReadObject(ms);
            ms.Close();
            
            return obj;
        }

        /// <summary>
        /// Builds the per-user base settings folder, creating each level if missing, so callers can
        /// assume it exists.
        /// </summary>
        private static string AppSettings_GetBaseDirPath()
        {
            string base_dir_path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            base_dir_path += "\\" + "RenriRex";
            if (!Directory.Exists(base_dir_path))
            {
                Directory.CreateDirectory(base_dir_path);
            }
            base_dir_path += "\\" + "ClipBoard Speaker";
            if (!Directory.Exists(base_dir_path))
            {
                Directory.CreateDirectory(base_dir_path);
            }
            return base_dir_path;
        }

        /// <summary>"Automated Settings Folder Handling"<br/>
        /// <para>Walks the numbered settings folders in the base settings folder and returns:</para>
        /// <para> 1- The first folder that has no Settings.json yet, or</para>
        /// <para> 2- The first folder whose Settings.json holds the same exe path which is going to run, or</para>
        /// <para> 3- A newly created folder, if the next numbered folder does not exist.</para>
        /// </summary>
        public static string AppSettings_GetDirPath()
        {
            string ret = "";
            string exe_path = Application.ExecutablePath;
            string dir_base = AppSettings_GetBaseDirPath();

            string dir_path = "";
            string json_path = "";
            // Folders are named with three digits, 001 to 998; 999 is never checked.
            for (int i = 1; i < 999; i++)
            {
                string s_i = String.Format("{0:000}", i);
                dir_path = dir_base + "\\" + s_i;
                if (Directory.Exists(dir_path))
                {
                    json_path = dir_path + "\\" + "Settings.json";
                    // A folder without Settings.json is reused as is, even if it was made for
                    // another copy.
                    if (!File.Exists(json_path))
                    {
                        break;
                    }
                    string json_text = File.ReadAllText(json_path, Encoding.UTF8);
                    // A Settings.json that cannot be parsed throws here, and this stops the whole
                    // search.
                    var joptions = JsonUtil.ReadToObject(json_text, typeof(JsonAppSettings)) as JsonAppSettings;
                    // Each installed copy keeps its own folder, matched by the full exe path it
                    // stored; a copy moved to a new path gets a new folder. A file that reads as
                    // null is reused, as a folder without one is.
                    if ((joptions != null) && (joptions.Application_FullPath != exe_path))
                    {
                        continue;
                    }
                    // We have found a folder, which has the same exe path which is going to run, then returns that folder.
                    break; // At the end returns dir_path which is equals to that folder. Then Talsatro operates on that folder. 
                }
                else
                {
                    // The first missing number ends the search, so a later folder with a matching
                    // path is never reached.
                    Directory.CreateDirectory(dir_path);
                    break;
                }
            }

            // If all 998 folders exist and none match, the last one checked (998) is returned.
            ret = dir_path;
            return ret;
        }
    }
}
