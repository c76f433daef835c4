using System.Collections.Generic;

/// <summary>
/// Small list helpers that avoid LINQ's enumerator allocations.
/// </summary>
public static class MicroLinq
{
	public static T Last<T>(List<T> list)
	{
		return list[list.Count - 1];
	}
}
