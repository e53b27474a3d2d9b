/*
 * Tests tutorial controls inside a full-screen window, driven by Scene's frames and touches.
 * Character lays out a pose, a label and a full-screen continue button, and raises OnContinueClick
 * on a tap. ClickHand and SwipeHand animate by elapsed frame time on a loop. InGameTutorial shows
 * its window only once until RefreshTutorials resets it. These tests share the GUIManager object
 * and saved flags through Scene, so state carries from test to test.
 */
using System.Linq;
using Extensions.GUIEx;
using Extensions.GUIEx.OBJ;
using Extensions.Windows;
using Tutorial;
using UnityEngine;
using Xunit;
using ExScreen = Extensions.ExScreen;

namespace Game.Tests
{
    public class TutorialTests
    {
        [Fact]
        public void Character_LaysOutThePoseAndContinuesOnATap()
        {
            Window window = Scene.ShowWindow();
            var character = new Character();
            bool continued = false;
            character.OnContinueClick += () => continued = true;
            window.Controls.Add(character);

            // At 640 x 960 the message is centred at x 320 and uses a 36-point font.
            character.SetCharacterToState(OBJSprite.Tutorial_CharacterPose01, "Hello", ExScreen.ScreenFormat._640_960);
            OBJLabel message = character.Controls.OfType<OBJLabel>().Single(l => !(l is OBJLabelEffect));
            Assert.Equal(new Rect(320, 134, 0, 0), message.Rect);
            Assert.Equal(new object[] { "Hello", 36 }, new object[] { message.Text, message.FontSize });
            Assert.Equal(new Rect(0, 0, 640, 960), character.Controls.OfType<Button>().Single().Rect);
            Assert.Equal("TAP TO CONTINUE", character.Controls.OfType<OBJLabelEffect>().Single().Text);

            // The tap begins and ends in the middle of the screen, which lands on the full-screen
            // button.
            Scene.Tap();
            window.Hide();
            Assert.True(continued);
            // The same tap plays the GUI_Tap clip through the AudioSource on the GUI object.
            Assert.Equal("GUI_Tap", Scene.Sound.clip.name);

            // A new state replaces the parts of the last one; one the tables lack leaves the
            // background alone.
            character.SetCharacterToState(OBJSprite.Tutorial_CharacterPose05, "Again", ExScreen.ScreenFormat._1080_1920, false);
            // With the last argument false, four controls remain and only one label is left. At
            // 1080 x 1920 that label's font grows to 70.
            Assert.Equal(4, character.Controls.Count());
            Assert.Equal(70, character.Controls.OfType<OBJLabel>().Single().FontSize);
            character.SetCharacterToState(OBJSprite.Tutorial_ClickHand, "None", ExScreen.ScreenFormat._640_960);
            Assert.Single(character.Controls);
        }

        [Fact]
        public void Hands_MoveWithTheFrames()
        {
            Window window = Scene.ShowWindow();
            var click = new ClickHand(ExScreen.ScreenFormat._640_960);
            var swipe = new SwipeHand(ExScreen.ScreenFormat._640_960);
            window.Controls.Add(click, swipe);

            // After 0.1 s the swipe hand is at y -100, and the tail shows 90 of its 220 units.
            StandInHost.RunFrame(0.1f);
            OBJImage hand = swipe.Controls.OfType<OBJImage>().Single();
            OBJUCSpriteImage tail = swipe.Controls.OfType<OBJUCSpriteImage>().Single();
            Assert.Equal(new Rect(0, -100, 228, 162), hand.Rect);
            Assert.Equal(new Rect(0, -230, 22, 220), tail.Rect);
            // ClipArea height is the fraction of the tail shown: 90 / 220 ≈ 0.4091.
            Assert.Equal(90f / 220, tail.ClipArea.height, 4);

            // At 0.55 s the swipe has reached its end, the tap hand its size and the circle its
            // widest.
            StandInHost.RunFrame(0.45f);
            Assert.Equal(new Rect(0, -220, 228, 162), hand.Rect);
            Assert.Equal(new Rect(0, 0, 86, 61), click.Controls.OfType<OBJImage>().Last().Rect);
            // At its widest, the circle is 1.3 times its 59-unit base width.
            Assert.Equal(59 * 1.3f, click.Controls.OfType<OBJImage>().First().Rect.width, 3);

            // Past 1.5 s the loop starts again.
            StandInHost.RunFrame(1.1f);
            // Elapsed time is now 0.1 + 0.45 + 1.1 = 1.65 s. The zero-length frame runs one more
            // update without moving time on, and the hand is back at y 0.
            StandInHost.RunFrame(0);
            Assert.Equal(new Rect(0, 0, 228, 162), hand.Rect);
            window.Hide();
        }

        [Fact]
        public void InGameTutorial_ShowsOnceUntilRefreshed()
        {
            // Reading Scene.GUI runs Scene's static constructor, so the GUIManager exists before
            // the tutorial window opens.
            Assert.NotNull(Scene.GUI);
            int hidden = 0;
            // True means the window was shown. The callback runs only once the window is
            // dismissed, not when it opens.
            Assert.True(InGameTutorial.ShowSDWindow(() => hidden++));
            Assert.Equal(0, hidden);
            Scene.Tap();
            Assert.Equal(1, hidden);
            Assert.Null(GUIManager.TopWindow);

            // A second call returns false and shows nothing, because the tutorial has already been
            // seen.
            Assert.False(InGameTutorial.ShowSDWindow(() => hidden++));
            InGameTutorial.RefreshTutorials();
            // After RefreshTutorials the window shows again, with a null callback. A mouse click
            // dismisses it just like a tap, and hidden stays at 1.
            Assert.True(InGameTutorial.ShowSDWindow(null));
            Scene.Click();
            Assert.Null(GUIManager.TopWindow);
            Assert.Equal(1, hidden);
        }
    }
}
