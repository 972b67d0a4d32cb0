// Stand-in for the outside library Gma.CodeCloud.Controls (not available from any package
// registry): a placed word of the cloud, written from its callers.
using System.Drawing;
using Gma.CodeCloud.Controls.TextAnalyses.Processing;

namespace Gma.CodeCloud.Controls.Geometry
{
    public class LayoutItem
    {
        public LayoutItem(RectangleF rectangle, IWord word, Font font, Color color)
        {
            Rectangle = rectangle;
            Word = word;
            Font = font;
            Color = color;
        }

        public RectangleF Rectangle { get; private set; }
        public IWord Word { get; private set; }
        public Font Font { get; private set; }
        public Color Color { get; private set; }
    }
}
