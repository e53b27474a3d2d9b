/*
 * Integer request kind constants; apart from SH at zero, each is a distinct single bit.
 */
namespace ServerFramework
{
	public static class RequestKind
	{
		public const int
			SH									= 0x0,
			AUTH								= 0x1,
			GET 								= 0x2,
			POST		 						= 0x4,
			PURCHASE 							= 0x8,
			GAME_PLAY 							= 0x10,
			ACHIEVE 							= 0x20,
			MOVE_ACCOUNT 						= 0x40,
			GHOST_MANAGER						= 0x80,
			ONLINE_ARCADE						= 0x100;
	}
}
