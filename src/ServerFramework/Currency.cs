/*
 * Names two currencies with explicit values one and two; zero is unnamed.
 */
namespace ServerFramework
{
	public enum Currency
	{
		Bottles = 1,
		Cash = 2
	}
}
