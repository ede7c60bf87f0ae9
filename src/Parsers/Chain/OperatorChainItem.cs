/*
 * Chain item for a word matched to a registry operator; its text is the operator's name, so "next"
 * in any case becomes "NEXT".
 */
namespace Talvitec.SUTime.Timex.Parsers.Chain
{
    using TemporalOp;

    public class OperatorChainItem : ChainItem
    {
        public OperatorChainItem(TemporalOperator temporalOperator)
            : base(temporalOperator.Name)
        {
        }
    }
}
