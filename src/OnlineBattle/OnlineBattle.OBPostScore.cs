/*
 * Posts a player's score for a game as game-play request 5893, signing the values with a SHA-512
 * digest built from them. The constructor computes the whole payload once. Mix returns false, so
 * each post stays separate, and Parse reads three integers from the reply.
 */
using Extensions.ExtensionsFW;
using ServerFramework;
using ServerFramework.DBArrays;
using System;

namespace OnlineBattle
{
    public class OBPostScore : ICloneable, ServerFramework.IServerRequest
	{
		/// <summary>
		/// The payload order is gameID, plID, score, digest, oppScore. The digest input uses a
		/// different order: plID, the fixed salt string, gameID, gameHash, score, court as an int,
		/// bet and oppScore, all joined with no separators. With plID 7, gameID 42, gameHash "ab",
		/// score 300, court 1, bet 50 and oppScore 250, the hashed text is 7, then the salt, then
		/// 42ab300150250. Court and bet go only into the digest and are not sent as fields of their
		/// own.
		/// </summary>
		public OBPostScore(int gameID, int plID, int score, string gameHash, Court court, int bet, int oppScore, ServerFramework.ServerRqCallBack callBack)
		{
			CallBack = callBack;

			RequestData = new string[] {
				gameID + "",
				plID + "",
				score + "",
				Extensions.ExtensionsFW.Hash.SHA512_Encode(string.Format("{0}{1}{2}{3}{4}{5}{6}{7}",
				                                                         plID,
				                                                         "<score-hash-salt>",
				                                                         gameID,
				                                                         gameHash,
				                                                         score,
				                                                         ((int)court),
				                                                         bet,
				                                                         oppScore)),
				oppScore+""
			};
		}

		public int RequestID
		{
			get
			{
				return 5893;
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

        /// <summary>
        /// Always returns false, so this post is never combined with another request.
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
        /// this function parse Int, Int, Int
        /// </summary>
        /// <param name="cursor">pointer to the current position in the string which holds the server responce.
        /// this position will be moved on 1 element by each called Read function.</param>
        /// <param name="answer">server answer which has to be parsed.</param>
        /// <returns>results of read operation.</returns>
        public object Parse(ref int cursor, ref string answer)
        {
            // The three ints are written straight into the array elements through out. The &&
            // chain stops at the first failed read, and then a ParseError is returned instead of
            // the array.
            int[] responce = new int[3];
            if (ServerFramework.Parser.ReadInt(ref cursor, ref answer, out responce[0]) && ServerFramework.Parser.ReadInt(ref cursor, ref answer, out responce[1]) && ServerFramework.Parser.ReadInt(ref cursor, ref answer, out responce[2]))
            {
                return responce;
            }
            else
                return new ServerFramework.ServerErrors.ParseError();
        }

        #endregion
    }
}
