/*
 * A named operator such as PREV or NEXT; its name is both the registry's case-insensitive lookup
 * key and its text.
 */
namespace Talvitec.SUTime.TemporalOp
{
    public class TemporalOperator
    {
        public TemporalOperator(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public override string ToString()
        {
            return Name;
        }
    }
}
