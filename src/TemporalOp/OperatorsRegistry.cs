namespace Talvitec.SUTime.TemporalOp
{
    using System;
    using System.Linq;

    public static class OperatorsRegistry
    {
        public static readonly TemporalOperator PREV = new TemporalOperator("PREV");

        public static readonly TemporalOperator NEXT = new TemporalOperator("NEXT");

        private static readonly TemporalOperator[] Operators = { PREV, NEXT };

        /// <summary>
        /// The operator of that name in any case, or null for none.
        /// </summary>
        public static TemporalOperator GetOperator(string name)
        {
            return Operators.FirstOrDefault(item => string.Equals(item.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
