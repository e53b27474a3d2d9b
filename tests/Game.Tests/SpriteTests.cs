/*
 * Tests OBJSprite lookups. Info reports the ID and a square of SpriteContainer.PLACEHOLDER_SIZE.
 * Create returns a new UCSpriteTexture on each call, all sharing one Sprite, and the count
 * overload returns that many. BorderSize returns the given size unchanged for a sprite with no
 * border.
 */
using Extensions.GUIEx.OBJ;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class SpriteTests
    {
        [Fact]
        public void OBJSprite_InfoCreateAndBorderSize()
        {
            ISpriteInfo info = OBJSprite.Info(OBJSprite.Daily_Board);
            Assert.Equal(OBJSprite.Daily_Board, info.ID);
            Assert.Equal(new Rect(0, 0, SpriteContainer.PLACEHOLDER_SIZE, SpriteContainer.PLACEHOLDER_SIZE), info.Size);

            ASpriteTexture first = OBJSprite.Create(OBJSprite.Daily_Board);
            Assert.IsType<UCSpriteTexture>(first);
            Assert.NotSame(first, OBJSprite.Create(OBJSprite.Daily_Board));
            Assert.Same(first.Sprite, OBJSprite.Create(OBJSprite.Daily_Board).Sprite);
            Assert.Equal(3, OBJSprite.Create(OBJSprite.Daily_Board, 3).Length);

            // The placeholders have no border, so the middle is the whole sprite.
            Assert.Equal(new Vector2(160, 80), OBJSprite.BorderSize(OBJSprite.Daily_Board, new Vector2(160, 80)));
        }
    }
}
