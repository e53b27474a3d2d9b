using System;

namespace OnlineBattle
{
    /// <summary>
    /// Joins an existing battle by its ID, on a given court and with a given stake.
    /// </summary>
    public class OBConnectGame : System.ICloneable, ServerFramework.IServerRequest
	{
        public OBConnectGame(int gameID, Court courtID, int bet, ServerFramework.ServerRqCallBack callBack)
        {
            CallBack = callBack;

            // The order is gameID, then court as an int, then bet.
            RequestData = new string[] { gameID + "", ((int)courtID) + "", bet + "" };
        }

        public int RequestID
        {
            get
            {
                return 5469;
            }
        }

        public int KindID
        {
            get
            {
                return ServerFramework.RequestKind.GAME_PLAY;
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
        /// this function parse Int(personal code), Int(rating)
        /// </summary>
        /// <param name="cursor">pointer to the current position in the string which holds the server responce.
        /// this position will be moved on 1 element by each called Read function.</param>
        /// <param name="answer">server answer which has to be parsed.</param>
        /// <returns>results of read operation.</returns>
        public object Parse(ref int cursor, ref string answer)
        {
            int pCode, rating;
            // The result is {pCode, rating} when both ints read. If either read fails, the result
            // is a ParseError, with no partial array.
            if (ServerFramework.Parser.ReadInt(ref cursor, ref answer, out pCode) && ServerFramework.Parser.ReadInt(ref cursor, ref answer, out rating))
            {
                return new object[]{pCode, rating};
            }
            else
                return new ServerFramework.ServerErrors.ParseError();
        }

        #endregion
    }
}
