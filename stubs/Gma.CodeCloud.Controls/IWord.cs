// Stand-in for the outside library Gma.CodeCloud.Controls (not available from any package
// registry): the weighted words a cloud shows, written from their callers.
namespace Gma.CodeCloud.Controls.TextAnalyses.Processing
{
    public interface IWord
    {
        string Text { get; }
        int Weight { get; }
        bool IsInputWord { get; }
    }

    public class Word : IWord
    {
        public Word(string text, int weight, bool isInputWord)
        {
            Text = text;
            Weight = weight;
            IsInputWord = isInputWord;
        }

        public string Text { get; private set; }
        public int Weight { get; private set; }
        public bool IsInputWord { get; private set; }
    }
}
