using System;

namespace OnlineBattle
{
    /// <summary>
    /// Opens an online battle on a court with a stake. The reply carries the game ID, a personal
    /// code and the game hash.
    /// </summary>
    public class OBCreateGame : System.ICloneable, ServerFramework.IServerRequest
	{
        public OBCreateGame(Court courtID, int bet, ServerFramework.ServerRqCallBack callBack)
        {
            CallBack = callBack;
            // The court goes first, as its integer value, then the bet.
            RequestData = new string[] { ((int)courtID) + "", bet + "" };
        }

        public int RequestID
        {
            get
            {
                return 5489;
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

        /// <summary>
        /// Always declines, so each battle request goes out on its own.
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
        /// this function parse Int(id), Int(personal code), String(hash)
        /// </summary>
        /// <param name="cursor">pointer to the current position in the string which holds the server responce.
        /// this position will be moved on 1 element by each called Read function.</param>
        /// <param name="answer">server answer which has to be parsed.</param>
        /// <returns>results of read operation.</returns>
        public object Parse(ref int cursor, ref string answer)
        {
            int id, pCode;
            string hash;
            // The && chain stops at the first failed read. The result is {id, pCode, hash} only
            // when all three reads succeed; otherwise it is a ParseError.
            if (ServerFramework.Parser.ReadInt(ref cursor, ref answer, out id) && ServerFramework.Parser.ReadInt(ref cursor, ref answer, out pCode) && ServerFramework.Parser.ReadString(ref cursor, ref answer, out hash))
            {
                return new object[]{id, pCode, hash};
            }
            else
                return new ServerFramework.ServerErrors.ParseError();
        }

        #endregion
    }
}
