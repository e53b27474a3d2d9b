using Extensions.Fonts;
using UnityEngine;

namespace Extensions.GUIEx.OBJ
{
    /// <summary>
    /// A control that holds controls; their rects are relative to its position.
    /// </summary>
    public class OBJPanel : AControl
    {
        public OBJPanel()
        {
            Controls = new ControlCollection(this);
        }

        public ControlCollection Controls { get; private set; }

        public override byte Action(InputEngine.Emulator.Touch touch)
        {
            return Controls.Action(touch);
        }

        public override void Update()
        {
            Controls.Update();
        }

        public override void Draw()
        {
            Controls.Draw();
        }
    }

    /// <summary>
    /// Draws a sprite texture over its rect, tinted by Color.
    /// </summary>
    public class OBJTextureDrawer : AControl
    {
        public OBJTextureDrawer(ASpriteTexture texture)
        {
            Texture = texture;
            Color = new Color(1, 1, 1, 1);
        }

        public ASpriteTexture Texture { get; private set; }

        public Color Color { get; set; }

        public override void Draw()
        {
            Texture.Draw(ScreenRect, Color);
        }
    }

    public class OBJImage : OBJTextureDrawer
    {
        public OBJImage(ASpriteTexture texture) : base(texture)
        {
        }
    }

    /// <summary>
    /// Draws only the ClipArea part of its sprite, given as fractions of the rect.
    /// </summary>
    public class OBJUCSpriteImage : OBJTextureDrawer, IGUIEffectClipping
    {
        public OBJUCSpriteImage(UCSpriteTexture texture) : base(texture)
        {
            ClipArea = new Rect(0, 0, 1, 1);
        }

        public Rect ClipArea { get; set; }

        public override void Draw()
        {
            ((UCSpriteTexture)Texture).Draw(ScreenRect, Color, ClipArea);
        }
    }

    public class OBJLabel : AControl, IGUIText
    {
        public OBJLabel(IFont font)
        {
            Font = font;
            TextColor = new Color(1, 1, 1, 1);
        }

        public IFont Font { get; private set; }
        public string Text { get; set; }
        public TextAlignment Aligment { get; set; }
        public FontStyle Style { get; set; }
        public int FontSize { get; set; }
        public TextAnchor Anchor { get; set; }
        public float LineSpacing { get; set; }
        public bool RitchText { get; set; }
        public Color TextColor { get; set; }

        public override void Draw()
        {
            GUI.color = TextColor;
            GUI.Label(ScreenRect, Text);
        }
    }

    /// <summary>
    /// A label drawn over FontEffect, a copy of its text in the effect font (a shadow, say).
    /// </summary>
    public class OBJLabelEffect : OBJLabel
    {
        public OBJLabelEffect(IFont font, IFont effectFont) : base(font)
        {
            FontEffect = new OBJLabel(effectFont) { Parent = this };
        }

        public OBJLabel FontEffect { get; private set; }

        public override void Draw()
        {
            FontEffect.Text = Text;
            FontEffect.Rect = new Rect(0, 0, Rect.width, Rect.height);
            FontEffect.Draw();
            base.Draw();
        }
    }
}
