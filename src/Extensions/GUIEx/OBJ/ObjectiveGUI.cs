/*
 * Builds one SpriteInfo per id the first time that id is asked for and keeps it for the
 * container's lifetime. Every later lookup of the id therefore returns the same info and Sprite.
 * Sprites made from ids all cut the same 64-pixel _Blank texture, while the Texture2D overload
 * wraps any texture directly, without caching. ObjectiveGUI exposes a static container for shared
 * use.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Extensions.GUIEx.OBJ
{
    public static class ObjectiveGUI
    {
        public static readonly SpriteContainer SpriteContainer = new SpriteContainer();
    }

    /// <summary>
    /// The GUI's sprites by id. No atlas art ships with these scripts: each id stands for a blank
    /// placeholder sprite of PLACEHOLDER_SIZE pixels.
    /// </summary>
    public class SpriteContainer
    {
        public const int PLACEHOLDER_SIZE = 64;

        /// <summary>
        /// Static, so every container's sprites cut this one texture.
        /// </summary>
        private static readonly Texture2D _Blank = new Texture2D(PLACEHOLDER_SIZE, PLACEHOLDER_SIZE);

        private readonly Dictionary<int, SpriteInfo> _sprites = new Dictionary<int, SpriteInfo>();

        public ISpriteInfo GetSpriteInfo(int spriteID)
        {
            return Get(spriteID);
        }

        public ASpriteTexture CreateSprite(int spriteID)
        {
            // Each call wraps the cached Sprite in a new UCSpriteTexture: drawers share the sprite
            // but not the texture object.
            return new UCSpriteTexture(Get(spriteID).Sprite);
        }

        public ASpriteTexture[] CreateSprite(int spriteID, int count)
        {
            // A count of 3 gives three textures over one sprite. A negative count throws when the
            // array is made.
            var sprites = new ASpriteTexture[count];
            for (int i = 0; i < count; i++)
                sprites[i] = CreateSprite(spriteID);
            return sprites;
        }

        /// <summary>
        /// A sprite over the whole texture.
        /// </summary>
        public ASpriteTexture CreateSprite(Texture2D texture)
        {
            // The pivot is centered; this sprite is not stored under any id.
            return new UCSpriteTexture(Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f)));
        }

        public KeyValuePair<Sprite, ISpriteInfo> GetUnitySpritePair(int spriteID)
        {
            SpriteInfo info = Get(spriteID);
            return new KeyValuePair<Sprite, ISpriteInfo>(info.Sprite, info);
        }

        public ISpriteLink GetUnitySpriteReference(int spriteID)
        {
            return Get(spriteID);
        }

        private SpriteInfo Get(int spriteID)
        {
            SpriteInfo info;
            if (!_sprites.TryGetValue(spriteID, out info))
            {
                // The rect covers the whole _Blank texture.
                info = new SpriteInfo(spriteID, Sprite.Create(_Blank, new Rect(0, 0, PLACEHOLDER_SIZE, PLACEHOLDER_SIZE), new Vector2(0.5f, 0.5f)));
                _sprites[spriteID] = info;
            }
            return info;
        }

        /// <summary>
        /// One object serves as both info and link, so both lookups hand back the same instance.
        /// </summary>
        private class SpriteInfo : ISpriteInfo, ISpriteLink
        {
            public SpriteInfo(int id, Sprite sprite)
            {
                ID = id;
                Sprite = sprite;
            }

            public int ID { get; private set; }

            public Sprite Sprite { get; private set; }

            /// <summary>
            /// For id sprites this is 64 by 64 at the origin.
            /// </summary>
            public Rect Size
            {
                get { return Sprite.rect; }
            }
        }
    }
}
