/*
 * Tests RequestManager end to end against a local HttpListener. Each test queues requests with
 * Send, runs one frame so the manager posts them, and the listener records the posted body and
 * replies with fixed lines. The tests then check the exact body the manager built and the value
 * each request's callback got from its reply line. The constructor points the manager's ServerUrl
 * at the listener's port, and Dispose destroys the scene object and closes the listener.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Extensions.JSON;
using OnlineArcade.DST;
using OnlineBattle;
using ServerFramework;
using ServerFramework.Server;
using SuperHoops.MatchTools;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Requests through the manager, against a listener that answers given reply lines.
    /// </summary>
    public class RequestManagerTests : IDisposable
    {
        /// <summary>
        /// Receives the manager's posts on the loopback port chosen in the constructor.
        /// </summary>
        private readonly HttpListener _listener = new HttpListener();
        private readonly GameObject _scene = new GameObject("Requests");
        private readonly RequestManager _manager;
        /// <summary>
        /// Set by the listener's handler to the last request body, so tests can compare the exact
        /// line format the manager sent.
        /// </summary>
        private string _body;

        public RequestManagerTests()
        {
            // Port 0 makes the OS pick an unused port. The TcpListener is stopped straight away so
            // HttpListener can bind the same port.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            _listener.Prefixes.Add(url);
            _listener.Start();
            // RequestManager is a component, so it needs a GameObject to live on.
            _manager = _scene.AddComponent<RequestManager>();
            _manager.ServerUrl = url;
        }

        public void Dispose()
        {
            // Destroying the scene object also removes the manager component on it.
            UnityEngine.Object.Destroy(_scene);
            _listener.Close();
        }

        /// <summary>
        /// Runs one frame while the listener answers the frame's post with the reply.
        /// </summary>
        private void RunFrame(string reply)
        {
            // The context is requested before the frame runs, so the listener is already waiting
            // when the manager posts during the frame.
            Task answer = _listener.GetContextAsync().ContinueWith(context =>
            {
                _body = new StreamReader(context.Result.Request.InputStream).ReadToEnd();
                byte[] bytes = Encoding.UTF8.GetBytes(reply);
                context.Result.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Result.Response.Close();
            });
            // Advances one 0.25 s frame, during which the manager posts everything queued by Send.
            StandInHost.RunFrame(Scene.FRAME);
            // Blocks until the reply is written, so _body is set before the test asserts; an
            // exception in the handler surfaces here.
            answer.Wait();
        }

        [Fact]
        public void MixedRequests_GoOutAsOneLineAndBothGetTheState()
        {
            object first = null, second = null;
            // Two requests of the same type in one frame go out as a single line. The single reply
            // is parsed once and the same result reaches both callbacks, which Assert.Same checks.
            _manager.Send(new DailyGetState(answer => first = answer));
            _manager.Send(new DailyGetState(answer => second = answer));
            RunFrame("3 5 1 120\n");
            Assert.Equal("3287 16\n", _body);
            // The reply's third field, 1, comes back as the boolean true.
            Assert.Equal(new object[] { 3, 5, true, 120 }, (object[])first);
            Assert.Same(first, second);
        }

        [Fact]
        public void OnlineBattle_SendsItsLineAndGetsItsReply()
        {
            object created = null, connected = null;
            _manager.Send(new OBConnectGame(100, Court.Beach, 50, answer => connected = answer));
            _manager.Send(new OBCreateGame(Court.Docks, 50, answer => created = answer));
            // Reply lines are matched to requests in sending order: the first line goes to
            // OBConnectGame and the second to OBCreateGame, the same order as the body lines.
            RunFrame("1 1016\n100 0 abc\n");
            Assert.Equal("5469 16 100 2 50\n5489 16 1 50\n", _body);
            Assert.Equal(new object[] { 1, 1016 }, (object[])connected);
            Assert.Equal(new object[] { 100, 0, "abc" }, (object[])created);
        }

        [Fact]
        public void Ghosts_ArriveWithTheirRecordingAndBotSettings()
        {
            object battle = null, distance = null;
            _manager.Send(new OBGhCreateGame(Court.Beach, true, answer => battle = answer));
            _manager.Send(new OADistGhCreateGame(Court.Docks, answer => distance = answer));
            // The distance ghost's bot settings travel inside its reply line as base64-encoded
            // JSON.
            string json = Convert.ToBase64String(Encoding.UTF8.GetBytes("{\"shotOffset\":{\"x\":0,\"y\":0,\"z\":1},\"percission\":0.5,\"goalAngle\":45," +
                "\"missAngle\":30,\"goalSphereRadius\":0.3,\"goalSphereScaleSettings\":{\"x\":1,\"y\":1},\"missSphereRadius\":0.5,\"outfitID\":3,\"level\":2,\"flawless\":0,\"hit\":9}"));
            RunFrame("3 Ann 7 1500 1180 " + BinaryDecoder.Encode(new byte[] { 1, 1, 0 }) + " 3 2 0 h 1700\n" +
                "8 Ray 990 0 4 4 4 " + json + " h 1700\n");
            Assert.Equal("2124 16 2 1\n10120 256 1\n", _body);

            var ghost = (Dictionary<string, object>)battle;
            // The recording comes back as the same bytes that BinaryDecoder.Encode put into the
            // reply.
            Assert.Equal(new byte[] { 1, 1, 0 }, ghost["Bin"]);
            Assert.Equal(new object[] { 3, "Ann", 1700 }, new[] { ghost["ID"], ghost["Name"], ghost["TimeStamp"] });

            var bot = (BotPlayerData)((JsonObject)distance)["data"];
            // The grip level 4 in the reply becomes index 3, in line with the clamping to the ball
            // checked in ParseGameData_ClampsUpgradesToTheBallAndReadsTheJson. OutfitID 3 comes
            // from the JSON.
            Assert.Equal(new object[] { "Ray", 3, 3, 0.5f }, new object[] { bot.Name, bot.State.OutfitID, bot.State.UpgradesGripIndex, bot.Percission });
        }
    }
}
