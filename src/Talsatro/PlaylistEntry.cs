using System.Runtime.Serialization;

namespace Talsatro {
	/// <summary>
	/// One playlist row as written in a playlist file; see PlaylistData.Entries.
	/// </summary>
	[DataContract]
	public class PlaylistEntry {
		[DataMember(Order = 1)]
		public bool Speak { get; set; }
		[DataMember(Order = 2)]
		public string Title { get; set; }
		[DataMember(Order = 3)]
		public string Text { get; set; }
		[DataMember(Order = 4)]
		public string Date { get; set; }
		[DataMember(Order = 5)]
		public bool Markup { get; set; }
		[DataMember(Order = 6)]
		public string Status { get; set; }
		[DataMember(Order = 7)]
		public bool Select { get; set; }
		[DataMember(Order = 8)]
		public int Order { get; set; }
	}
}
