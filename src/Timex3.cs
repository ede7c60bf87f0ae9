namespace Talvitec.SUTime.Timex
{
    using System;
    using System.Linq;

    /// <summary>
    /// A TIMEX3 annotation: the annotated text and its value.
    /// </summary>
    public class Timex3
    {
        private static readonly string[] PastWords = { "last", "past", "previous", "ago" };

        private static readonly string[] FutureWords = { "next", "coming", "following" };

        public Timex3(string text, string value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; }

        public string Value { get; }

        /// <summary>
        /// Past when a word of the text is a past word, else Future for a future word, else None.
        /// </summary>
        public TimeDimension ResolveDimension()
        {
            var words = Text.ToLowerInvariant().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (words.Intersect(PastWords).Any())
            {
                return TimeDimension.Past;
            }

            return words.Intersect(FutureWords).Any() ? TimeDimension.Future : TimeDimension.None;
        }
    }
}
