/*
 * Draws a looping tap hint: a hand that shrinks from 1.6x to its normal size while fading in, over
 * a red circle that pulses to 1.3x. Update advances a local clock by the frame time, samples three
 * fixed curves at that time and restarts the clock after 1.5 seconds; the format sets only the
 * base sizes.
 */
using Extensions;
using Extensions.GUIEx;
using Extensions.GUIEx.OBJ;
using UnityEngine;
using ExScreen = Extensions.ExScreen;

namespace Tutorial
{
    public class ClickHand : OBJPanel
    {
        /// <summary>
        /// Length of one cycle in seconds; the curves end by 0.8 s and hold their last values until
        /// the reset.
        /// </summary>
        private const float _REPEAT_AFTER = 1.5f;

        private readonly OBJImage _hand;
        private readonly OBJImage _clickCircle;

        private float _localTime;

        private readonly Vector2 _handSize;
        private readonly Vector2 _circleSize;

        public ClickHand(ExScreen.ScreenFormat format)
        {
            _hand = new OBJImage(OBJSprite.Create(OBJSprite.Tutorial_ClickHand));
            _clickCircle = new OBJImage(OBJSprite.Create(OBJSprite.Tutorial_ClickHandCircle));

            // The 768x1024 and 1536x2048 formats use the same sizes as the tall formats, which are
            // twice the 640x960 sizes.
            switch (format)
            {
                case ExScreen.ScreenFormat._640_960:
                    _handSize = new Vector2(86f, 61f);
                    _circleSize = new Vector2(59f, 59f);
                    break;
                case ExScreen.ScreenFormat._640_1136:
                case ExScreen.ScreenFormat._1080_1920:
                    _handSize = new Vector2(172f, 122f);
                    _circleSize = new Vector2(118f, 118f);
                    break;
                case ExScreen.ScreenFormat._768_1024:
                case ExScreen.ScreenFormat._1536_2048:
                    _handSize = new Vector2(172f, 122f);
                    _circleSize = new Vector2(118f, 118f);
                    break;
            }
            _clickCircle.Color = new Color(1, 0, 0, 0.8f);
            Controls.Add(_clickCircle, _hand);
        }

        /// <summary>
        /// Unity curves hold their end values outside their keys, so the circle stays at 1x before
        /// 0.3 s and the hand at 1x after 0.5 s.
        /// </summary>
        private static readonly AnimationCurve ScaleAnimation = new AnimationCurve(new Keyframe(0.0f, 1.6f), new Keyframe(0.5f, 1f));
        private static readonly AnimationCurve ScaleCircleAnimation = new AnimationCurve(new Keyframe(0.3f, 1f), new Keyframe(0.55f, 1.3f), new Keyframe(0.8f, 1f));
        private static readonly AnimationCurve ColorAlphaAnimation = new AnimationCurve(new Keyframe(0.0f, 0.3f), new Keyframe(0.6f, 1f));

        public override void Update()
        {
            _localTime += Time.deltaTime;
            float scale = ScaleAnimation.Evaluate(_localTime);
            // The negative offset of half the growth keeps the hand centred on its normal box: for
            // a hand of 86x61 at scale 1.6 the rect is (-25.8, -18.3, 137.6, 97.6).
            _hand.Rect = new Rect(-(scale - 1) * _handSize.x / 2, -(scale - 1)*_handSize.y/2, scale*_handSize.x, scale*_handSize.y);
            _hand.Color = new Color(1, 1, 1, ColorAlphaAnimation.Evaluate(_localTime));
            scale = ScaleCircleAnimation.Evaluate(_localTime);
            // The circle keeps its top-left corner at the origin, so it grows toward +x and +y
            // instead of about its centre.
            _clickCircle.Rect = new Rect(0, 0, scale*_circleSize.x, scale*_circleSize.y);
            if (_localTime > _REPEAT_AFTER)
            {
                // Setting the clock to zero drops whatever time went past 1.5 s, so each cycle
                // begins exactly at the start of the curves.
                _localTime = 0;
            }
        }
    }
}
