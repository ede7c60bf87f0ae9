/*
 * Resolves a Timex3 value. SuTimeParser splits the value into a chain, and each non-operator item
 * is replaced by the first non-null result from the specific parsers, tried in the order given.
 * The default instance tries date, offset, masked, constant and then other parsers. Durations are
 * wrapped as PREV or NEXT relative items according to the request's dimension.
 */
namespace Talvitec.SUTime.Timex
{
    using System.Linq;
    using Parsers;

    public class TimexParser
    {
        public static TimexParser Instance = new TimexParser(DateSpecificParser.Instance, OffsetSpecificParser.Instance, MaskedSpecificParser.Instance, ConstantParser.Instance, OtherSpecificParser.Instance);

        private readonly ISpecificParser[] parsers;

        public TimexParser(params ISpecificParser[] parsers)
        {
            this.parsers = parsers;
        }

        public TimeGenerationResult Parse(Timex3 request)
        {
            Talvitec.Core.Utility.Helpers.ArgumentValidation.CheckNullArgument(request, "request");
            var classification = Parsers.Chain.SuTimeParser.Instance.Parse(request.Value).ToArray();
            for (int i = 0; i < classification.Length; i++)
            {
                if (classification[i] is Parsers.Chain.OperatorChainItem)
                {
                    continue;
                }

                foreach (ISpecificParser parser in parsers)
                {
                    var result = parser.Parse(classification[i].Text);
                    if (result != null)
                    {
                        if (result.IsDuration)
                        {
                            // Past dimensions wrap the duration with PREV and Future dimensions
                            // with NEXT. Any other dimension leaves the bare duration.
                            var dimension = request.ResolveDimension();
                            if (dimension == TimeDimension.Past)
                            {
                                result = new Time.RelativeTimeItem(TemporalOp.OperatorsRegistry.PREV, result);
                            }
                            else if (dimension == TimeDimension.Future)
                            {
                                result = new Time.RelativeTimeItem(TemporalOp.OperatorsRegistry.NEXT, result);
                            }
                        }

                        classification[i] = new Parsers.Chain.TemporalChainItem(result);
                        // The first parser that returns a result wins. Later parsers are not
                        // asked.
                        break;
                    }
                }
            }

            // Fails only when the whole chain is a single TextChainItem, meaning nothing was
            // resolved. Longer chains keep unresolved text items and are returned as they are.
            if ((classification.Length == 1) && (classification[0] is Parsers.Chain.TextChainItem))
            {
                throw new ParsingException(string.Format("Failed to resolve: {0} ({1})", request.Text, request.Value));
            }

            return new TimeGenerationResult(request, classification);
        }
    }
}
