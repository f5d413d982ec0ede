// Stand-in for DotNet.Utilities.DateCheck, written from this code's calls: the time stamps the KDGJ web API
// requests carry (seconds since 1970-01-01 UTC).
using System;

namespace DotNet.Utilities
{
    public class DateCheck
    {
        public long TimeStamp()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        public long GenerateTimeStamp(int type = 0)
        {
            return TimeStamp();
        }
    }
}
