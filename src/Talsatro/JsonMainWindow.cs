/*
 * Holds a main window's saved left, top, width, height and splitter distance as a data contract.
 * The constructor fills fixed defaults, and JsonAppSettings keeps two instances,
 * Main_Window_Horizontal and Main_Window_Vertical.
 */
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Talsatro
{
    [DataContract]
    public class JsonMainWindow
    {
        [DataMember(Order = 1)]
        public int Left                             { get; set; }
        [DataMember(Order = 2)]
        public int Top                              { get; set; }
        [DataMember(Order = 3)]
        public int Width                            { get; set; }
        [DataMember(Order = 4)]
        public int Height                           { get; set; }
        [DataMember(Order = 5)]
        public int Splitter_Distance                { get; set; }

        /// <summary>
        /// Starts every new record with the same fixed geometry, used until other values are
        /// assigned.
        /// </summary>
        public JsonMainWindow()
        {
            this.Left = 1;
            this.Top = 1;
            this.Width = 515;
            this.Height = 242;
            this.Splitter_Distance = 183;
        }
    }
}
