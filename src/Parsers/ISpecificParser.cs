namespace Talvitec.SUTime.Timex.Parsers
{
    public interface ISpecificParser
    {
        /// <summary>
        /// Returns the item the text stands for, or null when the text is not of this parser's kind.
        /// </summary>
        TemporalItem Parse(string text);
    }
}
