/*
 * Requests a ranked list of a given length as request 3293 and parses it into an array of
 * DailyChallengePlayer entries. Same-ID requests are merged by Mix, which chains their callbacks
 * onto one request. Parse reads a count, then four fields for each entry. On any failed read it
 * returns null, discarding the entries already read.
 */
using ServerFramework.DBArrays;
using UnityEngine;

#pragma warning disable 219, 414, 169

namespace ServerFramework
{
    public class DailyGetTop : System.ICloneable, IServerRequest
	{
        private const RequestType _RG_TYPE = RequestType.PreDelete | RequestType.Merge;

        public DailyGetTop(int length, ServerRqCallBack callBack)
		{
            CallBack = callBack;

            // length is sent as the only payload string; for example, 10 becomes {"10"}.
            RequestData = new string[] { length + "" };
		}


		public int RequestID
		{
			get
			{
                return 3293;
			}
		}

		public int KindID
		{
			get
			{
				return RequestKind.GAME_PLAY;
			}
		}

        #region IServerRequest interface

        public object Clone()
        {
            return null;
        }

		public RequestPriority Priority
		{
			get
			{
                return RequestPriority.Default;
			}
		}

		public string[] RequestData
		{
			get;
			private set;
		}

        public RequestType RequestType
        {
            get
            {
                // The getter returns Merge | Mix on every call, and with no setter the type cannot
                // vary between instances.
                return RequestType.Merge	| RequestType.Mix;
            }
        }

        /// <summary>
        /// Returns false for null or for a different RequestID. Otherwise the other request's
        /// callback, when present, is chained after this one and true is returned.
        /// </summary>
        public bool Mix(IServerRequest other)
        {
            if (other == null || other.RequestID != RequestID)
                return false;
            if (other.CallBack != null)
            {
                if (CallBack != null)
                    CallBack += other.CallBack;
                else
                    CallBack = other.CallBack;
            }
            return true;
        }

		public ServerRqCallBack CallBack
		{
			get;
			private set;
		}

        /// <summary>
        /// Holds one parsed row. Its fields are filled in place through the out arguments of the
        /// Parser reads, in the order Nick, Score, Rank, GID.
        /// </summary>
        public class DailyChallengePlayer
        {
            public string Nick;
            public int Score;
            public int Rank;
            public int GID;
        }


        /// <summary>
        /// parse result of our request.
        /// this function parse Int(qantity), (String(nick), Int(score), Int(rank), Int(gameID)) x qantity
        /// </summary>
        /// <param name="cursor">pointer to the current position in the string which holds the server responce.
        /// this position will be moved on 1 element by each called Read function.</param>
        /// <param name="answer">server answer which has to be parsed.</param>
        /// <returns>results of read operation.</returns>
        public object Parse(ref int cursor, ref string answer)
        {
            int length;
            if (Parser.ReadInt(ref cursor, ref answer, out length))
            {
                // The array size comes straight from the count the server sends. Every slot is
                // filled before the array is returned, since any failed read returns null instead.
                DailyChallengePlayer[] result = new DailyChallengePlayer[length];
                for (int i = 0; i < length; i++)
                {
                    result[i] = new DailyChallengePlayer();
                    // The || chain stops at the first failed read, so the later fields of that
                    // entry are not read. For length 2, a full reply is the count plus 8 fields.
                    if (!Parser.ReadString(ref cursor, ref answer, out result[i].Nick) || !Parser.ReadInt(ref cursor, ref answer, out result[i].Score) ||
						!Parser.ReadInt(ref cursor, ref answer, out result[i].Rank) || !Parser.ReadInt(ref cursor, ref answer, out result[i].GID))
						return null;
					// Null or empty nicks are left as read; other nicks get their underscores
					// replaced by spaces.
					if (!string.IsNullOrEmpty(result[i].Nick))
						result[i].Nick = result[i].Nick.Replace('_', ' ');
				}
                return result;
			}
            return null;
        }
        #endregion
    }
}
