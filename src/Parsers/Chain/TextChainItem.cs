namespace Talvitec.SUTime.Timex.Parsers.Chain
{
    /// <summary>
    /// Text not yet resolved to an operator or a temporal item.
    /// </summary>
    public class TextChainItem : ChainItem
    {
        public TextChainItem(string text)
            : base(text)
        {
        }
    }
}
