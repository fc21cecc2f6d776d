// Stand-in for the AndroidPurchases Play billing plug-in, not the store: nothing is bought here, so it answers unpaid.
// Only a test's own call to Purchase marks an item bought.
using System.Linq;

public static class AndroidPurchases
{
	private static string[] compradas = new string[0];

	public static void Load ()
	{
	}

	public static bool HasPurchased (string item)
	{
		return compradas.Contains (item);
	}

	public static void Purchase (string item)
	{
		compradas = compradas.Concat (new[] { item }).ToArray ();
	}
}
