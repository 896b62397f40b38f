/*
 * Converts a playlist (version, title/sort string and list of entries) to and from JSON text with
 * DataContractJsonSerializer, using UTF-8. WriteFromObject serializes this instance, while
 * ReadToObject parses into a fresh instance and copies its members onto this one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;

namespace Talsatro
{
  [System.Runtime.Serialization.DataContractAttribute]
  public class PlaylistData
  {
    /// <summary>
    /// Order values 1 to 3 make the JSON list Version, Title_SortDir, then Entries.
    /// </summary>
    [DataMemberAttribute(Order = 1)]
    public string Version { get; set; }
    [DataMemberAttribute(Order = 2)]
    public string Title_SortDir { get; set; }

    /// <summary>
    /// Each Object-Playlist holds the list of Track objects as a list of PlaylistEntry
    /// </summary>
    [DataMemberAttribute(Order = 3)]
    public List<PlaylistEntry> Entries = new List<PlaylistEntry>();


    public string WriteFromObject()
    {
      MemoryStream memStream = new MemoryStream();
      DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(PlaylistData));
      ser.WriteObject(memStream, this);
      byte[] json = memStream.ToArray();
      memStream.Close();
      return Encoding.UTF8.GetString(json, 0, json.Length);
    }

    public void ReadToObject(string json)
    {
      PlaylistData pdObj;
      MemoryStream memStream = new MemoryStream(Encoding.UTF8.GetBytes(json));
      DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(PlaylistData));
      pdObj = (PlaylistData)ser.ReadObject(memStream);
      memStream.Close();

      // The deserializer skips field initializers, so JSON without Entries may leave Entries null.
      Version = pdObj.Version;
      Title_SortDir = pdObj.Title_SortDir;
      // This replaces the list reference rather than merging, so holders of the old list no longer
      // see updates.
      Entries = pdObj.Entries;
    }
  }
}
