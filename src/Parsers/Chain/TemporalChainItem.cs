/*
 * Chain item wrapping a resolved temporal item; its text is fixed at construction from the item's
 * ToString().
 */
namespace Talvitec.SUTime.Timex.Parsers.Chain
{
    public class TemporalChainItem : ChainItem
    {
        public TemporalChainItem(TemporalItem item)
            : base(item.ToString())
        {
            Item = item;
        }

        public TemporalItem Item { get; }
    }
}
