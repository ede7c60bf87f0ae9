namespace Talvitec.SUTime.Example
{
    using System;
    using Timex;

    /// <summary>
    /// Usage: VALUE [TEXT]. Parses the TIMEX3 value and prints each item of its chain as "TypeName: text".
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            try
            {
                var result = TimexParser.Instance.Parse(new Timex3(args.Length > 1 ? args[1] : args[0], args[0]));
                foreach (var item in result.Items)
                {
                    Console.WriteLine(item.GetType().Name + ": " + item.Text);
                }

                return 0;
            }
            catch (ParsingException exception)
            {
                Console.Error.WriteLine(exception.Message);
                return 1;
            }
        }
    }
}
