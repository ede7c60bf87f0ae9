namespace Talvitec.SUTime.Time
{
    using TemporalOp;

    /// <summary>
    /// An item taken relative to now by an operator; text such as "PREV P3D".
    /// </summary>
    public class RelativeTimeItem : TemporalItem
    {
        public RelativeTimeItem(TemporalOperator temporalOperator, TemporalItem item)
        {
            Operator = temporalOperator;
            Item = item;
        }

        public TemporalOperator Operator { get; }

        public TemporalItem Item { get; }

        public override string ToString()
        {
            return Operator + " " + Item;
        }
    }
}
