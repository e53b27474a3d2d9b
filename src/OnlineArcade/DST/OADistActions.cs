/*
 * Defines five online arcade requests. Each is an IServerRequest whose constructor turns its
 * arguments into the RequestData string array and stores the callback, and whose Parse turns the
 * server answer into a typed result. All five report KindID ONLINE_ARCADE, default priority and
 * RequestType Merge, and differ by their fixed RequestID. The score and disconnect requests also
 * send a SHA-512 digest of their fields joined with a key string, so the field order inside each
 * digest matters. Parse reads through the shared ref cursor and returns ServerErrors.ParseError as
 * soon as a field fails to read.
 */
using UnityEngine;
using System;
using ServerFramework;
using Extensions;
using Extensions.JSON;
using SuperHoops.MatchTools;
namespace OnlineArcade.DST
{
    // 10110 - Buscar rival (Verdadero PvP)
    public class ADDistCreateGame : ICloneable, IServerRequest
    {
        /// <summary>
        /// Court is sent as its integer enum value, so RequestData is [court, bet]; court value 2
        /// with bet 100 gives {"2", "100"}.
        /// </summary>
        public ADDistCreateGame(Court court, int bet, ServerRqCallBack callBack) {
            RequestData = new string[] { ((int)court).ToString(), bet.ToString() };
            CallBack = callBack;
        }
        public object Clone() {
            return null;
        }
        #region IServerRequest implementation
        /// <summary>
        /// Each class in this file returns its own constant here; apart from the constructor and
        /// Parse, every other member is the same across the five classes.
        /// </summary>
        public int RequestID
        {
            get
            {
                return 10110;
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
            get
            {
                return RequestType.Merge;
            }
        }
 
        /// <summary>
        /// Returns false for every argument, including another instance of this class.
        /// </summary>
        public bool Mix(IServerRequest other) {
            return false;
        }
        public ServerRqCallBack CallBack
        {
            get;
            private set;
        }
        /// <summary>
        /// Returns object[] with [0] -> int gameID; [1] -> int bet; [2] -> string
        /// </summary>
        public object Parse(ref int cursor, ref string answer) {
            // The answer must hold an int game id, an int bet and a string, in that order. The &&
            // chain stops at the first failed read. Failure returns a ParseError object rather
            // than throwing, so the receiver has to check which type it got.
            int opGameID;
            int opBet;
            string opEmail;
            if (Parser.ReadInt(ref cursor, ref answer, out opGameID) &&
                    Parser.ReadInt(ref cursor, ref answer, out opBet) &&
                    Parser.ReadString(ref cursor, ref answer, out opEmail)) {
                return new object[] { opGameID, opBet, opEmail };
            }
            return new ServerErrors.ParseError();
        }
        #endregion
    }

    // 10112 - Conectarse a partida (Verdadero PvP)
    public class ADDistConnectToGame : ICloneable, IServerRequest
    {
        /// <summary>
        /// RequestData is [gameID, court, bet], with the game id first; gameID 42, court 1 and bet
        /// 50 give {"42", "1", "50"}.
        /// </summary>
        public ADDistConnectToGame(int gameID, Court court, int bet, ServerRqCallBack callBack) {
            RequestData = new string[] { gameID.ToString(), ((int)court).ToString(), bet.ToString() };
            CallBack = callBack;
        }
        public object Clone() {
            return null;
        }
        #region IServerRequest implementation
        public int RequestID
        {
            get
            {
                return 10112;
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
            get
            {
                return RequestType.Merge;
            }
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
        /// Returns object[] with [0] -> int gameID; [1] -> int btl
        /// </summary>
        public object Parse(ref int cursor, ref string answer) {
            // Both ints are required. On success the array holds the boxed game id at [0] and btl
            // at [1].
            int gameID;
            int btl = 0;
            if (Parser.ReadInt(ref cursor, ref answer, out gameID) &&
                    Parser.ReadInt(ref cursor, ref answer, out btl)) {
                return new object[] { gameID, btl };
            }
            return new ServerErrors.ParseError();
        }
        #endregion
    }

    // 10115 - Mandar puntuaje al disconnect (Verdadero PvP)
    public class ADDistPostScore : ICloneable, IServerRequest
    {
        /// <summary>
        /// RequestData is [gameID, plID, score, digest, oppScore]. The digest joins the key string,
        /// gameID, gameHash, score, court, bet and oppScore with no separators and leaves out plID.
        /// For example, gameID 42, gameHash "h", score 10, court 1, bet 50 and oppScore 7 hash the
        /// key followed by "42h101507", so changing any value or the order changes the digest.
        /// </summary>
        public ADDistPostScore(int gameID, int plID, int score, string gameHash, Court court, int bet, int oppScore, ServerRqCallBack callBack) {
            CallBack = callBack;
            RequestData = new string[] { gameID.ToString(), plID.ToString(), score.ToString(), Extensions.ExtensionsFW.Hash.SHA512_Encode(
                string.Format("{0}{1}{2}{3}{4}{5}{6}",
                                  "SECRET_KEY_PLACEHOLDER", gameID, gameHash, score, (int)court, bet, oppScore)), oppScore.ToString() };
        }
        public object Clone() {
            return null;
        }
        #region IServerRequest implementation
        public int RequestID
        {
            get
            {
                return 10115;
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
            get
            {
                return RequestType.Merge;
            }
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
        /// Parses the answer and return int[] with [0] -> Amount; [1] -> oldElo; [2] -> newElo
        /// </summary>
        public object Parse(ref int cursor, ref string answer) {
            // The ints are read straight into the array slots. If any read fails, the partly
            // filled array is dropped and a ParseError is returned.
            int[] result = new int[3];
            if (Parser.ReadInt(ref cursor, ref answer, out result[0]) &&
                    Parser.ReadInt(ref cursor, ref answer, out result[1]) &&
                    Parser.ReadInt(ref cursor, ref answer, out result[2])) {
                return result;
            }
            return new ServerErrors.ParseError();
        }
        #endregion
    }

    // 10116 - Enviar resultados del disconnect POST (Verdadero PvP)
    public class ADDistDisconnectPost : ICloneable, IServerRequest
    {
        /// <summary>
        /// This digest puts gameHash and plindx before the key string and ends with court then bet.
        /// For example, gameHash "h", plindx 1, gameID 42, court 2 and bet 50 hash "h1", then the
        /// key, then "42250". winnerID is sent in clear after the digest, is not part of it, and is
        /// also written to the Unity log.
        /// </summary>
        public ADDistDisconnectPost(int gameID, int plindx, int bet, Court court, string gameHash, int winnerID, ServerRqCallBack callBack) {
            CallBack = callBack;
            Debug.Log("W" + winnerID);
            RequestData = new string[] { gameID.ToString(), plindx.ToString(),
                Extensions.ExtensionsFW.Hash.SHA512_Encode(
                string.Format("{0}{1}{2}{3}{4}{5}", gameHash, plindx,
                              "SECRET_KEY_PLACEHOLDER", gameID, (int)court, bet)), winnerID.ToString() };
        }
        public object Clone() {
            return null;
        }
        #region IServerRequest implementation
        public int RequestID
        {
            get
            {
                return 10116;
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
            get
            {
                return RequestType.Merge;
            }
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
        /// Returns int with resultPay
        /// </summary>
        public object Parse(ref int cursor, ref string answer) {
            // The single int answer is returned boxed as object; if it cannot be read, a
            // ParseError is returned instead.
            int resultPay;
            if (Parser.ReadInt(ref cursor, ref answer, out resultPay)) {
                return resultPay;
            }
            return new ServerErrors.ParseError();
        }
        #endregion
    }

    // 10119 - Avisar al servidor que el jugador se desconecto de Photon en PvP (Verdadero PvP)
    public class ADDistDisconnectFromPhoton : ICloneable, IServerRequest
    {
        /// <summary>
        /// Same layout as the disconnect post without winnerID, but the digest ends with bet then
        /// court. For example, gameHash "h", plindx 1, gameID 42, bet 50 and court 2 hash "h1",
        /// then the key, then "42502".
        /// </summary>
        public ADDistDisconnectFromPhoton(int gameID, int plindx, int bet, Court court, string gameHash, ServerRqCallBack callBack) {
            CallBack = callBack;
            RequestData = new string[] { gameID.ToString(), plindx.ToString(),
                Extensions.ExtensionsFW.Hash.SHA512_Encode(
                string.Format("{0}{1}{2}{3}{4}{5}", gameHash, plindx,
                              "SECRET_KEY_PLACEHOLDER", gameID, bet, (int)court)) };
        }
        public object Clone() {
            return null;
        }
        #region IServerRequest implementation
        public int RequestID
        {
            get
            {
                return 10119;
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
            get
            {
                return RequestType.Merge;
            }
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
        /// returns int with cheater
        /// </summary>
        public object Parse(ref int cursor, ref string answer) {
            // Returns the one int read from the answer, boxed, or a ParseError if it is absent.
            int cheater;
            if (Parser.ReadInt(ref cursor, ref answer, out cheater)) {
                return cheater;
            }
            return new ServerErrors.ParseError();
        }
        #endregion
    }
}
