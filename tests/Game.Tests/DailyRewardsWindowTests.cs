using System.Linq;
using DailyRewards;
using ServerFramework.Database;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class DailyRewardsWindowTests
    {
        [Fact]
        public void Show_BuildsTheDaysAndATapClosesIt()
        {
            Assert.NotNull(Scene.GUI);
            var window = new DailyRewardsWindow();
            window.Show(new[]
            {
                new AGameRwItem[] { new GameRwItemCash(1500), new GameRwItemBottles(3) },
                new AGameRwItem[] { new GameRwItemBottles(2) },
                new AGameRwItem[] { new GameRwItemCash(20000), new GameRwItemJersey() }
            }, 7);
            Assert.Equal(new object[] { "GUI_Victory", 1f }, new object[] { Scene.Sound.clip.name, Scene.Sound.volume });

            // Single fails if a list from an earlier test is still alive.
            DailyRwAnimationList list = Object.FindObjectsOfType<DailyRwAnimationList>().Single();
            Assert.Equal(250, list.Camera.depth);
            DailyRwDay[] days = Object.FindObjectsOfType<DailyRwDay>();
            Assert.Equal(new[] { "DayCashBottle", "DayBottle", "DayCashBottleJersey" }, days.Select(d => d.gameObject.name));
            Assert.Equal(new[] { "1st day", "+1,500\n+3 NRG", "2nd day", "+2 NRG", "3rd day", "+20,000" },
                days.SelectMany(d => d.gameObject.GetComponents<TextMesh>().Select(t => t.text)));
            // Heights 340, 260 and 420 with 20 between stack from +530 down to -530.
            Assert.Equal(new[] { 360f, 40f, -320f }, days.Select(d => d.transform.localPosition.y));
            Assert.All(days, d => Assert.Same(list.Root, d.transform.parent));
            // With 7 and three days, only the third day plays its animation.
            Assert.Equal(new[] { false, false, true }, days.Select(d => d.Animation.IsPlaying(d.AnimationName)));

            Scene.Tap();
            Assert.False(window.Visible);
            // The implicit bool of a destroyed object is false.
            Assert.False(list);
            Assert.Empty(Object.FindObjectsOfType<DailyRwDay>());
            Assert.Equal(new object[] { "GUI_Tap", 0.5f }, new object[] { Scene.Sound.clip.name, Scene.Sound.volume });
        }

        [Fact]
        public void Show_GivesADayWithoutCashBottlesOrJerseyNoPanelAndLeavesTheSixthUnlabeled()
        {
            Assert.NotNull(Scene.GUI);
            var window = new DailyRewardsWindow();
            var cash = new AGameRwItem[] { new GameRwItemCash(100) };
            window.Show(new[] { cash, new AGameRwItem[0], cash, cash, cash, cash }, 5);

            DailyRwDay[] days = Object.FindObjectsOfType<DailyRwDay>();
            // The day with no rewards gets no panel, so five days are found and 2nd day is
            // missing; the sixth has an empty label.
            Assert.Equal(new[] { "1st day", "3rd day", "4th day", "5th day", "" }, days.Select(d => d.gameObject.GetComponents<TextMesh>()[0].text));
            // Five panels of 260 with 20 between stack from +690 down to -690.
            Assert.Equal(new[] { 560f, 280f, 0f, -280f, -560f }, days.Select(d => d.transform.localPosition.y));
            // With 5 and six days, the sixth day, the last panel, is the one animating.
            Assert.True(days[4].Animation.IsPlaying(days[4].AnimationName));
            Scene.Tap();
        }
    }
}
