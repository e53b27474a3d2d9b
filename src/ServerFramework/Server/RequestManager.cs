using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using UnityEngine;

namespace ServerFramework.Server
{
    /// <summary>
    /// Sends the requests to the game's server. Once a frame it posts what is queued in one body,
    /// a line per request in Priority order ("RequestID KindID" and the request's data, space
    /// separated), and hands each request the answer's line of the same place: its Parse reads it
    /// and its CallBack gets the result.
    /// </summary>
    public class RequestManager : MonoBehaviour
    {
        /// <summary>
        /// The environment variable that holds the server's address, such as
        /// http://127.0.0.1:5080/.
        /// </summary>
        public const string SERVER_URL_SETTING = "GAME_SERVER_URL";

        private static readonly HttpClient _Http = new HttpClient();

        private readonly List<IServerRequest> _queue = new List<IServerRequest>();

        /// <summary>
        /// Read from SERVER_URL_SETTING when the manager wakes.
        /// </summary>
        public string ServerUrl { get; set; }

        private void Awake()
        {
            ServerUrl = Environment.GetEnvironmentVariable(SERVER_URL_SETTING);
        }

        /// <summary>
        /// Queues the request. One that allows Mix is folded into a queued request of the same id
        /// when that one takes it, so one answer reaches both callbacks.
        /// </summary>
        public void Send(IServerRequest request)
        {
            if ((request.RequestType & RequestType.Mix) != 0)
                foreach (IServerRequest queued in _queue)
                    if (queued.RequestID == request.RequestID && queued.Mix(request))
                        return;
            _queue.Add(request);
        }

        private void Update()
        {
            if (_queue.Count == 0)
                return;
            if (string.IsNullOrEmpty(ServerUrl))
                throw new InvalidOperationException(SERVER_URL_SETTING + " names no server");
            IServerRequest[] requests = _queue.OrderBy(r => r.Priority).ToArray();
            _queue.Clear();
            var body = new StringBuilder();
            foreach (IServerRequest request in requests)
            {
                body.Append(request.RequestID).Append(' ').Append(request.KindID);
                foreach (string data in request.RequestData ?? new string[0])
                    body.Append(' ').Append(data);
                body.Append('\n');
            }
            HttpResponseMessage response = _Http.Send(new HttpRequestMessage(HttpMethod.Post, ServerUrl) { Content = new StringContent(body.ToString()) });
            string answer = response.EnsureSuccessStatusCode().Content.ReadAsStringAsync().Result;
            int cursor = 0;
            foreach (IServerRequest request in requests)
            {
                int line = cursor;
                object result = request.Parse(ref cursor, ref answer);
                cursor = line;
                Parser.ReadAllRequestData(ref cursor, ref answer);
                if (request.CallBack != null)
                    request.CallBack(result);
            }
        }
    }
}
