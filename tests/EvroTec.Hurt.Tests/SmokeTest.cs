using Xunit;

namespace EvroTec.Hurt.Tests
{
    public class SmokeTest
    {
        [Fact]
        public void Runs() => Assert.True(true);
    }
}
