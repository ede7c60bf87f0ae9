namespace Talvitec.SUTime.Timex.Parsers.Chain
{
    /// <summary>
    /// One piece of a TIMEX3 value; its text is also its ToString().
    /// </summary>
    public abstract class ChainItem
    {
        protected ChainItem(string text)
        {
            Text = text;
        }

        public string Text { get; }

        public override string ToString()
        {
            return Text;
        }
    }
}
