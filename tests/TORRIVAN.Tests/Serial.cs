using Xunit;

namespace TORRIVAN.Tests
{
    /// <summary>Tests that share the settings, the environment or a device run one at a time.</summary>
    [CollectionDefinition("serial", DisableParallelization = true)]
    public class Serial
    {
    }
}
