using Xunit;

// The engine's state is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SpHelperTests
{
	[Fact]
	public void DivideGivesTheQuotientAndZeroForAZeroDivisor()
	{
		Assert.Equal(2.5f, SpHelper.Divide(5, 2));
		Assert.Equal(0f, SpHelper.Divide(5, 0));
	}
}
