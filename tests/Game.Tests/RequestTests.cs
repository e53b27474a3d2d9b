/*
 * Tests request parsing and request signing directly, without a server. Parse starts a cursor at
 * zero and calls the request's own Parse on a reply string. Sha512 builds the expected lowercase
 * hex SHA-512 of a UTF-8 string. Each test feeds a full reply and a reply that is short or lacks
 * data, and compares RequestData with the hash of the fields joined in the order the request uses.
 * Where a parser refuses a reply, the tests also check where the cursor stops, so the following
 * reply on the same text can still be read.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using OnlineArcade.DST;
using OnlineArcade.SD;
using OnlineBattle;
using ServerFramework;
using ServerFramework.Database;
using SuperHoops.MatchTools;
using Extensions.JSON;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// For each request group: a reply, a short reply, and the signature its comment documents.
    /// </summary>
    public class RequestTests
    {
        /// <summary>
        /// The cursor is returned so tests can see how much of the reply a parser consumed.
        /// </summary>
        private static object Parse(IServerRequest request, string answer, out int cursor)
        {
            cursor = 0;
            return request.Parse(ref cursor, ref answer);
        }

        private static string Sha512(string text)
        {
            // Produces 128 lowercase hex characters, the form the requests put into RequestData.
            return Convert.ToHexStringLower(SHA512.HashData(Encoding.UTF8.GetBytes(text)));
        }

        [Fact]
        public void DailyChallenge_TopAndHistoryReplies()
        {
            int cursor;
            // Underscores in a nick are read as spaces, so Big_Mike becomes Big Mike.
            var top = (DailyGetTop.DailyChallengePlayer[])Parse(new DailyGetTop(2, null), "2 Big_Mike 300 1 77 Ann 250 2 78\n", out cursor);
            Assert.Equal(new[] { "Big Mike", "Ann" }, new[] { top[0].Nick, top[1].Nick });
            Assert.Equal(new[] { 250, 2, 78 }, new[] { top[1].Score, top[1].Rank, top[1].GID });
            // A count of 2 with only one row on the line makes the parser return null, not a
            // partial list.
            Assert.Null(Parse(new DailyGetTop(2, null), "2 Big_Mike 300 1 77\n1\n", out cursor));

            // An outfit that names none falls back; a score that is no number is read past as a
            // string; the rows after count are padding.
            var history = (object[][])Parse(new DailyGetHistory(0, null), "2 Big_Mike 99 x Ann 4 250\n", out cursor);
            Assert.Equal(new object[] { "Big Mike", DatabaseShopOutfits.DEFAULT_OUTFIT_ID, null }, history[0]);
            Assert.Equal(new object[] { "Ann", 4, 250 }, history[1]);
            Assert.Equal(new object[] { string.Empty, null, null }, history[2]);
            // A count past three reads three rows.
            history = (object[][])Parse(new DailyGetHistory(0, null), "4 A 1 10 B 2 20 C 3 30 D 4 40\n", out cursor);
            Assert.Equal(3, history.Length);
            // The fourth row, D, is never read.
            Assert.Equal(new object[] { "C", 3, 30 }, history[2]);
        }

        [Fact]
        public void OnlineBattle_ReplyShortReplyAndSignature()
        {
            int cursor;
            // OBCreateGame returns its reply as an object array of two ints and a string.
            Assert.Equal(new object[] { 12, 0, "abc" }, (object[])Parse(new OBCreateGame(Court.Docks, 50, null), "12 0 abc\n", out cursor));
            // A reply with too few fields gives a ServerErrors.ParseError object rather than an
            // exception.
            Assert.IsType<ServerErrors.ParseError>(Parse(new OBConnectGame(12, Court.Docks, 50, null), "5\n", out cursor));

            var post = new OBPostScore(42, 7, 300, "ab", Court.Beach, 50, 250, null);
            // The hash input is the second argument, then the salt text, then the first argument,
            // the string and the remaining digits, joined in exactly this order. Reordering the
            // fields in OBPostScore changes the signature. After the hash, RequestData carries 250
            // in plain text.
            Assert.Equal(new[] { "42", "7", "300", Sha512("7<score-hash-salt>42ab300250250"), "250" }, post.RequestData);
        }

        [Fact]
        public void BattleGhost_ReplyNoGhostAndSignature()
        {
            int cursor;
            string bin = BinaryDecoder.Encode(new byte[] { 1, 0, 1 });
            // Only Name, Level, ELORate, Hit and Bin are checked. The recording is decoded back to
            // bytes.
            var ghost = (Dictionary<string, object>)Parse(new OBGhForTutor(null), "Ray 3 120 990 " + bin + " 3 2 0\n", out cursor);
            Assert.Equal(new object[] { "Ray", 3, 990, 2 }, new[] { ghost["Name"], ghost["Level"], ghost["ELORate"], ghost["Hit"] });
            Assert.Equal(new byte[] { 1, 0, 1 }, ghost["Bin"]);

            // A line with too few fields for a ghost yields NoGhost. The cursor still stops just
            // past that line's newline, leaving the following 55 line unread.
            Assert.IsType<ServerErrors.NoGhost>(Parse(new OBGhPlayAgain(Court.Beach, 3, null), "4 Ray 3\n55\n", out cursor));
            Assert.Equal("4 Ray 3\n".Length, cursor);

            // The hash input is the salt text followed by the third, first, fourth and second
            // arguments: 1700, 1, ab, 42.
            Assert.Equal(Sha512("<score-hash-salt>17001ab42"), new OBGhPostScore(1, 42, 1700, "ab", null).RequestData[2]);
        }

        [Fact]
        public void ArcadeSuddenDeath_ReplyNoGhostAndSignature()
        {
            int cursor;
            // This reply comes back as an int array, not an object array.
            Assert.Equal(new[] { 100, 1000, 1016 }, Parse(new OASDPostScore(12, 7, 30, "ab", Court.Beach, 100, 25, null), "100 1000 1016\n", out cursor));

            // As with the battle ghost, a two-field line yields NoGhost and the cursor stops after
            // its newline.
            Assert.IsType<ServerErrors.NoGhost>(Parse(new OASDGhCreateGame(Court.Docks, null), "9 Ray\n1\n", out cursor));
            Assert.Equal("9 Ray\n".Length, cursor);

            var left = new OASDDisconnectFromPhoton(12, 1, 100, Court.Beach, "ab", null);
            // Here the text argument comes first in the hash input, ahead of the constant string.
            // RequestData holds only the first two arguments and the hash.
            Assert.Equal(new[] { "12", "1", Sha512("ab1SECRET_KEY_PLACEHOLDER121002") }, left.RequestData);
        }

        [Fact]
        public void ArcadeDistance_ReplyAndSignature()
        {
            int cursor;
            Assert.Equal(new object[] { 7, 100, "ann" }, (object[])Parse(new ADDistCreateGame(Court.Beach, 100, null), "7 100 ann\n", out cursor));

            var post = new ADDistPostScore(12, 7, 30, "ab", Court.Beach, 100, 25, null);
            // The signature sits at index 3 of RequestData, and its input starts with the constant
            // string and then the first argument.
            Assert.Equal(Sha512("SECRET_KEY_PLACEHOLDER12ab30210025"), post.RequestData[3]);
        }

        private static string DistanceGhost(string json, int speed, int grip, int weight)
        {
            return string.Format("8 Ray 990 0 {0} {1} {2} {3} h 1700\n1\n", speed, grip, weight, Convert.ToBase64String(Encoding.UTF8.GetBytes(json)));
        }

        [Fact]
        public void ParseGameData_ClampsUpgradesToTheBallAndReadsTheJson()
        {
            const string SETTINGS = "\"shotOffset\":{\"x\":0,\"y\":0.5,\"z\":1},\"percission\":0.8,\"goalAngle\":50,\"missAngle\":30," +
                "\"goalSphereRadius\":0.3,\"goalSphereScaleSettings\":{\"x\":1,\"y\":2},\"missSphereRadius\":0.5,\"level\":4,\"flawless\":1,\"hit\":12";
            string answer = DistanceGhost("{" + SETTINGS + ",\"outfitID\":6}", 9, 0, 3);
            int cursor = 0;
            // ParseGameData is static and is called without a request instance.
            var ghost = (JsonObject)OADistGhCreateGame.ParseGameData(ref cursor, ref answer);
            var data = (BotPlayerData)ghost["data"];
            // The bot is given the OA_DIST_BALL_ID ball, and that ball's limits bound the upgrade
            // indexes.
            PlayerDataBase.ShopBall ball = PlayerDataBase.ShopBalls.Find(DSTManager.OA_DIST_BALL_ID);
            Assert.Equal(DSTManager.OA_DIST_BALL_ID, data.State.BallID);
            // Worked values: speed 9 gives ball.MSpeed - 1, grip 0 gives ball.SGrip - 1, and
            // weight 3 gives index 2.
            Assert.Equal(new[] { ball.MSpeed - 1, ball.SGrip - 1, 2 }, new[] { data.State.UpgradesCameraSpeedIndex, data.State.UpgradesGripIndex, data.State.UpgradesBallWeightIndex });
            Assert.Equal(new Vector3(0, 0.5f, 1), data.ShotOffset);
            Assert.Equal(new Vector2(1, 2), data.GoalSphereScaleSettings);
            // Level 4 and hit 12 come from the JSON. Id, rating, hash and timestamp come from the
            // reply line itself.
            Assert.Equal(new object[] { "Ray", 6, 0.8f, 8, 990, 4, 12, "h", 1700 },
                new[] { data.State.Name, data.State.OutfitID, data.Percission, ghost["id"], ghost["ELORate"], ghost["level"], ghost["hit"], ghost["hash"], ghost["timeStamp"] });

            // Without its outfit the opponent is refused, and the cursor goes on to the next reply.
            answer = DistanceGhost("{" + SETTINGS + "}", 1, 1, 1);
            cursor = 0;
            Assert.IsType<ServerErrors.NoGhost>(OADistGhCreateGame.ParseGameData(ref cursor, ref answer));
            // answer.Length - 2 is where the trailing 1 line starts.
            Assert.Equal(answer.Length - 2, cursor);
        }
    }
}
