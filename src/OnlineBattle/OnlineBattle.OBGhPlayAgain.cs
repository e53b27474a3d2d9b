/*
 * Sends a game-play request, ID 2168, carrying a court and a game ID, and turns the server's reply
 * into a dictionary of eleven named fields. The constructor sets the payload, the Merge type and
 * the callback once. The framework reads them back through IServerRequest and later calls Parse
 * with the response text and a shared cursor. Parse reads the fields strictly in order. On the
 * first field that fails, it passes the cursor to Parser.ReadAllRequestData and returns a NoGhost
 * error.
 */
using Extensions.ExtensionsFW;
using ServerFramework;
using ServerFramework.DBArrays;
using System;
using System.Collections.Generic;


namespace OnlineBattle
{
    public class OBGhPlayAgain : ICloneable, ServerFramework.IServerRequest
	{
        /// <summary>
        /// The payload is two strings: the court cast to its integer value, then gID. For example,
        /// court value 1 and gID 240 send {"1", "240"}.
        /// </summary>
        public OBGhPlayAgain(Court court, int gID, ServerFramework.ServerRqCallBack callBack)
        {
            RequestType = ServerFramework.RequestType.Merge;
            CallBack = callBack;
            RequestData = new string[] { ((int)court) + "", gID + "" };
        }

        public int RequestID
        {
            get
            {
                return 2168;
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
            get;
            private set;
        }

        /// <summary>
        /// Returns false for every other request, so this request is not merged and its callback is
        /// never combined with another.
        /// </summary>
        public bool Mix(ServerFramework.IServerRequest other)
        {
            return false;
        }

        /// <summary>
        /// Set only by the constructor; since Mix absorbs nothing, this stays the single callback
        /// that was passed in.
        /// </summary>
        public ServerFramework.ServerRqCallBack CallBack
        {
            get;
            private set;
        }

        /// <summary>
        /// parse result of our request.
        /// this function parse Int(id), String(name), Int(lvl), Int(exp),
        /// Int(rating), String(bin), Int(shoot), Int(hit), Int(flawless),
        /// String(hash), Int(timestamp)
        /// </summary>
        /// <param name="cursor">pointer to the current position in the string which holds the server responce.
        /// this position will be moved on 1 element by each called Read function.</param>
        /// <param name="answer">server answer which has to be parsed.</param>
        /// <returns>results of read operation.</returns>
        public object Parse(ref int cursor, ref string answer)
        {
            // tmp holds each int field and str each string field in turn, so a value has to be
            // stored before the next read overwrites it.
            int tmp;
            string str;
            ServerErrors.NoGhost err = new ServerErrors.NoGhost ();

            // Keys written on success are ID, Name, Level, ExpSc, ELORate, Bin, Shoot, Hit,
            // Flawless, Hash and TimeStamp. Callers must look values up by these exact strings and
            // cast them from object.
            System.Collections.Generic.Dictionary<string, object> dict = new System.Collections.Generic.Dictionary<string, object>();

            // Each Read call moves the shared cursor one element forward, so the order of these
            // reads must match the order of fields in the answer. A reordered read would store
            // values under the wrong keys or fail.
            if (!Parser.ReadInt(ref cursor, ref answer, out tmp))
            {
                // On any failed read, the rest of the response is handed to
                // Parser.ReadAllRequestData with the same ref cursor before the error object is
                // returned.
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return err;
            }
            dict["ID"] = tmp;
            if (!Parser.ReadString(ref cursor, ref answer, out str))
            {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return err;
            }
            dict["Name"] = str;
            if (!Parser.ReadInt(ref cursor, ref answer, out tmp))
            {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return err;
            }
            dict["Level"] = tmp;
            if (!Parser.ReadInt(ref cursor, ref answer, out tmp))
            {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return err;
            }
            dict["ExpSc"] = tmp;
            if (!Parser.ReadInt(ref cursor, ref answer, out tmp))
            {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return err;
            }
            dict["ELORate"] = tmp;
            if (!Parser.ReadString(ref cursor, ref answer, out str))
            {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return err;
            }
            // Bin is stored as the result of the Decode extension on the received string, not as
            // the raw text.
            dict["Bin"] = str.Decode();
            if (!Parser.ReadInt(ref cursor, ref answer, out tmp))
            {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return err;
            }
            dict["Shoot"] = tmp;
            if (!Parser.ReadInt(ref cursor, ref answer, out tmp))
            {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return err;
            }
            dict["Hit"] = tmp;
            if (!Parser.ReadInt(ref cursor, ref answer, out tmp))
            {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return err;
            }
            dict["Flawless"] = tmp;
            if (!Parser.ReadString(ref cursor, ref answer, out str))
            {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return err;
            }
            dict["Hash"] = str;
            if (!Parser.ReadInt(ref cursor, ref answer, out tmp))
            {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return err;
            }
            // This is the final field; the dictionary is returned only after all eleven reads have
            // succeeded.
            dict["TimeStamp"] = tmp;
            return dict;
        }

        #endregion
    }
}
