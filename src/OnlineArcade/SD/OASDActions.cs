/*
 * Defines the SD-namespace online arcade requests: search (10010), connect (10012), score post
 * (10015), disconnect post (10016), disconnect notice (10019) and opponent data (10020). Each
 * builds its RequestData in the constructor, stores the callback, and reports KindID
 * ONLINE_ARCADE, default priority and RequestType Merge. The first five match the OnlineArcade.DST
 * classes field for field, digest layouts included, and differ only in RequestID. OASDGhCreateGame
 * returns a plain Dictionary with its binary field decoded through BinaryDecoder. Failed parses
 * return ServerErrors.ParseError, or NoGhost for the opponent data request.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ServerFramework;
using Extensions;
using Extensions.JSON;
using SuperHoops.MatchTools;
using ServerFramework.Database;
namespace OnlineArcade.SD
{
    // 10010 - Buscar rival
    public class OASDCreateGame : ICloneable, IServerRequest
    {
        /// <summary>
        /// Sends [court as int, bet]; court value 3 with bet 200 gives {"3", "200"}.
        /// </summary>
        public OASDCreateGame(Court court, int bet, ServerRqCallBack callBack) {
            RequestData = new string[] { ((int)court).ToString(), bet.ToString() };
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
                // Only this number separates the class from ADDistCreateGame, whose constructor
                // and Parse are identical.
                return 10010;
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
        /// Returns object[] with [0] -> int gameID; [1] -> int bet; [2] -> string
        /// </summary>
        public object Parse(ref int cursor, ref string answer) {
            // The answer must hold an int game id, an int bet and a string, in that order. The
            // object[] holds the two ints boxed, so the receiver has to cast them back to int.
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

    // 10012 - Conexión e inicio de partida
    public class OASDConnectToGame : ICloneable, IServerRequest
    {
        /// <summary>
        /// The game id leads the data; gameID 42, court 1 and bet 50 give {"42", "1", "50"}.
        /// </summary>
        public OASDConnectToGame(int gameID, Court court, int bet, ServerRqCallBack callBack) {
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
                return 10012;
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
            // Both ints must be read. btl is stored at index 1 only if the game id before it was
            // read first.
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

    // 10015 - Enviar puntuaje al desconectarse (Simulacion PvP)
    public class OASDPostScore : ICloneable, IServerRequest
    {
        /// <summary>
        /// The payload is [gameID, plID, score, digest, oppScore]. plID is sent but is not part of
        /// the digest input.
        /// </summary>
        public OASDPostScore(int gameID, int plID, int score, string gameHash, Court court, int bet, int oppScore, ServerRqCallBack callBack) {
            CallBack = callBack;
            // The digest input joins the key string, gameID, gameHash, score, court, bet and
            // oppScore with no separators. For example, gameID 7, gameHash "x", score 3, court 0,
            // bet 10 and oppScore 5 give the key followed by "7x30105".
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
                return 10015;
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
            // The ints are read directly into the array slots. A failure on any of the three reads
            // drops the array and returns a ParseError.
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

    // 10016 - Enviar resultados del disconnect POST (Simulacion PvP)
    public class OASDDisconnectPost : ICloneable, IServerRequest
    {
        /// <summary>
        /// winnerID is the last item, sent in clear and logged. It is not in the digest, which
        /// covers only gameHash, plindx, the key, gameID, court and bet.
        /// </summary>
        public OASDDisconnectPost(int gameID, int plindx, int bet, Court court, string gameHash, int winnerID, ServerRqCallBack callBack) {
            CallBack = callBack;
            Debug.Log("W" + winnerID);
            // The format order is gameHash, plindx, key, gameID, court, bet. For example, gameHash
            // "x", plindx 0, gameID 7, court 2 and bet 10 hash "x0", then the key, then "7210".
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
                return 10016;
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
            // The single int answer is returned boxed; a ParseError is returned when it is absent.
            int resultPay;
            if (Parser.ReadInt(ref cursor, ref answer, out resultPay)) {
                return resultPay;
            }
            return new ServerErrors.ParseError();
        }
        #endregion
    }

    // 10019 - Avisar al servidor que el jugador se desconecto de Photon en PvP (Simulacion PvP)
    public class OASDDisconnectFromPhoton : ICloneable, IServerRequest
    {
        /// <summary>
        /// Sends [gameID, plindx, digest]; unlike the disconnect post, no winner id is added.
        /// </summary>
        public OASDDisconnectFromPhoton(int gameID, int plindx, int bet, Court court, string gameHash, ServerRqCallBack callBack) {
            CallBack = callBack;
            // The digest ends with bet then court, the reverse of OASDDisconnectPost. For example,
            // gameHash "x", plindx 0, gameID 7, bet 10 and court 2 hash "x0", then the key, then
            // "7102".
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
                return 10019;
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
            // The single int comes back boxed as object; a failed read gives a ParseError.
            int cheater;
            if (Parser.ReadInt(ref cursor, ref answer, out cheater)) {
                return cheater;
            }
            return new ServerErrors.ParseError();
        }
        #endregion
    }

    // 10020 - Datos de oponente
    public class OASDGhCreateGame : ICloneable, IServerRequest
    {
        /// <summary>
        /// Only the court's integer value is sent. RequestType is set once here and has a private
        /// setter.
        /// </summary>
        public OASDGhCreateGame(Court court, ServerRqCallBack callBack) {
            RequestType = RequestType.Merge;
            CallBack = callBack;
            RequestData = new string[] { ((int)court).ToString() };
        }
        public object Clone() {
            return null;
        }
        #region IServerRequest implementation
        public int RequestID
        {
            get
            {
                return 10020;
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
        /// Parses the answer and returns a Dictionary with ID, Name, Level, ExpSc, ELORate, Bin, Shoot, Hit, Flawless, Hash and TimeStamp
        /// </summary>
        public object Parse(ref int cursor, ref string answer) {
            // Every failed read calls Parser.ReadAllRequestData on the cursor and returns the one
            // NoGhost created here, so a partly filled dictionary is never returned.
            ServerErrors.NoGhost ng = new ServerErrors.NoGhost();
            int val;
            string st;
            Dictionary<string, object> result = new Dictionary<string, object>();
            // Fields are read in the fixed order ID, Name, Level, ExpSc, ELORate, Bin, Shoot, Hit,
            // Flawless, Hash, TimeStamp. Name, Bin and Hash are strings and the rest are ints.
            if (!Parser.ReadInt(ref cursor, ref answer, out val)) {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return ng;
            }
            result["ID"] = val;
            if (!Parser.ReadString(ref cursor, ref answer, out st)) {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return ng;
            }
            result["Name"] = st;
            if (!Parser.ReadInt(ref cursor, ref answer, out val)) {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return ng;
            }
            result["Level"] = val;
            if (!Parser.ReadInt(ref cursor, ref answer, out val)) {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return ng;
            }
            result["ExpSc"] = val;
            if (!Parser.ReadInt(ref cursor, ref answer, out val)) {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return ng;
            }
            result["ELORate"] = val;
            if (!Parser.ReadString(ref cursor, ref answer, out st)) {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return ng;
            }
            // Bin arrives as text whose first character picks the scheme in BinaryDecoder.Decode.
            // An empty string or an unknown tag stores an empty byte array. Malformed content can
            // throw from the decoder instead of producing NoGhost.
            result["Bin"] = ServerFramework.BinaryDecoder.Decode(st);
            if (!Parser.ReadInt(ref cursor, ref answer, out val)) {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return ng;
            }
            result["Shoot"] = val;
            if (!Parser.ReadInt(ref cursor, ref answer, out val)) {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return ng;
            }
            result["Hit"] = val;
            if (!Parser.ReadInt(ref cursor, ref answer, out val)) {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return ng;
            }
            result["Flawless"] = val;
            if (!Parser.ReadString(ref cursor, ref answer, out st)) {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return ng;
            }
            result["Hash"] = st;
            if (!Parser.ReadInt(ref cursor, ref answer, out val)) {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return ng;
            }
            result["TimeStamp"] = val;
            // The Dictionary is returned as is, not wrapped in a JsonObject as in
            // OADistGhCreateGame.ParseGameData, and its keys start with capitals.
            return result;
        }
        #endregion
    }
}
