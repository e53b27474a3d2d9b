using Extensions.ExtensionsFW;
using ServerFramework;
using ServerFramework.DBArrays;
using System;
using System.Collections.Generic;


namespace OnlineBattle
{
    /// <summary>
    /// Fetches a recorded opponent for the tutorial. It sends no parameters.
    /// </summary>
    public class OBGhForTutor : ICloneable, IServerRequest
	{
        public OBGhForTutor(ServerFramework.ServerRqCallBack callBack)
        {
            CallBack = callBack;
        }

		public int RequestID
		{
			get
			{
				return 4175;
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

		/// <summary>
		/// Null means nothing is sent beyond the request and kind IDs.
		/// </summary>
		public string[] RequestData
		{
			get
			{
				return null;
			}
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
        /// this function parse String(name), Int(lvl), Int(exp),
        /// Int(rating), String(bin), Int(shoot), Int(hit), Int(flawless)
        /// </summary>
        /// <param name="cursor">pointer to the current position in the string which holds the server responce.
        /// this position will be moved on 1 element by each called Read function.</param>
        /// <param name="answer">server answer which has to be parsed.</param>
        /// <returns>results of read operation.</returns>
        public object Parse(ref int cursor, ref string answer)
        {
            // Eight fields are read, with no ID, Hash or TimeStamp, unlike the other ghost
            // replies. The keys that are present match theirs. Any failed read returns NoGhost.
            int tmp;
            string str;
            ServerErrors.NoGhost err = new ServerErrors.NoGhost ();

            Dictionary<string, object> dict = new Dictionary<string, object>();

			if (!Parser.ReadString(ref cursor, ref answer, out str))
				return err;
			dict["Name"] = str;
			if (!Parser.ReadInt(ref cursor, ref answer, out tmp))
				return err;
			dict["Level"] = tmp;
			if (!Parser.ReadInt(ref cursor, ref answer, out tmp))
				return err;
			dict["ExpSc"] = tmp;
			if (!Parser.ReadInt(ref cursor, ref answer, out tmp))
				return err;
			dict["ELORate"] = tmp;
			if (!Parser.ReadString(ref cursor, ref answer, out str))
				return err;
			// Bin is stored after Decode(), the same as in the other ghost parsers.
			dict["Bin"] = str.Decode();
			if (!Parser.ReadInt(ref cursor, ref answer, out tmp))
				return err;
			dict["Shoot"] = tmp;
			if (!Parser.ReadInt(ref cursor, ref answer, out tmp))
				return err;
			dict["Hit"] = tmp;
			if (!Parser.ReadInt(ref cursor, ref answer, out tmp))
				return err;
			dict["Flawless"] = tmp;


            return dict;
        }

        #endregion
    }
}
