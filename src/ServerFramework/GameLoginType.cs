/*
 * Login methods as combinable bit flags, with zero meaning none is chosen.
 */
using System;

namespace ServerFramework
{
	[Flags]
	public enum GameLoginType
	{
		NotChoosed = 0,
		DeviceID = 1,
		Facebook = 2,
		GooglePlayServices = 8
	}
}
