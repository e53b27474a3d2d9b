/*
 * Kinds of in-app offer; Bottles and Cash share their values with Currency.
 */
namespace ServerFramework
{
	public enum InAppOfferType
	{
		Bottles = 1,
		Cash = 2,
		Banner = 3
	}
}
