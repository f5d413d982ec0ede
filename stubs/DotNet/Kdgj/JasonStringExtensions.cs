// Stand-in for DotNet.Jason.Utilities' string parsing extension, written from this code's calls (016's reprint dialog):
// the text as a number, 0 where it is empty or no number.

namespace DotNet.Jason.Utilities
{
    public static class JasonStringExtensions
    {
        public static long EmptyInt64Parse(this string value)
        {
            long result;
            return long.TryParse(value, out result) ? result : 0;
        }
    }
}
