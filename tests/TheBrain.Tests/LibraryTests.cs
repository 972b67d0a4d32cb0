using System.Drawing;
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
                display.Size = new Size(352, 47);
                Assert.Equal(new Size(350, 45), display.Size);

                Assert.True(display.CharFilter('a'));
                Assert.False(display.CharFilter('\u0007'));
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
            items[1] = new ScrollingBoxText("three");
            Assert.Equal(2, changes);

            items.Remove(two);
            Assert.Equal(3, changes);
            Assert.Equal("three", ((ScrollingBoxText)items[0]).Text);
        }
    }
}
