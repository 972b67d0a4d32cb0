using System;

namespace ScrollingBox
{
	/// <summary>
	/// ScrollingBoxText - Text item for scrolling box
	/// </summary>
	public class ScrollingBoxText : ScrollingBoxItem
	{
		private String text;	
		/// <summary>
		/// Constructor
		/// </summary>
		public ScrollingBoxText(String Text)
		{
			// Stored as passed, with no check, so a null text is accepted.
			text = Text;
		}
		/// <summary>
		/// Text Property
		/// </summary>
		public String Text
		{
			get { return text; }
			set { text = value; }
		}
	}
}
