namespace Talvitec.SUTime
{
    using Range;

    /// <summary>
    /// A temporal item; its text is its ToString().
    /// </summary>
    public abstract class TemporalItem
    {
        public virtual bool IsDuration => false;

        /// <summary>
        /// Only constants have a label.
        /// </summary>
        public virtual string TimeLabel => null;

        /// <summary>
        /// A point spans from itself to itself.
        /// </summary>
        public virtual RangeItem Range => new RangeItem(this, this);

        public virtual TemporalItem Resolve(TemporalItem reference)
        {
            return this;
        }
    }
}
