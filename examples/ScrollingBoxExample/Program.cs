using System;
using System.Drawing;
using ScrollingBox;

namespace ScrollingBoxExample
{
    /// <summary>
    /// Fills a ScrollingBoxCollection with text and an image, inserts and removes an item and
    /// prints each change event and the items.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            var items = new ScrollingBoxCollection();
            items.OnCollectionChanged += (sender, e) => Console.WriteLine("changed: " + items.Count + " items");

            items.Add("What fires together,");
            items.Add(new ScrollingBoxImage(new Bitmap(16, 16)));
            var inserted = new ScrollingBoxText("wires together");
            items.InsertAt(1, inserted);
            items.Remove(items[2]);
            items[0] = new ScrollingBoxText("What fires together, still");

            for (int i = 0; i < items.Count; i++)
            {
                var text = items[i] as ScrollingBoxText;
                Console.WriteLine(i + ": " + (text != null ? text.Text : "image " + ((ScrollingBoxImage)items[i]).Image.Size));
            }
        }
    }
}
