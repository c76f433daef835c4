using System.Collections.Generic;
using Xunit;

public class TupleTests
{
	class Pair : Tuple<int, int>
	{
		public Pair(int a, int b) : base(a, b) { }
	}

	[Fact]
	public void TuplesCompareByValue()
	{
		Dictionary<Tuple<int, string>, string> map = new Dictionary<Tuple<int, string>, string>();
		map[new Tuple<int, string>(1, "x")] = "found";
		Assert.Equal("found", map[new Tuple<int, string>(1, "x")]);
		Assert.Equal(new Tuple<int, int, int>(1, 2, 3), new Tuple<int, int, int>(1, 2, 3));
		Assert.Equal(new Tuple<int, int, int>(1, 2, 3).GetHashCode(), new Tuple<int, int, int>(1, 2, 3).GetHashCode());

		Assert.NotEqual(new Tuple<int, int>(1, 2), new Tuple<int, int>(2, 1));
		Assert.NotEqual(new Tuple<int, int>(1, 2).GetHashCode(), new Tuple<int, int>(2, 1).GetHashCode());
		Assert.NotEqual(new Tuple<int, int, int>(1, 2, 3).GetHashCode(), new Tuple<int, int, int>(3, 2, 1).GetHashCode());
		Assert.False(new Tuple<int, int>(1, 2).Equals(new Pair(1, 2)));
		Assert.NotEqual(new Tuple<int, int, int, int>(1, 2, 3, 4), new Tuple<int, int, int, int>(1, 2, 3, 4));

		Assert.Equal("<1,x>", new Tuple<int, string>(1, "x").ToString());
		Assert.Equal("<1,2,3>", new Tuple<int, int, int>(1, 2, 3).ToString());
	}
}
