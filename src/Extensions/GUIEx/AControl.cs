using Extensions.ExScreen;
using UnityEngine;

namespace Extensions.GUIEx
{
    /// <summary>
    /// The base of every control. Rect is in the window's reference units, relative to the parent
    /// control's position.
    /// </summary>
    public abstract class AControl : IControl
    {
        private static int _LastID;

        protected AControl()
        {
            ID = ++_LastID;
            Visible = true;
        }

        public int ID { get; private set; }
        public string Name { get; set; }
        public bool Visible { get; set; }
        public int DrawPriority { get; set; }
        public float DrawIndex { get; set; }
        public Rect Rect { get; set; }
        public IControl Parent { get; set; }
        public int Layer { get; set; }
        public IDrawLimits DrawLimits { get; private set; }

        /// <summary>
        /// The collection that holds this control, so that Destroy can take it out.
        /// </summary>
        internal ControlCollection Owner { get; set; }

        /// <summary>
        /// Rect moved by the positions of all its parents: where the control stands in the window.
        /// </summary>
        public Rect WindowRect
        {
            get
            {
                Rect rect = Rect;
                for (IControl parent = Parent; parent != null; parent = parent.Parent)
                {
                    rect.x += parent.Rect.x;
                    rect.y += parent.Rect.y;
                }
                return rect;
            }
        }

        /// <summary>
        /// Where the control stands on the screen, through the scaler of the window being drawn.
        /// </summary>
        protected Rect ScreenRect
        {
            get { return Scaler.Current.ToScreen(WindowRect); }
        }

        public void Attach(IDrawLimits drawLimits)
        {
            DrawLimits = drawLimits;
        }

        public virtual byte Action(InputEngine.Emulator.Touch touch)
        {
            return ActionEvents.FALSE;
        }

        public virtual void Refresh()
        {
        }

        public virtual void Draw()
        {
        }

        public virtual void Update()
        {
        }

        public virtual void Destroy()
        {
            if (Owner != null)
                Owner.Remove(this);
        }
    }
}
