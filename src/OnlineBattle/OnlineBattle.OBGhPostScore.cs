using Extensions.ExtensionsFW;
using ServerFramework;
using ServerFramework.DBArrays;
using System;

namespace OnlineBattle
{
    /// <summary>
    /// Reports a practice-match result. On success the reply is {score, progress}; a failed read
    /// returns null, not an error object.
    /// </summary>
    public class OBGhPostScore : ICloneable, IServerRequest
	{
		public OBGhPostScore(int win, int gameID, int stamp, string hash, ServerFramework.ServerRqCallBack callBack)
		{
            RequestType = ServerFramework.RequestType.Merge;
			CallBack = callBack;
			
			// The digest covers the salt, stamp, win, hash and gameID joined with no separator, in
			// that order. Example: stamp 1700, win 1, hash "ab" and gameID 42 hash the salt
			// followed by "17001ab42".
			RequestData = new string[] { win + "",gameID + "",Extensions.ExtensionsFW.Hash.SHA512_Encode("<score-hash-salt>" + stamp + win + hash + gameID) };
		}

		public int RequestID
		{
			get
			{
				return 2126;
			}
		}

		public int KindID
		{
			get
			{
				return RequestKind.GAME_PLAY;
			}
		}

        #region IServerRequest implementation

        public object Clone()
        {
            return null;
        }

        public ServerFramework.RequestPriority Priority
        {
            get
            {
                return ServerFramework.RequestPriority.Default;
            }
        }

        public string[] RequestData
        {
            get;
            private set;
        }

        public ServerFramework.RequestType RequestType
        {
            get;
            private set;
        }

        /// <summary>
        /// Always declines, so the request is never combined with another.
        /// </summary>
        public bool Mix(ServerFramework.IServerRequest other)
        {
            return false;
        }

        public ServerFramework.ServerRqCallBack CallBack
        {
            get;
            private set;
        }

        /// <summary>
        /// parse result of our request.
        /// this function parse Int(score), Int(progress)
        /// </summary>
        /// <param name="cursor">pointer to the current position in the string which holds the server responce.
        /// this position will be moved on 1 element by each called Read function.</param>
        /// <param name="answer">server answer which has to be parsed.</param>
        /// <returns>results of read operation.</returns>
        public object Parse(ref int cursor, ref string answer)
        {
            int score, progress;
            if (!Parser.ReadInt(ref cursor, ref answer, out score))
                return null;
            if (!Parser.ReadInt(ref cursor, ref answer, out progress))
            {
                return null;
            }
            return new int[] { score, progress };
        }

        #endregion
    }
}
