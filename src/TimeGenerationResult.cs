namespace Talvitec.SUTime.Timex
{
    using System.Collections.Generic;
    using Parsers.Chain;

    /// <summary>
    /// The chain that a TIMEX3 annotation resolves to.
    /// </summary>
    public class TimeGenerationResult
    {
        public TimeGenerationResult(Timex3 request, IReadOnlyList<ChainItem> items)
        {
            Request = request;
            Items = items;
        }

        public Timex3 Request { get; }

        public IReadOnlyList<ChainItem> Items { get; }
    }
}
