using System.Runtime.Serialization.Json;

///
/// The User Settings entry in the Json.
/// Simple Serialisation and Deserialisation from JSon.
/// 
/// The Class, name must match the           #
///  Settings Section under the Persons Name #
///       "Talsatro": "JsonRecentPlaylists"    #
///

namespace Talsatro
{
  [System.Runtime.Serialization.DataContractAttribute]
  public class JsonRecentPlaylists
  {
    /// <summary>
    /// Written as the JSON array "Entries". It stays null when that member is absent from the
    /// input.
    /// </summary>
    [System.Runtime.Serialization.DataMemberAttribute(Order = 40)]
    public string[] Entries { get; set; }
  }
}
