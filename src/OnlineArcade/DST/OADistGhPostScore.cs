/*
 * Sends request 10121 with a win value, a game id and a SHA-512 digest that ties them to a stamp
 * and hash, then reads back two ints from the answer.
 */
using UnityEngine;
using System;
using ServerFramework;
using Extensions;
using Extensions.JSON;
using SuperHoops.MatchTools;
namespace OnlineArcade.DST
{
    public class OADistGhPostScore : ICloneable, IServerRequest
    {
        public OADistGhPostScore(int win, int gameID, int stamp, string hash, ServerRqCallBack callBack) {
            RequestType = RequestType.Merge;
            CallBack = callBack;
            // The digest input is the key string followed by stamp, win, hash and gameID, with no
            // separators. For example, stamp 123, win 1, hash "ab" and gameID 9 give the key
            // followed by "1231ab9". The stamp and hash travel only inside the digest.
            RequestData = new string[] { win.ToString(), gameID.ToString(),
                Extensions.ExtensionsFW.Hash.SHA512_Encode(
                "SECRET_KEY_PLACEHOLDER" + stamp + win + hash + gameID)
            };
        }
        public object Clone() {
            return null;
        }
        #region IServerRequest implementation
        public int RequestID
        {
            get
            {
                return 10121;
            }
        }
        public int KindID
        {
            get
            {
                return RequestKind.ONLINE_ARCADE;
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
            get;
            private set;
        }
        public RequestType RequestType
        {
            get;
            private set;
        }
    
        public bool Mix(IServerRequest other) {
            return false;
        }
        public ServerRqCallBack CallBack
        {
            get;
            private set;
        }
        /// <summary>
        /// Parses the answer and returns int[] with [0] stamp [1] elo, or null
        /// </summary>
        public object Parse(ref int cursor, ref string answer) {
            // Unlike the other requests here, a failed read returns null rather than a ParseError,
            // so the callback must treat null as failure. Success gives int[] {stamp, elo}.
            int stamp, elo;
            if (!Parser.ReadInt(ref cursor, ref answer, out stamp) ||
                    !Parser.ReadInt(ref cursor, ref answer, out elo)) {
                return null;
            }
            return new int[] { stamp, elo };
        }
        #endregion
    }
}
