namespace Talvitec.SUTime.Timex.Parsers.Chain
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using TemporalOp;

    /// <summary>
    /// Splits a TIMEX3 value at white space: a word that names an operator of the registry becomes
    /// an operator item, any other a text item.
    /// </summary>
    public class SuTimeParser
    {
        public static readonly SuTimeParser Instance = new SuTimeParser();

        private SuTimeParser()
        {
        }

        public IEnumerable<ChainItem> Parse(string value)
        {
            return value.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Select(Classify);
        }

        private static ChainItem Classify(string word)
        {
            var temporalOperator = OperatorsRegistry.GetOperator(word);
            return temporalOperator != null ? new OperatorChainItem(temporalOperator) : new TextChainItem(word);
        }
    }
}
