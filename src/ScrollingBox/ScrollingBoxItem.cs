using System.Windows.Forms;

using System.Drawing;

namespace ScrollingBox
{
	/// <summary>
	/// ScrollingBoxItem - Base class for scrolling box items.
	/// </summary>
	public class ScrollingBoxItem
	{
		/// <summary>
		/// Layout rectangle for the item. It starts empty at the origin.
		/// </summary>
		internal RectangleF rectF;
		public ScrollingBoxItem()
		{
			rectF = new RectangleF(0,0,0,0);
		}
	}
}
