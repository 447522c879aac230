using System.ComponentModel;
using System.Windows.Forms;

namespace Cytanex.TimeSafeLeistungserfassung.Client.UI.UserControls
{
	/// <summary>
	/// Eine horizontale Trennlinie: eine Fläche in der Hintergrundfarbe mit dem gewählten Rahmen
	/// (<see cref="Label.BorderStyle"/>), ohne Text.
	/// </summary>
	public class HorizontaleLinie : Label
	{
		/// <summary>
		/// Erzeugt die Linie (2 Pixel hoch, Rahmen 3D).
		/// </summary>
		public HorizontaleLinie()
		{
			AutoSize = false;
			Height = 2;
			BorderStyle = BorderStyle.Fixed3D;
			base.Text = string.Empty;
		}

		/// <summary>
		/// Eine Linie hat keinen Text.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string Text
		{
			get { return string.Empty; }
			set { }
		}
	}
}
