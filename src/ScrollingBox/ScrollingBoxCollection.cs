using System;
using System.Collections;

namespace ScrollingBox
{
	/// <summary>
	/// ScrollingBoxCollection - Collection of scrolling box items.
	/// </summary>
	public class ScrollingBoxCollection : CollectionBase
	{
		/// <summary>
		/// Raised only by Add, InsertAt and Remove. Assigning through the indexer does not raise
		/// it.
		/// </summary>
		public event EventHandler OnCollectionChanged;
		public ScrollingBoxCollection()
		{
		}

		public int Add(ScrollingBoxItem value)
		{
			// The index of the new item is returned to the caller.
			int idx = InnerList.Add(value);
			if (OnCollectionChanged != null) OnCollectionChanged(this, new EventArgs());
			return idx;
		}
        /// <summary>
        /// Add a line of text to the scrolling box
        /// </summary>
        /// <param name="Text">Text to display</param>
        public int Add(String Text)
        {
            // Goes through Add(ScrollingBoxItem), so the change event is raised once.
            return Add(new ScrollingBoxText(Text));
        }

        public void InsertAt(int index, ScrollingBoxItem value)
		{
			InnerList.Insert(index, value);
			if (OnCollectionChanged != null) OnCollectionChanged(this, new EventArgs());
		}

		public void Remove(ScrollingBoxItem value)
		{
			InnerList.Remove(value);
			if (OnCollectionChanged != null) OnCollectionChanged(this, new EventArgs());
		}

		public ScrollingBoxItem this[int index]  
		{
			get  
			{
				return( (ScrollingBoxItem)InnerList[index] );
			}
			set  
			{
				InnerList[index] = value;
			}
		}
	}
}
