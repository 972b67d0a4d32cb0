using System.Windows.Forms;

using System.Drawing;

namespace ScrollingBox
{
	/// <summary>
	/// ScrollingBoxImage - Image item for scrolling box
	/// </summary>
	public class ScrollingBoxImage : ScrollingBoxItem
	{
		private Image img;
		/// <summary>
		/// Constructor
		/// </summary>
		public ScrollingBoxImage(Image Image)
		{
			// Keeps the caller's reference. The image is neither copied nor disposed here.
			img = Image;
		}
		/// <summary>
		/// Image Property
		/// </summary>
		public Image Image
		{
			get { return img; }
			set { img = value; }
		}
	}
}
