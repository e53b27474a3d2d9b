/*
 * A clickable control. Action claims any touch inside its window rect, and only a touch that ends
 * there raises OnClick. Draw resets NormalPrimitive to the button's size at its own origin every
 * time, so the primitive follows the button's Rect.
 */
using UnityEngine;

namespace Extensions.GUIEx
{
    /// <summary>
    /// Clicks when a touch ends inside it, and draws NormalPrimitive over its rect.
    /// </summary>
    public class Button : AControl, IButton
    {
        private IControl _normalPrimitive;

        public Button(EventHandler onClick)
        {
            OnClick += onClick;
            Enable = true;
        }

        public event EventHandler OnClick;

        public bool Enable { get; set; }

        public object ActionData { get; set; }

        public IControl NormalPrimitive
        {
            get { return _normalPrimitive; }
            set
            {
                _normalPrimitive = value;
                // Parenting the primitive makes its window rect include the button's position; a
                // null value throws here.
                value.Parent = this;
            }
        }

        public override byte Action(InputEngine.Emulator.Touch touch)
        {
            if (!Enable || !WindowRect.Contains(touch.position))
                return ActionEvents.FALSE;
            // Touches that have not ended are still claimed with BEGIN, so controls below the
            // button never see them.
            if (touch.phase != TouchPhase.Ended)
                return (byte)(ActionEvents.TRUE | ActionEvents.BEGIN);
            if (OnClick != null)
                OnClick(this, new EventArgs());
            return (byte)(ActionEvents.TRUE | ActionEvents.ENDED);
        }

        public override void Draw()
        {
            if (_normalPrimitive != null)
            {
                _normalPrimitive.Rect = new Rect(0, 0, Rect.width, Rect.height);
                _normalPrimitive.Draw();
            }
        }
    }
}
