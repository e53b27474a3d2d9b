using Extensions.ExtensionsFW;
using ServerFramework;
using UnityEngine;


namespace OnlineBattle
{
    /// <summary>
    /// Reports that the opponent left and names the winner. The reply is a single int.
    /// </summary>
    public class OBOppDisconnect : System.ICloneable, IServerRequest
	{
        public OBOppDisconnect(int gameID, int plindx, int bet, Court court, string gameHash, int winnerID, ServerFramework.ServerRqCallBack callBack)
        {
            CallBack = callBack;
			Debug.Log("W" + winnerID);
			// The digest order is gameHash, plindx, the salt, gameID, court, bet. Here court comes
			// before bet, while OBDisconnectFromPhoton puts bet first, so the two requests cannot
			// share one builder. winnerID is sent in plain form and is not signed.
			RequestData = new string[] { gameID + "", plindx + "",
				Extensions.ExtensionsFW.Hash.SHA512_Encode(string.Format("{0}{1}{2}{3}{4}{5}", gameHash, plindx, "<score-hash-salt>", gameID, ((int)court), bet)),
				winnerID + ""};
        }

        public int RequestID
        {
            get
            {
                return 5486;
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
