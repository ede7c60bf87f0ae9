/*
 * The direction Timex3.ResolveDimension reads from the annotated text's words.
 */
namespace Talvitec.SUTime.Timex
{
    public enum TimeDimension
    {
        /// <summary>
        /// Used when the text has neither a past nor a future word.
        /// </summary>
        None,
        Past,
        Future
    }
}
