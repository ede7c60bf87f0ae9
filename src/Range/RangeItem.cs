namespace Talvitec.SUTime.Range
{
    /// <summary>
    /// A span from Begin to End; text "begin/end".
    /// </summary>
    public class RangeItem : TemporalItem
    {
        public RangeItem(TemporalItem begin, TemporalItem end)
        {
            Begin = begin;
            End = end;
        }

        public TemporalItem Begin { get; }

        public TemporalItem End { get; }

        public override RangeItem Range => this;

        public override string ToString()
        {
            return Begin + "/" + End;
        }
    }
}
