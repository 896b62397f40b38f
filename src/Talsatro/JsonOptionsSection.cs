/*
 * Holds one settings section for JSON: a name, an image key and an ordered list of entries whose
 * values are all strings. Options_GetEntry looks up an entry by name and returns the first match
 * or null.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Talsatro
{
    [DataContract]
    public class JsonOptionsSection
    {
        [DataMember(Order = 1)]
        public string Section { get; set; }

        [DataMember(Order = 2)]
        public string Image { get; set; }

        /// <summary>
        /// The initializer gives a new section an empty list; Order 8 writes it after Section and
        /// Image.
        /// </summary>
        [DataMember(Order = 8)]
        public List<JsonOptionsEntry> Properties = new List<JsonOptionsEntry>();

        public JsonOptionsEntry Options_GetEntry(string property_name)
        {
            JsonOptionsEntry ret = null;
            for (int i = 0; i < Properties.Count; i++)
            {
                JsonOptionsEntry prop = Properties[i];
                // String == is an ordinal, case-sensitive match, so "Voice" won't match "voice";
                // with duplicate names the earliest entry wins.
                if (prop.Name == property_name)
                {
                    ret = prop;
                    break;
                }
            }
            return ret;
        }
    }

    [DataContract]
    public class JsonOptionsEntry
    {
        [DataMember(Order = 1)]
        public string Name { get; set; }

        [DataMember(Order = 2)]
        public string Type { get; set; }

        [DataMember(Order = 3)]
        public string Value { get; set; }

        [DataMember(Order = 4)]
        public string Range { get; set; }

        [DataMember(Order = 5)]
        public string Changed { get; set; } // DateTime when this option entry was changed last time.

        [DataMember(Order = 6)]
        public string Desc { get; set; }
    }
}
