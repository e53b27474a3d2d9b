/*
 * Sends request 10120 with a court value and turns the answer into opponent game data. The static
 * ParseGameData does the decoding and is shared with OADistGhPlayAgain, so both requests expect
 * the same answer layout. It fills a BotPlayerData with the name, ball upgrade indices and shot
 * tuning values, the last taken from a Base64-encoded JSON block inside the answer. It returns a
 * JsonObject wrapping a dictionary of data, id, ELORate, level, flawless, hit, hash and timeStamp,
 * or a ServerErrors.NoGhost object as soon as any field is missing.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ServerFramework;
using Extensions;
using Extensions.JSON;
using SuperHoops.MatchTools;
namespace OnlineArcade.DST
{
    public class OADistGhCreateGame : ICloneable, IServerRequest
    {
        /// <summary>
        /// Only the court's integer value is sent. RequestType is assigned once here and has a
        /// private setter.
        /// </summary>
        public OADistGhCreateGame(Court court, ServerRqCallBack callBack) {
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
                return 10120;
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
            // Delegates to ParseGameData, so this request and OADistGhPlayAgain decode answers the
            // same way.
            return ParseGameData(ref cursor, ref answer);
        }
        public static object ParseGameData(ref int cursor, ref string answer) {
            // One NoGhost object is made per call. Every failure path calls
            // Parser.ReadAllRequestData on the same cursor and answer, then returns that object.
            ServerErrors.NoGhost ng = new ServerErrors.NoGhost();
            int val;
            string st;
            Dictionary<string, object> result = new Dictionary<string, object>();
            // The bot data and its SyncPack are created and stored under "data" before any read.
            // The dictionary is only returned after every field succeeds, so a failed parse never
            // hands out a partly filled bot.
            BotPlayerData data = new BotPlayerData();
            data.State = new APlayerState.SyncPack();
            result.Add("data", data);
            if (!Parser.ReadInt(ref cursor, ref answer, out val)) {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return ng;
            }
            result.Add("id", val);
            if (!Parser.ReadString(ref cursor, ref answer, out data.Name)) {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return ng;
            }
            // The name is copied into the sync state as well, so both BotPlayerData and its
            // SyncPack carry it.
            data.State.Name = data.Name;
            if (!Parser.ReadInt(ref cursor, ref answer, out val)) {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return ng;
            }
            result.Add("ELORate", val);
            if (!Parser.ReadInt(ref cursor, ref answer, out val)) {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return ng;
            }
            // The ball is set to DSTManager.OA_DIST_BALL_ID whatever the answer says. Its shop
            // entry supplies the allowed upgrade ranges and the super power set below.
            data.State.BallID = DSTManager.OA_DIST_BALL_ID;
            var bInfo = PlayerDataBase.ShopBalls.Find(data.State.BallID);
            if (!Parser.ReadInt(ref cursor, ref answer, out data.State.UpgradesCameraSpeedIndex)) {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return ng;
            }
            if (!Parser.ReadInt(ref cursor, ref answer, out data.State.UpgradesGripIndex)) {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return ng;
            }
            if (!Parser.ReadInt(ref cursor, ref answer, out data.State.UpgradesBallWeightIndex)) {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return ng;
            }
            // Each index is clamped to the ball's start-to-max range, then lowered by one. For
            // example, with SSpeed 1 and MSpeed 5, a sent 7 becomes 5 and then 4, and a sent 0
            // becomes 1 and then 0.
            data.State.UpgradesCameraSpeedIndex = Mathf.Clamp(data.State.UpgradesCameraSpeedIndex, bInfo.SSpeed, bInfo.MSpeed);
            data.State.UpgradesGripIndex = Mathf.Clamp(data.State.UpgradesGripIndex, bInfo.SGrip, bInfo.MGrip);
            data.State.UpgradesBallWeightIndex = Mathf.Clamp(data.State.UpgradesBallWeightIndex, bInfo.SWeight, bInfo.MWeight);
            //uno menos para que este en rango de arrays
            data.State.UpgradesCameraSpeedIndex--;
            data.State.UpgradesGripIndex--;
            data.State.UpgradesBallWeightIndex--;
            // The super power comes from the shop entry and the effect is set to 0, so neither
            // depends on server data.
            data.State.BallSuperPower = bInfo.SuperPower;
            data.State.BallEffect = 0;
            if (!Parser.ReadString(ref cursor, ref answer, out st)) {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return ng;
            }
            // The string is Base64-decoded before JSON decoding. All seven tuning keys and
            // outfitID must be present, because || stops at the first missing one and fails the
            // whole parse.
            JsonObject json = JsonObject.JsonDecode(Extensions.ExtensionsFW.Hash.Base64_Decode(st));
            if (!json.GetVector3("shotOffset", out data.ShotOffset) ||
                    !json.GetSingle("percission", out data.Percission) ||
                    !json.GetSingle("goalAngle", out data.GoalAngle) ||
                    !json.GetSingle("missAngle", out data.MissAngle) ||
                    !json.GetSingle("goalSphereRadius", out data.GoalSphereRadius) ||
                    !json.GetVector2("goalSphereScaleSettings", out data.GoalSphereScaleSettings) ||
                    !json.GetSingle("missSphereRadius", out data.MissSphereRadius) ||
                    !json.GetInt("outfitID", out data.State.OutfitID)
               ) {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return ng;
            }
            // level, flawless and hit come from the same JSON block, not from the outer answer,
            // and go into the result dictionary rather than into BotPlayerData.
            if (!json.GetInt("level", out val)) {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return ng;
            }
            result.Add("level", val);
            if (!json.GetInt("flawless", out val)) {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return ng;
            }
            result.Add("flawless", val);
            if (!json.GetInt("hit", out val)) {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return ng;
            }
            result.Add("hit", val);
            // After the JSON block, the outer answer continues with the hash string and then the
            // int timestamp.
            if (!Parser.ReadString(ref cursor, ref answer, out st)) {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return ng;
            }
            result.Add("hash", st);
            if (!Parser.ReadInt(ref cursor, ref answer, out val)) {
                Parser.ReadAllRequestData(ref cursor, ref answer);
                return ng;
            }
            result.Add("timeStamp", val);
            // The dictionary is wrapped in a JsonObject, whereas OASDGhCreateGame in the SD
            // namespace returns the bare Dictionary.
            return new JsonObject(result);
        }
        #endregion
    }
}
