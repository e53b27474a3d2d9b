/*
 * Asks the server for state as request 3287, with no payload, and parses four values from the
 * reply. Same-ID requests can be merged by Mix, which chains their callbacks. Clone copies the
 * callback and the type. Parse returns an object array of progress, nextElite, a flag and
 * bestScore, or null if any read fails.
 */
using ServerFramework.DBArrays;
using UnityEngine;

#pragma warning disable 219, 414, 169

namespace ServerFramework
{
    public class DailyGetState : System.ICloneable, IServerRequest
    {
        private const RequestType _RG_TYPE = RequestType.PreDelete | RequestType.Merge;

        /// <summary>
        /// Runs the one-argument constructor first, which sets the callback and the default Merge |
        /// Mix type, then replaces that type with the one passed in.
        /// </summary>
        public DailyGetState (ServerRqCallBack callBack, RequestType requestType) : this (callBack)
        {
            RequestType = requestType;
        }


        public DailyGetState(ServerRqCallBack callBack)
        {
            CallBack = callBack;
            // Merge and Mix are combined with a bitwise OR, so the type carries both flags unless
            // the two-argument constructor overrides it.
            RequestType = RequestType.Merge	| RequestType.Mix;
        }

        #region IServerRequest interface

        public object Clone()
        {
            // The copy gets the same callback delegate and type, so any callback chain already
            // built by Mix carries over.
            return new DailyGetState(CallBack, RequestType);
        }

        public int RequestID
        {
            get
            {
                return 3287;
            }
        }

        public int KindID
        {
            get
            {
                return RequestKind.GAME_PLAY;
            }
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
            get
            {
                return null;
            }
        }

        public RequestType RequestType
        {
            get;
            private set;
        }

        /// <summary>
        /// Only a request with the same ID is absorbed. Its non-null callback is combined with this
        /// one, and returning true reports that the merge took place.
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
        /// parse result of our request.
        /// this function parse Int(progress), Int(nextElite), Bool(firstPass), Int(bestScore)
        /// </summary>
        /// <param name="cursor">pointer to the current position in the string which holds the server responce.
        /// this position will be moved on 1 element by each called Read function.</param>
        /// <param name="answer">server answer which has to be parsed.</param>
        /// <returns>results of read operation.</returns>
        public object Parse(ref int cursor, ref string answer)
        {
            int progress, nextElite, fp, bestScore;
            if (Parser.ReadInt(ref cursor, ref answer, out progress) && Parser.ReadInt(ref cursor, ref answer, out nextElite) &&
                Parser.ReadInt(ref cursor, ref answer, out fp) && Parser.ReadInt(ref cursor, ref answer, out bestScore))
            {
                // The third value arrives as an int and is turned into a bool: any value above
                // zero is true, so 0 or -1 gives false.
                return new object[]{progress, nextElite, fp > 0, bestScore};
            }
            return null;
        }

        #endregion
    }
}
