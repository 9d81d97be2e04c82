/*
 * Shares one Random across callers, created on first draw unless Seed ran first; Seed(int)
 * replaces it with a repeatable sequence.
 */
using System;

static class RandomNumbers
{
	private static Random r;

	internal static int NextNumber()
	{
		if(null == r) {
			Seed();
		}
		return r.Next();
	}

	internal static int NextNumber(int ceiling)
	{
		if( null == r )
		{
			Seed();
		}
		// ceiling is exclusive, so results fall in 0 to ceiling-1, and a negative ceiling throws.
		return r.Next(ceiling);
	}

	internal static void Seed()
	{
		r = new Random();
	}

	internal static void Seed(int seed)
	{
		r = new Random(seed);
	}
}
