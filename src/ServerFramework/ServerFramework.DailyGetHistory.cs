/*
 * Requests history rows for a given time stamp as request 3284 and parses them into a fixed
 * three-row table. Requests with the same ID can be merged: Mix chains their callbacks onto one
 * request. Parse reads a row count, then three fields for each row, and pads the rows it did not
 * parse with placeholders so the caller gets three rows.
 */
using ServerFramework.DBArrays;
using UnityEngine;

#pragma warning disable 219, 414, 169

namespace ServerFramework
{
    public class DailyGetHistory : System.ICloneable, IServerRequest
	{
        private const RequestType _RG_TYPE = RequestType.GetOppHistory;

        public DailyGetHistory(int timeStamp, ServerRqCallBack callBack)
		{
            CallBack = callBack;

            RequestData = new string[] { timeStamp + "" };
		}


		public int RequestID
		{
			get
			{
                return 3284;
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

		public string[] RequestData
		{
			get;
			private set;
		}

		public RequestPriority Priority
		{
			get
			{
                return RequestPriority.Default;
			}
		}

        public RequestType RequestType
        {
            get
            {
                return RequestType.Merge;
            }
        }

        /// <summary>
        /// Accepts another request only if it has the same RequestID. Its callback, if not null, is
        /// then combined with this one as a multicast delegate, with this callback first and the
        /// other after.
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
        /// </summary>
        /// <param name="cursor">pointer to the current position in the string which holds the server responce.
        /// this position will be moved on 1 element by each called Read function.</param>
        /// <param name="answer">server answer which has to be parsed.</param>
        /// <returns>results of read operation.</returns>
        public object Parse(ref int cursor, ref string answer)
        {
            int count = 0;
            object[][] data = new object[3][];
			if (Parser.ReadInt(ref cursor, ref answer, out count))
			{
				// Rows past the third are not read.
				for (int i = 0; i < count && i < data.Length; i++)
				{
					data[i] = new object[3];
					string nick;
					int tmp;
					// A failed nick read leaves null in column 0. An empty nick becomes
					// string.Empty, and underscores become spaces, so "Big_Joe" is stored as "Big
					// Joe".
					if (!Parser.ReadString(ref cursor, ref answer, out nick))
					    data[i][0] = null;
					else
						data[i][0] = string.IsNullOrEmpty(nick) ? string.Empty : nick.Replace('_', ' ');
					// When the int read fails, the element is read again as a string into the
					// scratch nick variable, which moves the cursor past it before the next column
					// is read. On success, column 1 stores the ValidateOrFallBack result.
					if (!Parser.ReadInt(ref cursor, ref answer, out tmp))
					{
						data[i][1] = null;
						Parser.ReadString(ref cursor, ref answer, out nick);
					}
					else
						data[i][1] = Database.DatabaseShopOutfits.ValidateOrFallBack(tmp);
					// Column 2 follows the same pattern: null plus a scratch string read on
					// failure, otherwise the raw int.
					if (!Parser.ReadInt(ref cursor, ref answer, out tmp))
					{
						data[i][2] = null;
						Parser.ReadString(ref cursor, ref answer, out nick);
					}
					else
						data[i][2] = tmp;
				}
			}
            // Rows from count up to index 2 get { "", null, null }. With count 1, row 0 is parsed
            // and rows 1 and 2 become placeholders.
            for (int i = count; i < 3; i++)
            {
                data[i] = new object[3] { string.Empty, null, null };
            }
			return data;
		}

        #endregion
    }
}
