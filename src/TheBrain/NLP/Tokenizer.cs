using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace TheBrain.NLP
{
    /// <summary>
    /// Splits text into sentences and sentences into lower-case words, for the NLP and the Think
    /// panel alike.
    /// </summary>
    public static class Tokenizer
    {
        private static readonly Regex m_SentenceEnd = new Regex(@"[.!?;:\r\n]+");
        private static readonly Regex m_Word = new Regex(@"[\p{L}\p{N}]+(?:'\p{L}+)*");

        public static List<string> SplitSentences(string text)
        {
            return m_SentenceEnd.Split(text).Where(s => s.Trim() != "").ToList();
        }

        public static List<string> SplitWords(string text)
        {
            return m_Word.Matches(text).Cast<Match>().Select(m => m.Value.ToLowerInvariant()).ToList();
        }
    }
}
