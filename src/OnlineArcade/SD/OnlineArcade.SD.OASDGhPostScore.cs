using ServerFramework;
using Extensions.ExtensionsFW;


namespace OnlineArcade.SD
{
	/// <summary>
	/// Reports a practice-match result. On success the reply is {score, progress}; if either int
	/// fails to read, Parse returns null, not an error object.
	/// </summary>
	public class OASDGhPostScore : System.ICloneable, IServerRequest
	{
		public OASDGhPostScore(int win, int gameID, int stamp, string hash, ServerFramework.ServerRqCallBack callBack)
		{
			CallBack = callBack;
            RequestType = ServerFramework.RequestType.Merge;

            // The digest covers the salt, stamp, win, hash and gameID joined with no separator, in
            // that order, and any reordering changes it. Example: stamp 1700, win 1, hash "ab" and
            // gameID 42 hash the salt followed by "17001ab42".
            RequestData = new string[] {win + "",gameID + "",Extensions.ExtensionsFW.Hash.SHA512_Encode("<score-hash-salt>" + stamp + win + hash + gameID)};
		}

		public int RequestID
		{
			get
			{
				return 10021;
			}
		}

		public int KindID
		{
			get
			{
				return RequestKind.ONLINE_ARCADE;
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
        /// Always declines, so this request's data and callback are never combined with another.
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
