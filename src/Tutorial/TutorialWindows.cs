using System;
using Extensions.ExScreen;
using Extensions.GUIEx.OBJ;
using Extensions.Windows;
using UnityEngine;

namespace Tutorial
{
    /// <summary>
    /// A tutorial over the whole screen: the guide in one pose with a one-line message about a
    /// mode, laid out for the screen's format. It shows once per player; its tap to continue
    /// hides it.
    /// </summary>
    public abstract class ATutorialWindow : Window
    {
        private readonly string _shownKey;
        private readonly int _pose;
        private readonly string _message;
        private readonly ScreenFormat _format;
        private Action _onHide;

        protected ATutorialWindow(string shownKey, int pose, string message)
            : base(new Scaler(ScreenInfo.CanvasSize(ScreenInfo.Format), new Rect(0, 0, Screen.width, Screen.height)))
        {
            _shownKey = shownKey;
            _pose = pose;
            _message = message;
            _format = ScreenInfo.Format;
            Priority = 250;
            OnHide += RunOnHide;
        }

        /// <summary>
        /// Whether the last Show brought the window up.
        /// </summary>
        public bool Showed { get; private set; }

        public override void Show()
        {
            Showed = PlayerPrefs.GetInt(_shownKey, 0) == 0;
            if (Showed)
            {
                PlayerPrefs.SetInt(_shownKey, 1);
                base.Show();
            }
        }

        /// <summary>
        /// Shows the window, and runs onHide when it hides. Nothing runs when it does not show.
        /// </summary>
        public void Show(Action onHide)
        {
            Show();
            if (Showed)
                _onHide = onHide;
        }

        /// <summary>
        /// Lets the window show again.
        /// </summary>
        public void Refresh()
        {
            PlayerPrefs.DeleteKey(_shownKey);
        }

        protected override void Awake()
        {
            var character = new Character();
            character.SetCharacterToState(_pose, _message, _format);
            character.OnContinueClick += Hide;
            Controls.Add(character);
            OBJPanel hint = CreateHint(_format);
            if (hint != null)
            {
                Size canvas = ScreenInfo.CanvasSize(_format);
                hint.Rect = new Rect(canvas.Width / 2, canvas.Height / 2, 0, 0);
                hint.DrawPriority = 1;
                Controls.Add(hint);
            }
        }

        /// <summary>
        /// The hand that shows what the mode asks for, or null.
        /// </summary>
        protected virtual OBJPanel CreateHint(ScreenFormat format)
        {
            return null;
        }

        private void RunOnHide()
        {
            Action onHide = _onHide;
            _onHide = null;
            if (onHide != null)
                onHide();
        }
    }

    public class TutorialOBWindow : ATutorialWindow
    {
        public TutorialOBWindow() : base("Tutorial.OB", OBJSprite.Tutorial_CharacterPose01, "Online battle: tap to take on a live player for the bet!")
        {
        }

        protected override OBJPanel CreateHint(ScreenFormat format)
        {
            return new ClickHand(format);
        }
    }

    public class TutorialHSWindow : ATutorialWindow
    {
        public TutorialHSWindow() : base("Tutorial.HS", OBJSprite.Tutorial_CharacterPose02, "High score: swipe up to shoot, and keep the streak going!")
        {
        }

        protected override OBJPanel CreateHint(ScreenFormat format)
        {
            return new SwipeHand(format);
        }
    }

    public class TutorialDCWindow : ATutorialWindow
    {
        public TutorialDCWindow() : base("Tutorial.DC", OBJSprite.Tutorial_CharacterPose03, "Daily challenge: one new goal every day, climb the top list!")
        {
        }
    }

    public class TutorialH2HWindow : ATutorialWindow
    {
        public TutorialH2HWindow() : base("Tutorial.H2H", OBJSprite.Tutorial_CharacterPose04, "Head to head: outscore your opponent shot for shot!")
        {
        }
    }

    public class TutorialSDWindow : ATutorialWindow
    {
        public TutorialSDWindow() : base("Tutorial.SD", OBJSprite.Tutorial_CharacterPose05, "Sudden death: one miss and the game is over!")
        {
        }
    }

    public class TutorialDSTWindow : ATutorialWindow
    {
        public TutorialDSTWindow() : base("Tutorial.DST", OBJSprite.Tutorial_CharacterPose06, "Distance: every basket moves you further back!")
        {
        }
    }
}
