/*
 * Holds the child controls of a window or panel. Add makes the owner each control's Parent and
 * records itself on an AControl, so Destroy can remove it. Action walks the visible controls from
 * the highest DrawPriority down and stops at the first result other than FALSE. Draw runs in the
 * opposite order, so the control drawn last gets touches first. Every pass loops over a ToArray
 * copy, so removing or adding controls mid-pass does not break it.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Extensions.GUIEx
{
    /// <summary>
    /// The controls of a window or a panel. They draw in DrawPriority order, and a touch goes to
    /// the topmost one that takes it.
    /// </summary>
    public class ControlCollection : IEnumerable<IControl>
    {
        private readonly List<IControl> _controls = new List<IControl>();
        private readonly IControl _owner;

        public ControlCollection(IControl owner)
        {
            _owner = owner;
        }

        public void Add(params IControl[] controls)
        {
            foreach (IControl control in controls)
            {
                control.Parent = _owner;
                if (control is AControl)
                    ((AControl)control).Owner = this;
                _controls.Add(control);
            }
        }

        public bool Remove(IControl control)
        {
            return _controls.Remove(control);
        }

        public byte Action(InputEngine.Emulator.Touch touch)
        {
            // OrderByDescending is stable, so among equal priorities the control added first is
            // asked first.
            foreach (IControl control in _controls.Where(c => c.Visible).OrderByDescending(c => c.DrawPriority).ToArray())
            {
                byte result = control.Action(touch);
                if (result != ActionEvents.FALSE)
                    return result;
            }
            return ActionEvents.FALSE;
        }

        public void Update()
        {
            // Update also reaches hidden controls, unlike Action and Draw.
            foreach (IControl control in _controls.ToArray())
                control.Update();
        }

        public void Draw()
        {
            foreach (IControl control in _controls.Where(c => c.Visible).OrderBy(c => c.DrawPriority).ToArray())
                control.Draw();
        }

        public IEnumerator<IControl> GetEnumerator()
        {
            return _controls.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
