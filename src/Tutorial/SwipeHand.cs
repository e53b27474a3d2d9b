/*
 * Draws a looping swipe hint: a hand moves up or down by the tail length while a tail grows behind
 * it and then fades. Update moves the hand at a constant speed and clamps it at the tail length,
 * grows the tail by exactly the distance moved, shrinks it by a constant fade rate, and restarts
 * everything after 1.5 seconds.
 */
using Extensions;
using Extensions.GUIEx;
using Extensions.GUIEx.OBJ;
using UnityEngine;
using ExScreen = Extensions.ExScreen;

namespace Tutorial
{
    public class SwipeHand : OBJPanel
    {
        /// <summary>
        /// Speed in units per second: the hand moves 1000 per second, and the tail shrinks by 100
        /// per second.
        /// </summary>
        private const float _HAND_SPEED = 1000;
        private const float _TAIL_FADE_SPEED = 100;
        private const float _REPEAT_AFTER = 1.5f;

        private readonly OBJImage _hand;
        private readonly OBJUCSpriteImage _tail;

        private float _tailLength;
        private float _handPosition;
        private float _localTime;

        private readonly Vector2 _handSize;
        private readonly Vector2 _tailSize;

        private readonly bool _moveUp;

        public SwipeHand(ExScreen.ScreenFormat format, bool moveUp = true)
        {
            _tail = new OBJUCSpriteImage((UCSpriteTexture)OBJSprite.Create(OBJSprite.Tutorial_HandMoveTail));
            _hand = new OBJImage(OBJSprite.Create(OBJSprite.Tutorial_MoveHand));
            _moveUp = moveUp;
            _handPosition = 0.0f;
            _tailLength = 0.0f;

            switch (format)
            {
                case ExScreen.ScreenFormat._640_960:
                    _handSize = new Vector2(228f, 162f);
                    // The tail height also sets how far the hand travels: 220 up or 150 down on
                    // 640x960.
                    _tailSize = new Vector2(22, moveUp ? 220 : 150);
                    break;
                case ExScreen.ScreenFormat._640_1136:
                case ExScreen.ScreenFormat._1080_1920:
                    _handSize = new Vector2(456f, 324f);
                    _tailSize = new Vector2(46, moveUp ? 470 : 370);
                    break;
                case ExScreen.ScreenFormat._768_1024:
                case ExScreen.ScreenFormat._1536_2048:
                    _handSize = new Vector2(456f, 324f);
                    _tailSize = new Vector2(46, moveUp ? 470 : 370);
                    break;
            }
            
            Controls.Add(_tail, _hand);
        }

        public override void Update()
        {
            float dt = Time.deltaTime;

            // Moving up means negative y; the clamp stops the hand at -tailSize.y or +tailSize.y,
            // so it then waits there until the reset.
            float handPosition = Mathf.Clamp(_handPosition + _HAND_SPEED*dt*(_moveUp ? -1 : 1), _moveUp ? -_tailSize.y : 0, _moveUp ? 0 : _tailSize.y);
            // The distance actually moved after clamping, so the tail stops growing once the hand
            // has stopped.
            float deltaY = Mathf.Abs(_handPosition - handPosition);
            _handPosition = handPosition;
            // At dt 0.016 the tail gains 16 - 1.6 = 14.4 per frame while the hand moves, then
            // loses 1.6 per frame once the hand has stopped.
            _tailLength = Mathf.Clamp(_tailLength + deltaY - dt*_TAIL_FADE_SPEED, 0, _tailSize.y);

            _hand.Rect = new Rect(0, _handPosition, _handSize.x, _handSize.y );
            // For downward swipes the height is negated so that the tail extends the other way;
            // moving up with tail 220, hand at -220 and length 198 gives y = -220 - 22 = -242.
            _tail.Rect = new Rect(0, _handPosition + (_tailSize.y-_tailLength) * (_moveUp ? -1 : 1), _tailSize.x, _tailSize.y*(_moveUp ? 1 : -1));
            // The fourth value is the visible fraction of the tail, tailLength/tailSize.y, which
            // always lies between 0 and 1 because of the clamp above.
            _tail.ClipArea = new Rect(0, 0, 1, _tailLength/_tailSize.y);

            _localTime += dt;
            if (_localTime > _REPEAT_AFTER)
            {
                // Hand, tail and clock all restart together, so the tail may still be partly
                // visible when a cycle ends: at 1.5 s the fade has not reached zero.
                _handPosition = 0.0f;
                _tailLength = 0.0f;
                _localTime = 0.0f;
            }
        }
    }
}
