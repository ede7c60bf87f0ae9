/*
 * Builds a table that maps each constant temporal item from Constants to a compiled,
 * case-insensitive regex made from its TimeLabel, once when the singleton is created. Parse then
 * returns an item whose pattern matches the request, or null.
 */
namespace Talvitec.SUTime.Timex.Parsers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Parser specific entity only
    /// </summary>
    /// <seealso cref="Talvitec.SUTime.Timex.Parsers.ISpecificParser" />
    public class ConstantParser : ISpecificParser
    {
        private readonly Dictionary<TemporalItem, Regex> labelTable = new Dictionary<TemporalItem, Regex>();

        public static readonly ConstantParser Instance = new ConstantParser();

        private ConstantParser()
        {
            foreach (var item in Constants.Instance.GetAllTimeItems())
            {
                var reg = new Regex(item.TimeLabel, RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Singleline);
                labelTable[item] = reg;
            }
        }

        public TemporalItem Parse(string request)
        {
            // Matches are unanchored, so a label found inside longer text counts. When several
            // labels match, the winner is whichever entry dictionary enumeration yields first.
            return labelTable.Where(item => item.Value.IsMatch(request)).Select(item => item.Key).FirstOrDefault();
        }
    }
}
