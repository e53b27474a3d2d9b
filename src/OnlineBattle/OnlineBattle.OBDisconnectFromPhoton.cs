using Extensions.ExtensionsFW;
using ServerFramework;

using ServerFramework.Server;



namespace OnlineBattle
{
    /// <summary>
    /// Carries the same fields as OBOppDisconnect except the winner. Its RequestID comes from a
    /// shared constant, not a literal.
    /// </summary>
    public class OBDisconnectFromPhoton : System.ICloneable, IServerRequest
	{
        public OBDisconnectFromPhoton(int gameID, int plindx, int bet, Court court, string gameHash, ServerFramework.ServerRqCallBack callBack)
        {
            CallBack = callBack;

            // The digest order is gameHash, plindx, the salt, gameID, bet, court. Bet comes before
            // court here, the reverse of OBOppDisconnect.
            RequestData = new string[] { gameID + "", plindx + "",
				Extensions.ExtensionsFW.Hash.SHA512_Encode(string.Format("{0}{1}{2}{3}{4}{5}", gameHash, plindx, "<score-hash-salt>", gameID, bet, (int) court)) };
        }

		public int RequestID
		{
			get
			{
				return ServerFramework.Server.RequestID.ChLC;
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
            get
            {
                return ServerFramework.RequestType.Merge;
            }
        }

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
        /// this function parse Int(new ELO Rating)
        /// </summary>
        /// <param name="cursor">pointer to the current position in the string which holds the server responce.
        /// this position will be moved on 1 element by each called Read function.</param>
        /// <param name="answer">server answer which has to be parsed.</param>
        /// <returns>results of read operation.</returns>
        public object Parse(ref int cursor, ref string answer)
        {
            int tmp;
            // One int, with a ParseError if it is absent.
            if (ServerFramework.Parser.ReadInt(ref cursor, ref answer, out tmp))
            {
                return tmp;
            }
            else
                return new ServerFramework.ServerErrors.ParseError();
        }

        #endregion
    }
}
