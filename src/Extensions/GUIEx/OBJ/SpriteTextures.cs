using UnityEngine;

namespace Extensions.GUIEx.OBJ
{
    public abstract class AGUITexture
    {
        /// <summary>
        /// A one-pixel texture of that colour, stretched wherever it is drawn.
        /// </summary>
        public static Texture2D CreateColoredTexture(Color color, bool makeNoLongerReadable)
        {
            var texture = new Texture2D(1, 1);
            texture.SetPixel(0, 0, color);
            texture.Apply(false, makeNoLongerReadable);
            return texture;
        }

        public abstract void Draw(Rect position, Color color);
    }

    /// <summary>
    /// A texture drawn from a sprite.
    /// </summary>
    public abstract class ASpriteTexture : AGUITexture
    {
        protected ASpriteTexture(Sprite sprite)
        {
            Sprite = sprite;
        }

        public Sprite Sprite { get; private set; }
    }

    /// <summary>
    /// Draws the sprite's part of its texture, stretched over the rect.
    /// </summary>
    public class UCSpriteTexture : ASpriteTexture
    {
        public UCSpriteTexture(Sprite sprite) : base(sprite)
        {
        }

        public override void Draw(Rect position, Color color)
        {
            Draw(position, color, new Rect(0, 0, 1, 1));
        }

        /// <summary>
        /// Draws the clip part only; clip is in fractions of the rect and of the sprite alike.
        /// </summary>
        public void Draw(Rect position, Color color, Rect clip)
        {
            Rect uv = Sprite.textureRect;
            float width = Sprite.texture.width, height = Sprite.texture.height;
            GUI.color = color;
            GUI.DrawTextureWithTexCoords(
                new Rect(position.x + position.width * clip.x, position.y + position.height * clip.y, position.width * clip.width, position.height * clip.height),
                Sprite.texture,
                new Rect((uv.x + uv.width * clip.x) / width, (uv.y + uv.height * clip.y) / height, uv.width * clip.width / width, uv.height * clip.height / height));
        }
    }

    /// <summary>
    /// A nine-slice sprite: its borders keep their size and the middle stretches.
    /// </summary>
    public class UT9SpriteTexture : ASpriteTexture
    {
        private UT9SpriteTexture(Sprite sprite, Vector2 size) : base(sprite)
        {
            Size = size;
        }

        /// <summary>
        /// The size the sprite was laid out at.
        /// </summary>
        public Vector2 Size { get; private set; }

        public static UT9SpriteTexture CreateBlank(ISpriteLink link, Vector2 size)
        {
            return new UT9SpriteTexture(link.Sprite, size);
        }

        public override void Draw(Rect position, Color color)
        {
            GUI.DrawTexture(position, Sprite.texture, ScaleMode.StretchToFill, true, 0, color, USpriteExtensions.GetBorderConsiderBounds(Sprite), 0);
        }
    }

    public static class USpriteExtensions
    {
        /// <summary>
        /// The sprite's border (left, bottom, right, top) less what packing trimmed off each side.
        /// </summary>
        public static Vector4 GetBorderConsiderBounds(Sprite sprite)
        {
            Vector4 border = sprite.border;
            Vector2 offset = sprite.textureRectOffset;
            float right = sprite.rect.width - sprite.textureRect.width - offset.x;
            float top = sprite.rect.height - sprite.textureRect.height - offset.y;
            return new Vector4(System.Math.Max(0, border.x - offset.x), System.Math.Max(0, border.y - offset.y),
                System.Math.Max(0, border.z - right), System.Math.Max(0, border.w - top));
        }
    }
}
