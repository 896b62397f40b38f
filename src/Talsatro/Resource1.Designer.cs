namespace Talsatro {
	using System.Drawing;

	/// <summary>
	/// The images of Resource1.resx, one property a name.
	/// </summary>
	internal class Resource1 {
		private static global::System.Resources.ResourceManager resourceMan;

		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (resourceMan == null) {
					resourceMan = new global::System.Resources.ResourceManager("Talsatro.Resource1", typeof(Resource1).Assembly);
				}
				return resourceMan;
			}
		}

		internal static Bitmap add {
			get { return (Bitmap)ResourceManager.GetObject("add"); }
		}

		internal static Bitmap arrow_down {
			get { return (Bitmap)ResourceManager.GetObject("arrow_down"); }
		}

		internal static Bitmap arrow_left {
			get { return (Bitmap)ResourceManager.GetObject("arrow_left"); }
		}

		internal static Bitmap arrow_right {
			get { return (Bitmap)ResourceManager.GetObject("arrow_right"); }
		}

		internal static Bitmap arrow_up {
			get { return (Bitmap)ResourceManager.GetObject("arrow_up"); }
		}

		internal static Bitmap bin {
			get { return (Bitmap)ResourceManager.GetObject("bin"); }
		}

		internal static Bitmap burger_menu {
			get { return (Bitmap)ResourceManager.GetObject("burger_menu"); }
		}

		internal static Bitmap control_blank_blue {
			get { return (Bitmap)ResourceManager.GetObject("control_blank_blue"); }
		}

		internal static Bitmap control_pause_blue {
			get { return (Bitmap)ResourceManager.GetObject("control_pause_blue"); }
		}

		internal static Bitmap control_play_blue {
			get { return (Bitmap)ResourceManager.GetObject("control_play_blue"); }
		}

		internal static Bitmap control_repeat {
			get { return (Bitmap)ResourceManager.GetObject("control_repeat"); }
		}

		internal static Bitmap control_repeat_blue {
			get { return (Bitmap)ResourceManager.GetObject("control_repeat_blue"); }
		}

		internal static Bitmap control_stop_blue {
			get { return (Bitmap)ResourceManager.GetObject("control_stop_blue"); }
		}

		internal static Bitmap delete {
			get { return (Bitmap)ResourceManager.GetObject("delete"); }
		}

		internal static Bitmap disk {
			get { return (Bitmap)ResourceManager.GetObject("disk"); }
		}

		internal static Bitmap disk_multiple {
			get { return (Bitmap)ResourceManager.GetObject("disk_multiple"); }
		}

		internal static Bitmap Info {
			get { return (Bitmap)ResourceManager.GetObject("Info"); }
		}

		internal static Bitmap layers {
			get { return (Bitmap)ResourceManager.GetObject("layers"); }
		}

		internal static Bitmap layers_off {
			get { return (Bitmap)ResourceManager.GetObject("layers_off"); }
		}

		internal static Bitmap List {
			get { return (Bitmap)ResourceManager.GetObject("List"); }
		}

		internal static Bitmap script {
			get { return (Bitmap)ResourceManager.GetObject("script"); }
		}

		internal static Bitmap script_code {
			get { return (Bitmap)ResourceManager.GetObject("script_code"); }
		}

		internal static Bitmap Settings {
			get { return (Bitmap)ResourceManager.GetObject("Settings"); }
		}

		internal static Bitmap table_update {
			get { return (Bitmap)ResourceManager.GetObject("table_update"); }
		}
	}
}
