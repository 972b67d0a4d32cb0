using System.Drawing;
using System.Windows.Forms;
using ScrollingBox;
using TheBrain.Controls;
using Xunit;

namespace TheBrain.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void DisplaySnapsToWholeLedsAndRefusesControlCharacters()
        {
            using (var display = new Display())
            {
                // The size snaps down to whole LEDs: 352 × 47 becomes 350 × 45.
                display.Size = new Size(352, 47);
                Assert.Equal(new Size(350, 45), display.Size);

                Assert.True(display.CharFilter('a'));
                Assert.False(display.CharFilter('\u0007'));

                var font = new Font(FontFamily.GenericMonospace, 20);
                display.Font = font;
                // The font's height in LEDs plus 2 pixels, cut down to a whole number of LED rows.
                int height = (int)(font.GetHeight() * display.LedSize.Height) + 2;
                Assert.Equal(height - height % display.LedSize.Height, display.Height);
            }
        }

        [Fact]
        public void DisplayRunningDownTopVerticallyLeavesTheFormsCaption()
        {
            using (var form = new Form { Text = "LED" })
            {
                var display = new Display { Orientation = Display.Oriented.VerticalDown, LedRun_FromTo = Display.LR.DownTop, Text = "abc" };
                form.Controls.Add(display);
                form.Show();
                display.Runner = true;
                // The condition never holds, so this only lets the runner tick for 500 ms.
                Ui.WaitFor(() => false, 500);
                // Running the text must leave the parent form's caption untouched.
                Assert.Equal("LED", form.Text);
            }
        }

        [Fact]
        public void ScrollingBoxCollectionReportsAddInsertAndRemoveButNotTheIndexer()
        {
            var items = new ScrollingBoxCollection();
            int changes = 0;
            items.OnCollectionChanged += (sender, e) => changes++;

            items.Add("one");
            var two = new ScrollingBoxText("two");
            items.InsertAt(0, two);
            // Setting through the indexer raises no change, so the count stays at 2 after Add and
            // InsertAt.
            items[1] = new ScrollingBoxText("three");
            Assert.Equal(2, changes);

            items.Remove(two);
            Assert.Equal(3, changes);
            // Removing "two" from the front moves "three" to index 0.
            Assert.Equal("three", ((ScrollingBoxText)items[0]).Text);
        }
    }
}
