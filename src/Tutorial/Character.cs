/*
 * Shows a tutorial guide figure with a speech bar and a message for one pose and one screen
 * format, and optionally a full-screen tap area that reports "continue". SetCharacterToState tears
 * down the previous controls with Clear and then rebuilds them from three lookups keyed by the
 * same pose and format: GetCharacterPosition gives the rectangles, GetPoseTextures the sprite ids
 * and GetTextSize the message font size. The pose value is both the lookup key and the sprite id
 * of the figure image. A tap plays the GUI tap clip and then raises OnContinueClick.
 */
using Extensions;
using Extensions.Fonts;
using Extensions.GUIEx;
using Extensions.GUIEx.OBJ;
using UnityEngine;
using ExScreen = Extensions.ExScreen;

namespace Tutorial
{
    /// <summary>
    /// Panel whose child controls are rebuilt on each SetCharacterToState call; only the optional
    /// dimming background from the constructor lasts for the panel's lifetime.
    /// </summary>
    public class Character : OBJPanel
    {
        /// <summary>
        /// These five controls belong to the current state only: SetCharacterToState creates them
        /// and Clear destroys them and sets them back to null.
        /// </summary>
        private OBJImage _character;
        private OBJImage _messageBar;
        private OBJLabelEffect _tapToContinueText;
        private OBJLabel _message;
        private Button _tapToContinue;
        /// <summary>
        /// Raised from the tap button's handler after the tap sound has played; nothing else raises
        /// it.
        /// </summary>
        public event System.Action OnContinueClick;

        /// <summary>
        /// With defaultBG set, adds a black image at 85% alpha behind everything else; passing
        /// false leaves the panel with no background.
        /// </summary>
        public Character(bool defaultBG = true)
        {
            if (defaultBG)
            {
                // The rectangle runs from -2000 to 4000 on both axes, which covers every design
                // size used below (the largest is 1536x2048), and DrawPriority -2 places it under
                // the other controls.
                Controls.Add(new OBJImage(
                    ObjectiveGUI.SpriteContainer.CreateSprite(AGUITexture.CreateColoredTexture(new Color(0.0f, 0.0f, 0.0f, 0.85f), true))
                    ) { Rect = new Rect(-2000, -2000, 6000, 6000), DrawPriority = -2 });
            }
        }

        /// <summary>
        /// Replaces whatever the panel showed before; with tapToContinue false, no button or tap
        /// text is made, so the caller has to move on through some other path than OnContinueClick.
        /// </summary>
        public void SetCharacterToState(int characterPose, string message, ExScreen.ScreenFormat format, bool tapToContinue = true)
        {
            // Clear runs before the lookups, so a pose that has no layout still removes the old
            // state and leaves only the background.
            Clear();
            // Index 0 is the figure, 1 the message bar, 2 the message label and 3 the tap text;
            // only index 3 is skipped when tapToContinue is false.
            Rect[] posRects = GetCharacterPosition(characterPose, format);
            // Index 0 is the pose itself, used as a sprite id, and index 1 is the message bar
            // sprite chosen for the format.
            int[] gfxIds = GetPoseTextures(characterPose, format);
            // Null means the pose or format has no entry in the table, and in that case nothing is
            // built at all.
            if (posRects != null)
            {
                // The figure sprite comes straight from the pose number, so only poses that the
                // layout table knows about ever get created.
                _character = new OBJImage(OBJSprite.Create(gfxIds[0])) { Rect = posRects[0] };
                // Rich text is turned on, so markup tags inside message are read rather than drawn
                // as plain text.
                _message = new OBJLabel(FontResources.Instance[FontType.FolioStd_FL_Dynamic])
                {
                    Aligment = TextAlignment.Left,
                    Anchor = TextAnchor.MiddleCenter,
                    RitchText = true,
                    FontSize = GetTextSize(characterPose, format)
                };
                // The three branches differ only in the tap text font size (36, 46, 52) and the
                // size of the tap button; the message bar is built the same way in each.
                switch (format)
                {
                    case ExScreen.ScreenFormat._640_960:
                        {
                            // The blank bar texture is sized from the sprite's stored info rather
                            // than from the layout rectangle; the layout rectangle is assigned
                            // later as the control's Rect.
                            Rect imageSize = OBJSprite.Info(gfxIds[1]).Size;
                            _messageBar = new OBJImage(UT9SpriteTexture.CreateBlank(ObjectiveGUI.SpriteContainer.GetUnitySpriteReference(gfxIds[1]), new Vector2(imageSize.x, imageSize.y)));
                            if (tapToContinue)
                            {
                                _tapToContinueText = new OBJLabelEffect(FontResources.Instance[FontType.FolioStd_FL_Dynamic],
                                    FontResources.Instance[FontType.FolioStd_FL_Dynamic_ShadowEffect])
                                {
                                    Aligment = TextAlignment.Center,
                                    Anchor = TextAnchor.MiddleCenter,
                                    FontSize = 36,
                                    Text = "TAP TO CONTINUE",
                                    FontEffect = { TextColor = GameInfo.GUI.Color.ShadowsBlack }
                                };
                                // The button spans the whole 640x960 design area, so a tap
                                // anywhere on the screen continues.
                                _tapToContinue = new Button(OnOnContinueClick) { Rect = new Rect(0, 0, 640, 960) };
                            }
                            break;
                        }
                    // The 640x1136 format has no values of its own and uses the 1080x1920 font
                    // size and button size.
                    case ExScreen.ScreenFormat._640_1136:
                    case ExScreen.ScreenFormat._1080_1920:
                        {
                            Rect imageSize = OBJSprite.Info(gfxIds[1]).Size;
                            _messageBar = new OBJImage(UT9SpriteTexture.CreateBlank(ObjectiveGUI.SpriteContainer.GetUnitySpriteReference(gfxIds[1]), new Vector2(imageSize.x, imageSize.y)));
                            if (tapToContinue)
                            {
                                _tapToContinueText = new OBJLabelEffect(FontResources.Instance[FontType.FolioStd_FL_Dynamic],
                                    FontResources.Instance[FontType.FolioStd_FL_Dynamic_ShadowEffect])
                                {
                                    Aligment = TextAlignment.Center,
                                    Anchor = TextAnchor.MiddleCenter,
                                    FontSize = 46,
                                    Text = "TAP TO CONTINUE",
                                    FontEffect = { TextColor = GameInfo.GUI.Color.ShadowsBlack }
                                };
                                _tapToContinue = new Button(OnOnContinueClick) { Rect = new Rect(0, 0, 1080, 1920) };
                            }
                            break;
                        }
                    // The 768x1024 format uses the 1536x2048 values in the same way.
                    case ExScreen.ScreenFormat._768_1024:
                    case ExScreen.ScreenFormat._1536_2048:
                        {
                            Rect imageSize = OBJSprite.Info(gfxIds[1]).Size;
                            _messageBar = new OBJImage(UT9SpriteTexture.CreateBlank(ObjectiveGUI.SpriteContainer.GetUnitySpriteReference(gfxIds[1]), new Vector2(imageSize.x, imageSize.y)));
                            if (tapToContinue)
                            {
                                _tapToContinueText = new OBJLabelEffect(FontResources.Instance[FontType.FolioStd_FL_Dynamic],
                                    FontResources.Instance[FontType.FolioStd_FL_Dynamic_ShadowEffect])
                                {
                                    Aligment = TextAlignment.Center,
                                    Anchor = TextAnchor.MiddleCenter,
                                    FontSize = 52,
                                    Text = "TAP TO CONTINUE",
                                    FontEffect = { TextColor = GameInfo.GUI.Color.ShadowsBlack }
                                };
                                _tapToContinue = new Button(OnOnContinueClick) { Rect = new Rect(0, 0, 1536, 2048) };
                            }
                            break;
                        }
                }
                // Text and rectangles are set after the switch because these steps are shared by
                // every format; the label rectangles have zero width and height, so only their
                // position is given.
                _message.Text = message;
                _messageBar.Rect = posRects[1];
                _message.Rect = posRects[2];
                // The tap controls are not added here, because they exist only when tapToContinue
                // is set.
                Controls.Add(_messageBar, _message, _character);
                if (tapToContinue)
                {
                    // The tap text uses the fourth rectangle, while the button keeps the
                    // full-screen rectangle set in the switch.
                    _tapToContinueText.Rect = posRects[3];
                    Controls.Add(_tapToContinue, _tapToContinueText);
                }
            }
        }

        /// <summary>
        /// Layout table holding one array of four rectangles (figure, bar, message, tap text) for
        /// each pose group and format family; each pair of formats shares an entry.
        /// </summary>
        private Rect[] GetCharacterPosition(int characterPose, ExScreen.ScreenFormat format)
        {
            switch (characterPose)
            {
                // For example, pose 01 on 640x960 puts the figure at (200, 720) with size 254x754
                // and the message at point (320, 134).
                case OBJSprite.Tutorial_CharacterPose01:
                    {
                        switch (format)
                        {
                            case ExScreen.ScreenFormat._640_960:
                                return new[] { new Rect(200f, 720f, 254f, 754f), new Rect(280f, 306f, 640f, 306f), new Rect(320f, 134f, 0f, 0f), new Rect(466f, 879f, 0, 0) };
                            case ExScreen.ScreenFormat._640_1136:
                            case ExScreen.ScreenFormat._1080_1920:
                                return new[] { new Rect(360f, 1386f, 505f, 1498f), new Rect(38f, 366f, 1001f, 327f), new Rect(540f, 168f, 0f, 0f), new Rect(820f, 1678f, 0f, 0f) };
                            case ExScreen.ScreenFormat._768_1024:
                            case ExScreen.ScreenFormat._1536_2048:
                                return new[] { new Rect(484f, 1500f, 505f, 1498f), new Rect(736f, 896f, 711f, 327f), new Rect(1063f, 703f, 0f, 0f), new Rect(1192f, 1914f, 0f, 0f) };
                        }
                    // A format that no inner case matches breaks out of the outer switch and
                    // reaches the null return below.
                    break; }
                case OBJSprite.Tutorial_CharacterPose02:
                    {
                        switch (format)
                        {
                            case ExScreen.ScreenFormat._640_960:
                                return new[] { new Rect(200f, 720f, 441f, 740f), new Rect(280f, 306f, 640f, 306f), new Rect(320f, 134f, 0f, 0f), new Rect(466f, 879f, 0f, 0f) };
                            case ExScreen.ScreenFormat._640_1136:
                            case ExScreen.ScreenFormat._1080_1920:
                                return new[] { new Rect(360f, 1386f, 882, 1479f), new Rect(38f, 366f, 1001f, 327f), new Rect(540f, 168f, 0f, 0f), new Rect(820f, 1678f, 0f, 0f) };
                            case ExScreen.ScreenFormat._768_1024:
                            case ExScreen.ScreenFormat._1536_2048:
                                return new[] { new Rect(484f, 1500f, 882f, 1479f), new Rect(564f, 568f, 926, 327f), new Rect(994f, 376f, 0f, 0f), new Rect(1192f, 1914, 0, 0) };
                        }
                    break; }
                case OBJSprite.Tutorial_CharacterPose03:
                    {
                        switch (format)
                        {
                            case ExScreen.ScreenFormat._640_960:
                                return new[] { new Rect(200f, 720f, 374f, 739f), new Rect(280f, 306f, 640f, 306f), new Rect(320f, 134f, 0f, 0f), new Rect(466f, 879f, 0, 0) };
                            case ExScreen.ScreenFormat._640_1136:
                            case ExScreen.ScreenFormat._1080_1920:
                                return new[] { new Rect(360f, 1386f, 747f, 1478f), new Rect(38f, 366f, 1001f, 327f), new Rect(540f, 168f, 0, 0), new Rect(820f, 1678f, 0, 0) };
                            case ExScreen.ScreenFormat._768_1024:
                            case ExScreen.ScreenFormat._1536_2048:
                                return new[] { new Rect(484f, 1500f, 747, 1478), new Rect(766f, 922f, 711f, 327f), new Rect(1080, 734, 0, 0), new Rect(1192f, 1914, 0, 0) };
                        }
                    break; }
                case OBJSprite.Tutorial_CharacterPose04:
                    {
                        switch (format)
                        {
                            case ExScreen.ScreenFormat._640_960:
                                return new[] { new Rect(200f, 720f, 372, 739f), new Rect(280, 306, 640, 306), new Rect(320, 134, 0, 0), new Rect(466, 879, 0, 0) };
                            case ExScreen.ScreenFormat._640_1136:
                            case ExScreen.ScreenFormat._1080_1920:
                                return new[] { new Rect(360, 1386, 744, 1477), new Rect(38, 366, 1001, 327), new Rect(540, 168, 0, 0), new Rect(820, 1678, 0, 0) };
                            case ExScreen.ScreenFormat._768_1024:
                            case ExScreen.ScreenFormat._1536_2048:
                                return new[] { new Rect(384, 1533, 744, 1477), new Rect(564, 874, 933, 327), new Rect(1000, 681, 0, 0), new Rect(1192, 1914, 0, 0) };
                        }
                    break; }
                // Poses 05 and 09 share one layout, as do 06 with 10 and 08 with 12, while 07 has
                // its own; on the tall formats this group uses a taller 521-high bar and a message
                // at y 290.
                case OBJSprite.Tutorial_CharacterPose05:
                case OBJSprite.Tutorial_CharacterPose09:
                    {
                        switch (format)
                        {
                            case ExScreen.ScreenFormat._640_960:
                                return new[] { new Rect(206f, 726f, 439f, 735f), new Rect(280, 306, 640, 306), new Rect(320, 134, 0, 0), new Rect(436, 766, 0, 0) };
                            case ExScreen.ScreenFormat._640_1136:
                            case ExScreen.ScreenFormat._1080_1920:
                                return new[] { new Rect(366, 1490, 742, 1241), new Rect(472, 590, 1080, 521), new Rect(540, 290, 0, 0), new Rect(820, 1678, 0, 0) };
                            case ExScreen.ScreenFormat._768_1024:
                            case ExScreen.ScreenFormat._1536_2048:
                                return new[] { new Rect(494, 1522, 975, 1631), new Rect(628, 468, 901, 327), new Rect(1050, 276, 0, 0), new Rect(1024, 1681, 0, 0) };
                        }
                    break; }
                case OBJSprite.Tutorial_CharacterPose06:
                case OBJSprite.Tutorial_CharacterPose10:
                    {
                        switch (format)
                        {
                            case ExScreen.ScreenFormat._640_960:
                                return new[] { new Rect(184f, 718f, 355f, 731f), new Rect(280, 306, 640, 306), new Rect(320, 134, 0, 0), new Rect(436, 766, 0, 0) };
                            case ExScreen.ScreenFormat._640_1136:
                            case ExScreen.ScreenFormat._1080_1920:
                                return new[] { new Rect(328, 1476, 600, 1234), new Rect(472, 590, 1080, 521), new Rect(540, 290, 0, 0), new Rect(820, 1678, 0, 0) };
                            case ExScreen.ScreenFormat._768_1024:
                            case ExScreen.ScreenFormat._1536_2048:
                                return new[] { new Rect(450, 1502, 790, 1622), new Rect(628, 468, 901, 327), new Rect(1050, 276, 0, 0), new Rect(1024, 1681, 0, 0) };
                        }
                    break; }
                case OBJSprite.Tutorial_CharacterPose07:
                    {
                        switch (format)
                        {
                            case ExScreen.ScreenFormat._640_960:
                                return new[] { new Rect(162f, 720f, 247f, 732f), new Rect(280, 306, 640, 306), new Rect(320, 134, 0, 0), new Rect(436, 766, 0, 0) };
                            case ExScreen.ScreenFormat._640_1136:
                            case ExScreen.ScreenFormat._1080_1920:
                                return new[] { new Rect(290f, 1476f, 416f, 1236f), new Rect(472, 590, 1080, 521), new Rect(540, 290, 0, 0), new Rect(820, 1678, 0, 0) };
                            case ExScreen.ScreenFormat._768_1024:
                            case ExScreen.ScreenFormat._1536_2048:
                                return new[] { new Rect(480, 1502, 548, 1625), new Rect(628, 468, 901, 327), new Rect(1050, 276, 0, 0), new Rect(1024, 1681, 0, 0) };
                        }
                    break; }
                case OBJSprite.Tutorial_CharacterPose08:
                case OBJSprite.Tutorial_CharacterPose12:
                    {
                        switch (format)
                        {
                            case ExScreen.ScreenFormat._640_960:
                                return new[] { new Rect(200f, 716f, 352f, 725f), new Rect(280, 306, 640, 306), new Rect(320, 134, 0, 0), new Rect(436, 766, 0, 0) };
                            case ExScreen.ScreenFormat._640_1136:
                            case ExScreen.ScreenFormat._1080_1920:
                                return new[] { new Rect(354, 1472, 597, 1224), new Rect(472, 590, 1080, 521), new Rect(540, 290, 0, 0), new Rect(820, 1678, 0, 0) };
                            case ExScreen.ScreenFormat._768_1024:
                            case ExScreen.ScreenFormat._1536_2048:
                                return new[] { new Rect(458, 1502, 784, 1610), new Rect(628, 468, 901, 327), new Rect(1050, 276, 0, 0), new Rect(1024, 1681, 0, 0) };
                        }
                    break; }
            }
            // Null for any pose or format not listed, which makes SetCharacterToState build
            // nothing.
            return null;
        }

        /// <summary>
        /// Returns the figure sprite (the pose value unchanged) together with the message bar
        /// sprite for the format, or null for unlisted input.
        /// </summary>
        private int[] GetPoseTextures(int characterPose, ExScreen.ScreenFormat format)
        {
            switch (characterPose)
            {
                // Poses 01 to 04 use the plain comment bars on every format.
                case OBJSprite.Tutorial_CharacterPose01:
                case OBJSprite.Tutorial_CharacterPose02:
                case OBJSprite.Tutorial_CharacterPose03:
                case OBJSprite.Tutorial_CharacterPose04:
                    {
                        switch (format)
                        {
                            case ExScreen.ScreenFormat._640_960:
                                return new[] { characterPose, OBJSprite.Tutorial_CommentsBar960 };
                            case ExScreen.ScreenFormat._640_1136:
                            case ExScreen.ScreenFormat._1080_1920:
                                return new[] { characterPose, OBJSprite.Tutorial_CommentsBar1920 };
                            case ExScreen.ScreenFormat._768_1024:
                            case ExScreen.ScreenFormat._1536_2048:
                                return new[] { characterPose, OBJSprite.Tutorial_CommentsBar2048 };
                        }
                    break; }
                // Poses 05 to 12, as listed here, use the SD bar variants on the tall and 2048
                // formats, but on 640x960 they share the same bar as 01 to 04.
                case OBJSprite.Tutorial_CharacterPose05:
                case OBJSprite.Tutorial_CharacterPose06:
                case OBJSprite.Tutorial_CharacterPose07:
                case OBJSprite.Tutorial_CharacterPose08:
                case OBJSprite.Tutorial_CharacterPose09:
                case OBJSprite.Tutorial_CharacterPose10:
                case OBJSprite.Tutorial_CharacterPose12:
                    {
                        switch (format)
                        {
                            case ExScreen.ScreenFormat._640_960:
                                return new[] { characterPose, OBJSprite.Tutorial_CommentsBar960 };
                            case ExScreen.ScreenFormat._640_1136:
                            case ExScreen.ScreenFormat._1080_1920:
                                return new[] { characterPose, OBJSprite.Tutorial_CommentsBarSD1920 };
                            case ExScreen.ScreenFormat._768_1024:
                            case ExScreen.ScreenFormat._1536_2048:
                                return new[] { characterPose, OBJSprite.Tutorial_CommentsBarSD2048 };
                        }
                        break;
                    }
            }
            return null;
        }

        /// <summary>
        /// Message font size for the pose group and format; both groups use 36 on 640x960 and 48 on
        /// the 768x1024 and 1536x2048 formats.
        /// </summary>
        private int GetTextSize(int characterPose, ExScreen.ScreenFormat format)
        {
            switch (characterPose)
            {
                case OBJSprite.Tutorial_CharacterPose01:
                case OBJSprite.Tutorial_CharacterPose02:
                case OBJSprite.Tutorial_CharacterPose03:
                case OBJSprite.Tutorial_CharacterPose04:
                    {
                        switch (format)
                        {
                            case ExScreen.ScreenFormat._640_960:
                                return 36;
                            case ExScreen.ScreenFormat._640_1136:
                            case ExScreen.ScreenFormat._1080_1920:
                                return 46;
                            case ExScreen.ScreenFormat._768_1024:
                            case ExScreen.ScreenFormat._1536_2048:
                                return 48;
                        }
                    break; }
                case OBJSprite.Tutorial_CharacterPose05:
                case OBJSprite.Tutorial_CharacterPose06:
                case OBJSprite.Tutorial_CharacterPose07:
                case OBJSprite.Tutorial_CharacterPose08:
                case OBJSprite.Tutorial_CharacterPose09:
                case OBJSprite.Tutorial_CharacterPose10:
                case OBJSprite.Tutorial_CharacterPose12:
                    {
                        switch (format)
                        {
                            case ExScreen.ScreenFormat._640_960:
                                return 36;
                            case ExScreen.ScreenFormat._640_1136:
                            case ExScreen.ScreenFormat._1080_1920:
                                // Size 70 goes with the larger 1080x521 bar this group uses on the
                                // tall formats, compared with 46 for poses 01 to 04.
                                return 70;
                            case ExScreen.ScreenFormat._768_1024:
                            case ExScreen.ScreenFormat._1536_2048:
                                return 48;    
                        }
                        break;
                    }
            }
            // 10 is returned for any combination that is not listed above.
            return 10;
        }

        /// <summary>
        /// Destroys the current controls in any order, skipping those that were never created.
        /// </summary>
        private void Clear()
        {
            if (_character != null)
            {
                _character.Destroy();
            }
            if (_messageBar != null)
            {
                _messageBar.Destroy();
            }
            if (_message != null)
            {
                _message.Destroy();
            }
            if (_tapToContinue != null)
            {
                _tapToContinue.Destroy();
            }
            if (_tapToContinueText != null)
            {
                _tapToContinueText.Destroy();
            }

       
            // The fields are nulled so that the next Clear does not call Destroy again on controls
            // that are already gone.
            _character = null;
            _message = null;
            _tapToContinue = null;
            _messageBar = null;
            _tapToContinueText = null;
        }

        /// <summary>
        /// Button callback: plays the GUI tap clip first and only then notifies subscribers, so the
        /// sound plays even when no handler is attached.
        /// </summary>
        private void OnOnContinueClick(object sender, EventArgs args)
        {
            GUIManager.Player.PlayClip(AudioSourceType.GUI, AudioClipType.GUI_Tap);
            if (OnContinueClick != null)
                OnContinueClick();
        }
    }
}
