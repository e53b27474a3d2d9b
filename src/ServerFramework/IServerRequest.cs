/*
 * Describes a server request that can be cloned, combined with another through Mix, and parse its
 * answer text.
 */
using System;

namespace ServerFramework
{
	public interface IServerRequest: ICloneable
	{
		int RequestID {get;}
		
		int KindID {get;}
		
		RequestPriority Priority {get;}

		string[] RequestData { get;}
			
		RequestType RequestType { get;}
		
		bool Mix(IServerRequest other);
		
		ServerRqCallBack CallBack {get;}
		
		object Parse(ref int cursor, ref string answer);
	}
}
