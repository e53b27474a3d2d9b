// Stand-in for the game's server, not a rebuild of it: what it holds in memory (the games it
// created, each player's rating, the daily challenge and a few recorded opponents) and how it
// answers each request id the game sends. It checks no signature.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using ServerFramework;

namespace GameServer
{
    public class ServerState
    {
        private const int START_RATING = 1000;
        private const int RATING_STEP = 16;
        private const int DAY = 86400;

        private class Game
        {
            public int ID, Court, Bet, Players;
            public string Hash;
        }

        private class Ghost
        {
            public int ID, Level, Exp, Rating, Shoot, Hit, Flawless, Outfit;
            public string Name;
            public int[] Upgrades;
        }

        private readonly Dictionary<int, Game> _games = new Dictionary<int, Game>();
        private readonly Dictionary<int, int> _ratings = new Dictionary<int, int>();
        private readonly List<Ghost> _ghosts = new List<Ghost>
        {
            new Ghost { ID = 1, Name = "Rookie_Ray", Level = 1, Exp = 40, Rating = 900, Shoot = 20, Hit = 9, Flawless = 0, Outfit = 2, Upgrades = new[] { 1, 1, 1 } },
            new Ghost { ID = 2, Name = "Dock_Shooter", Level = 4, Exp = 610, Rating = 1040, Shoot = 30, Hit = 19, Flawless = 1, Outfit = 5, Upgrades = new[] { 3, 2, 4 } },
            new Ghost { ID = 3, Name = "Beach_Queen", Level = 7, Exp = 1500, Rating = 1180, Shoot = 40, Hit = 33, Flawless = 3, Outfit = 9, Upgrades = new[] { 5, 5, 5 } }
        };
        private readonly List<KeyValuePair<string, int>> _dailyScores = new List<KeyValuePair<string, int>>
        {
            new KeyValuePair<string, int>("Rookie Ray", 760),
            new KeyValuePair<string, int>("Dock Shooter", 1920),
            new KeyValuePair<string, int>("Beach Queen", 2480)
        };
        private readonly Dictionary<int, int[]> _dailyHistory = new Dictionary<int, int[]>();
        private readonly int _dailyBest = 1320, _dailyProgress = 3, _dailyNextElite = 5;
        private int _nextGameID = 100;
        private int _ghostWins;

        public ServerState()
        {
            // Yesterday's challenge ended with today's top three in place: their rows in the score
            // list (the recorded opponents' own), best first.
            _dailyHistory[Today - 1] = new[] { 2, 1, 0 };
        }

        private static int Now
        {
            get { return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }
        }

        private static int Today
        {
            get { return Now / DAY; }
        }

        /// <summary>
        /// One answer line for each request line of the body.
        /// </summary>
        public string Answer(string body)
        {
            var answer = new StringBuilder();
            foreach (string line in body.Split('\n', StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = line.Split(' ');
                int[] data = parts.Skip(2).Select(p => int.TryParse(p, out int v) ? v : 0).ToArray();
                answer.Append(string.Join(" ", AnswerRequest(int.Parse(parts[0]), data))).Append('\n');
            }
            return answer.ToString();
        }

        private IEnumerable<object> AnswerRequest(int requestID, int[] data)
        {
            Game game;
            switch (requestID)
            {
                case 3287:
                    return new object[] { _dailyProgress, _dailyNextElite, _dailyBest > 0 ? 1 : 0, _dailyBest };
                case 3293:
                    var top = _dailyScores.OrderByDescending(s => s.Value).Take(data[0]).ToArray();
                    return new object[] { top.Length }.Concat(top.SelectMany((s, i) => new object[] { s.Key.Replace(' ', '_'), s.Value, i + 1, i + 1 }));
                case 3284:
                    int[] rows;
                    if (!_dailyHistory.TryGetValue(data[0] / DAY, out rows))
                        rows = new int[0];
                    return new object[] { rows.Length }.Concat(rows.SelectMany(r => new object[] { _dailyScores[r].Key.Replace(' ', '_'), _ghosts[r].Outfit, _dailyScores[r].Value }));
                case 5489:
                case 10010:
                case 10110:
                    game = new Game { ID = _nextGameID++, Court = data[0], Bet = data[1], Players = 1, Hash = Guid.NewGuid().ToString("N") };
                    _games[game.ID] = game;
                    return requestID == 5489 ? new object[] { game.ID, 0, game.Hash } : new object[] { game.ID, game.Bet, GhostFor(game.Court).Name };
                case 5469:
                case 10012:
                case 10112:
                    if (!_games.TryGetValue(data[0], out game))
                        return new object[0];
                    int player = game.Players++;
                    return requestID == 5469 ? new object[] { player, Rating(player) } : new object[] { game.ID, game.Bet };
                case 5893:
                case 10015:
                case 10115:
                    if (!_games.TryGetValue(data[0], out game))
                        return new object[0];
                    int old = Rating(data[1]);
                    int score = data[2], oppScore = data[4];
                    _ratings[data[1]] = old + Math.Sign(score - oppScore) * RATING_STEP;
                    return new object[] { score > oppScore ? 2 * game.Bet : 0, old, Rating(data[1]) };
                case 5486:
                    if (data[3] == data[1])
                        _ratings[data[1]] = Rating(data[1]) + RATING_STEP;
                    return new object[] { Rating(data[1]) };
                case ServerFramework.Server.RequestID.ChLC:
                    _ratings[data[1]] = Rating(data[1]) - RATING_STEP;
                    return new object[] { Rating(data[1]) };
                case 10016:
                case 10116:
                    if (!_games.TryGetValue(data[0], out game))
                        return new object[0];
                    return new object[] { data[3] == data[1] ? 2 * game.Bet : 0 };
                case 10019:
                case 10119:
                    return new object[] { _games.ContainsKey(data[0]) ? 0 : 1 };
                case 2124:
                    return GhostFields(data[1] == 1 ? _ghosts.OrderBy(g => g.Rating).First() : GhostFor(data[0]), true);
                case 10020:
                    return GhostFields(GhostFor(data[0]), true);
                case 2168:
                case 10022:
                    return GhostFields(GhostAfter(data[1]), true);
                case 4175:
                    return GhostFields(_ghosts.OrderBy(g => g.Level).First(), false);
                case 10120:
                    return DistanceGhostFields(GhostFor(data[0]));
                case 10122:
                    return DistanceGhostFields(GhostAfter(data[1]));
                case 2126:
                case 10021:
                    PostGhostResult(data[0] == 1);
                    return new object[] { Rating(0), _ghostWins };
                case 10121:
                    PostGhostResult(data[0] == 1);
                    return new object[] { Now, Rating(0) };
                default:
                    return new object[0];
            }
        }

        private int Rating(int player)
        {
            int rating;
            return _ratings.TryGetValue(player, out rating) ? rating : START_RATING;
        }

        /// <summary>
        /// The game's player plays the recorded opponents as player 0.
        /// </summary>
        private void PostGhostResult(bool win)
        {
            _ratings[0] = Rating(0) + (win ? RATING_STEP : -RATING_STEP);
            _ghostWins += win ? 1 : 0;
        }

        private Ghost GhostFor(int court)
        {
            return _ghosts[Math.Abs(court) % _ghosts.Count];
        }

        private Ghost GhostAfter(int ghostID)
        {
            return _ghosts[(_ghosts.FindIndex(g => g.ID == ghostID) + 1) % _ghosts.Count];
        }

        /// <summary>
        /// The recording is a byte a shot, 1 for a basket, packed by BinaryDecoder.
        /// </summary>
        private static IEnumerable<object> GhostFields(Ghost ghost, bool withID)
        {
            byte[] recording = Enumerable.Range(0, ghost.Shoot).Select(i => (byte)(i < ghost.Hit ? 1 : 0)).ToArray();
            var fields = new List<object> { ghost.Name, ghost.Level, ghost.Exp, ghost.Rating, BinaryDecoder.Encode(recording), ghost.Shoot, ghost.Hit, ghost.Flawless };
            if (withID)
            {
                fields.Insert(0, ghost.ID);
                fields.Add(GhostHash(ghost));
                fields.Add(Now);
            }
            return fields;
        }

        /// <summary>
        /// The distance mode's opponent: its ball upgrades, then its shot settings and outfit as
        /// Base64 of a JSON object.
        /// </summary>
        private static IEnumerable<object> DistanceGhostFields(Ghost ghost)
        {
            float skill = (float)ghost.Hit / ghost.Shoot;
            var settings = new Dictionary<string, object>
            {
                ["shotOffset"] = new { x = 0, y = 0.1f, z = 1 - skill },
                ["percission"] = skill,
                ["goalAngle"] = 45 + 10 * skill,
                ["missAngle"] = 30,
                ["goalSphereRadius"] = 0.2f + 0.2f * skill,
                ["goalSphereScaleSettings"] = new { x = 1, y = 1 + skill },
                ["missSphereRadius"] = 0.5f,
                ["outfitID"] = ghost.Outfit,
                ["level"] = ghost.Level,
                ["flawless"] = ghost.Flawless,
                ["hit"] = ghost.Hit
            };
            string json = Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonSerializer.Serialize(settings)));
            return new object[] { ghost.ID, ghost.Name, ghost.Rating, ghost.Exp, ghost.Upgrades[0], ghost.Upgrades[1], ghost.Upgrades[2], json, GhostHash(ghost), Now };
        }

        private static string GhostHash(Ghost ghost)
        {
            return Extensions.ExtensionsFW.Hash.SHA512_Encode(ghost.ID + ghost.Name).Substring(0, 16);
        }
    }
}
