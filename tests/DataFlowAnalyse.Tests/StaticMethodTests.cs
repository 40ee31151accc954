using Xunit;

namespace DataFlowAnalyse.Tests
{
    public class StaticMethodTests
    {
        [Fact]
        public void ComparefloatComparesAtTheGivenScale()
        {
            Assert.Equal(0, StaticMethod.Comparefloat(1.2344f, 1.2349f, 1000));
        }
    }
}
