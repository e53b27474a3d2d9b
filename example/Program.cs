// The start: does Unity's part (the screen, the scene object, frames and touches) and, standing in
// for the game's screens that are not among these scripts, calls each entry point once.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DailyRewards;
using Extensions.GUIEx;
using Extensions.GUIEx.OBJ;
using Extensions.JSON;
using OnlineArcade.DST;
using OnlineArcade.SD;
using OnlineBattle;
using ServerFramework;
using ServerFramework.Database;
using ServerFramework.Server;
using SuperHoops.MatchTools;
using Tutorial;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// One frame's time step at 30 frames a second, about 0.0333 s, passed to every RunFrame call.
    /// </summary>
    private const float FRAME = 1f / 30;

    /// <summary>
    /// Set in Main before SendRequests runs; Send hands every request to it.
    /// </summary>
    private static RequestManager _requests;

    public static void Main()
    {
        // At 768 by 1024 the aspect is 1.33. That is below ScreenInfo.Format's 1.42 mark, and the
        // width is under 1536, so the format is _768_1024.
        Screen.SetResolution(768, 1024, false);
        var scene = new GameObject("GUI");
        // GUIManager's Awake adds the GUI AudioSource to this object, which is where
        // ShowDailyRewards reads its clip at the end.
        scene.AddComponent<GUIManager>();
        _requests = scene.AddComponent<RequestManager>();

        ShowDailyRewards(scene);
        ShowTutorials();
        SendRequests();
    }

    private static void ShowDailyRewards(GameObject scene)
    {
        Console.WriteLine("== daily rewards");
        var window = new DailyRewardsWindow();
        // Three days of rewards; the last day holds three items.
        window.Show(new[]
        {
            new AGameRwItem[] { new GameRwItemCash(1500) },
            new AGameRwItem[] { new GameRwItemBottles(3) },
            new AGameRwItem[] { new GameRwItemCash(2500), new GameRwItemBottles(5), new GameRwItemJersey() }
        }, 1);
        StandInHost.RunFrame(FRAME);
        // Single throws unless exactly one DailyRwAnimationList is in the scene.
        DailyRwAnimationList list = UnityEngine.Object.FindObjectsOfType<DailyRwAnimationList>().Single();
        foreach (DailyRwDay day in UnityEngine.Object.FindObjectsOfType<DailyRwDay>())
        {
            // Each TextMesh text is put on one line, with newlines shown as " | "; a day's texts
            // are then joined by ": ".
            string[] texts = day.gameObject.GetComponents<TextMesh>().Select(t => t.text.Replace("\n", " | ")).ToArray();
            Console.WriteLine("{0}: {1} at {2}{3}", string.Join(": ", texts), day.gameObject.name, day.transform.localPosition,
                day.Animation.IsPlaying(day.AnimationName) ? ", playing " + day.AnimationName : "");
        }
        // Integer halves of the screen size: 384 and 512 at the resolution set in Main.
        var middle = new Vector2(Screen.width / 2, Screen.height / 2);
        StandInHost.RunFrame(FRAME, middle, true);
        StandInHost.RunFrame(FRAME, middle, false);
        // The bool cast uses UnityEngine.Object's conversion, which is false once the object is
        // destroyed. There is one AudioSourceType, so the first AudioSource is the GUI one, and
        // its clip is named after the last AudioClipType played.
        Console.WriteLine("clicked: window shown {0}, prefab alive {1}, sound {2}", window.Visible, (bool)list, scene.GetComponent<AudioSource>().clip.name);
    }

    private static void ShowTutorials()
    {
        Console.WriteLine("== tutorials");
        var shows = new Dictionary<string, Action>
        {
            ["OB"] = InGameTutorial.ShowCBTutorial,
            ["HS"] = InGameTutorial.ShowHSWindow,
            ["DC"] = InGameTutorial.ShowDCWindow,
            ["H2H"] = InGameTutorial.ShowH2HWindow,
            ["SD"] = () => InGameTutorial.ShowSDWindow(() => Console.WriteLine("SD tutorial hid: the match starts")),
            ["DST"] = () => InGameTutorial.ShowDSTWindow(() => Console.WriteLine("DST tutorial hid: the match starts"))
        };
        foreach (var show in shows)
        {
            show.Value();
            // TopWindow is the shown window with the highest Priority. First throws if that window
            // holds no Character.
            var character = (Character)GUIManager.TopWindow.Controls.First(c => c is Character);
            // OBJLabelEffect is itself an OBJLabel, so it is skipped to reach the plain label.
            string message = character.Controls.OfType<OBJLabel>().First(l => !(l is OBJLabelEffect)).Text;
            // This is null when the window has no hand control, and Console prints null as
            // nothing.
            string hint = GUIManager.TopWindow.Controls.Where(c => c is ClickHand || c is SwipeHand).Select(c => " with a " + c.GetType().Name).FirstOrDefault();
            // Ten frames, a third of a second at FRAME.
            for (int i = 0; i < 10; i++)
                StandInHost.RunFrame(FRAME);
            Console.WriteLine("{0}: \"{1}\"{2}", show.Key, message, hint);
            Tap();
        }
        // ShowSDWindow's result is printed with no hide callback, before and after
        // RefreshTutorials, so the two can be compared.
        Console.WriteLine("shown again before refresh: {0}", InGameTutorial.ShowSDWindow(null));
        InGameTutorial.RefreshTutorials();
        Console.WriteLine("shown again after refresh: {0}", InGameTutorial.ShowSDWindow(null));
        Tap();
    }

    private static void SendRequests()
    {
        Console.WriteLine("== requests to {0}", _requests.ServerUrl);
        // The create answer is cast to object[]; its items 0 and 2 feed the next two requests. A
        // different answer type throws here.
        var created = (object[])Send("online battle: create game", answer => new OBCreateGame(Court.Docks, 50, answer));
        Send("online battle: connect game", answer => new OBConnectGame((int)created[0], Court.Docks, 50, answer));
        Send("online battle: post score", answer => new OBPostScore((int)created[0], 1, 310, (string)created[2], Court.Docks, 50, 250, answer));
        Send("battle ghost: create game", answer => new OBGhCreateGame(Court.Beach, false, answer));
        Send("daily challenge: state", answer => new DailyGetState(answer));
        Send("daily challenge: top", answer => new DailyGetTop(3, answer));
        // One day ago: now in Unix seconds minus 86400.
        Send("daily challenge: history", answer => new DailyGetHistory((int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 86400, answer));
        Send("arcade SD: ghost", answer => new OASDGhCreateGame(Court.Streets, answer));
        Send("arcade DST: ghost", answer => new OADistGhCreateGame(Court.Warehouse, answer));
    }

    /// <summary>
    /// Sends the request made with a callback that prints its result, and runs frames until the
    /// result is in.
    /// </summary>
    private static object Send(string what, Func<ServerRqCallBack, IServerRequest> request)
    {
        object result = null;
        bool answered = false;
        // The callback captures result and answered, which are locals of this call.
        _requests.Send(request(answer =>
        {
            result = answer;
            answered = true;
            Console.WriteLine("{0}: {1}", what, Describe(answer));
        }));
        // There is no limit: frames keep running until the callback sets answered.
        while (!answered)
            StandInHost.RunFrame(FRAME);
        return result;
    }

    private static string Describe(object value)
    {
        // Strings are tested first because a string is also IEnumerable and would otherwise print
        // as a list of chars. A 16-byte array prints as "16 bytes".
        if (value is string || value is byte[])
            return value is string ? (string)value : ((byte[])value).Length + " bytes";
        // JsonObject is tested before IDictionary and IEnumerable, so it always takes this
        // bot-player form.
        if (value is JsonObject)
        {
            var json = (JsonObject)value;
            var data = (BotPlayerData)json["data"];
            return string.Format("{0} rated {1}, level {2}, hits {3}, outfit {4}, upgrades {5}/{6}/{7}, precision {8}", data.Name, json["ELORate"], json["level"], json["hit"],
                data.State.OutfitID, data.State.UpgradesCameraSpeedIndex, data.State.UpgradesGripIndex, data.State.UpgradesBallWeightIndex, data.Percission);
        }
        // Dictionaries come before IEnumerable, since enumerating one gives entries, not values.
        // Each value is described recursively.
        if (value is IDictionary)
            return "{" + string.Join(", ", ((IDictionary)value).Keys.Cast<object>().Select(k => k + ": " + Describe(((IDictionary)value)[k]))) + "}";
        if (value is IEnumerable)
            return "[" + string.Join(", ", ((IEnumerable)value).Cast<object>().Select(Describe)) + "]";
        // For example, rank 1, nick Ann, score 310 prints "#1 Ann 310".
        if (value is DailyGetTop.DailyChallengePlayer)
        {
            var player = (DailyGetTop.DailyChallengePlayer)value;
            return string.Format("#{0} {1} {2}", player.Rank, player.Nick, player.Score);
        }
        return value == null ? "null" : value.ToString();
    }

    /// <summary>
    /// A tap at the middle of the screen: a touch that begins, then ends, a frame each.
    /// </summary>
    private static void Tap()
    {
        var middle = new Vector2(Screen.width / 2, Screen.height / 2);
        StandInHost.RunFrame(FRAME, new UnityEngine.Touch { position = middle, phase = TouchPhase.Began });
        StandInHost.RunFrame(FRAME, new UnityEngine.Touch { position = middle, phase = TouchPhase.Ended });
    }
}
