using System;

namespace ServerFramework
{
	public enum AuthStatus
	{
		None,
		Failed,
		Authenticated,
		Authenticating,
		NickChanging
	}
	
	/// <summary>
	/// Request priority.
	/// </summary>
	public enum RequestPriority
	{
		/// <summary>
		/// Употребляется по умолчанию.
		/// </summary>
		Default = 0,
		/// <summary>
		/// Last takes 1 and Latest 2 implicitly, so numeric order runs FirstAndForemost, First,
		/// Default, Last, Latest.
		/// </summary>
		Last,
		Latest,
		First = -1,
		FirstAndForemost = -2
	}
	
	
	/// <summary>
	/// Типы, определяющие способ обработки запроса менеджером.
	/// </summary>
	[Flags]
	public enum RequestType
	{
		Merge = 1,
		MergeSame = 2,
		Queue = 4,
		QueueSame = 8,
		Single = 16,
		Mix = 32,
		PreDelete = 64,
		GetOppHistory = 128
	}
}
