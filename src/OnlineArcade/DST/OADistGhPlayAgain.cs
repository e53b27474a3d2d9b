/*
 * Sends request 10122 with a court and a game id and decodes the answer with
 * OADistGhCreateGame.ParseGameData, so it yields the same JsonObject or NoGhost result as that
 * request.
 */
using UnityEngine;
using System;
using ServerFramework;
using Extensions;
using Extensions.JSON;
using SuperHoops.MatchTools;
namespace OnlineArcade.DST
{
    public class OADistGhPlayAgain : ICloneable, IServerRequest
    {
        /// <summary>
        /// RequestData is [court, gID] in constructor order; court 1 with gID 42 gives {"1", "42"}.
        /// </summary>
        public OADistGhPlayAgain(Court court, int gID, ServerRqCallBack callBack) {
            RequestType = RequestType.Merge;
            CallBack = callBack;
            RequestData = new string[] { ((int)court).ToString(), gID.ToString() };
        }
        public object Clone() {
            return null;
        }
        #region IServerRequest implementation
        public int RequestID
        {
            get
            {
                return 10122;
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
        /// Parses the answer and returns a JsonObject with data (BotPlayerData), id, ELORate, level, flawless, hit, hash and timeStamp
        /// </summary>
        public object Parse(ref int cursor, ref string answer) {
            // Does no parsing of its own, so any change to the answer layout in ParseGameData
            // applies here too.
            return OADistGhCreateGame.ParseGameData(ref cursor, ref answer);
        }
        #endregion

    }
}
