/*
 * Holds the settings window's saved position, size and splitter distance as a data contract, in
 * the same layout as JsonMainWindow. The constructor sets its own fixed defaults, which differ
 * from JsonMainWindow's.
 */
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Talsatro
{
    [DataContract]
    public class JsonSettingsWindow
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
        /// Fills the fixed starting geometry that JsonAppSettings receives for Settings_Window.
        /// </summary>
        public JsonSettingsWindow()
        {
            this.Left = 1;
            this.Top = 1;
            this.Width = 534;
            this.Height = 249;
            this.Splitter_Distance = 177;
        }
    }
}
