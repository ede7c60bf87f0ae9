// Stand-in for ArgumentValidation of the maker's utility library, which no registry serves.
namespace Talvitec.Core.Utility.Helpers
{
    using System;

    public static class ArgumentValidation
    {
        public static void CheckNullArgument(object argument, string name)
        {
            if (argument == null)
            {
                throw new ArgumentNullException(name);
            }
        }
    }
}
