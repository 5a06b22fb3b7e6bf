using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ManagerUI.Tests
{
    public class CompositionTests
    {
        [Fact]
        public void EveryRegisteredHandlerCanBeBuilt()
        {
            // Verify builds every registration once and throws if any cannot be constructed.
            Program.Bootstrap().Verify();
        }
    }
}
