/*
 * Runs 002_MT1Q2 and requires "a notification from Publisher" to appear exactly once, with exit
 * code zero.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    public class MT1Q2Tests
    {
        [Fact]
        public void SubscriberPrintsTheNotificationOnce()
        {
            var (code, output) = Mono.Run("002_MT1Q2");
            Assert.Equal(0, code);
            Assert.Single(Regex.Matches(output, "a notification from Publisher"));
        }
    }
}
