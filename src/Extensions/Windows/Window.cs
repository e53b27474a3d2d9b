using Extensions.ExScreen;
using Extensions.GUIEx;

namespace Extensions.Windows
{
    /// <summary>
    /// A screen of the GUI: its controls are laid out in the scaler's reference units. Every
    /// window registers with GUIManager, which runs it while it is shown.
    /// </summary>
    public class Window
    {
        private readonly Scaler _scaler;
        private bool _awoken;

        public Window(Scaler scaler)
        {
            _scaler = scaler;
            Controls = new ControlCollection(null);
            GUIManager.Register(this);
        }

        public event WindowSimpleActionHandler OnShow;
        public event WindowSimpleActionHandler OnHide;

        public int Priority { get; set; }

        public ControlCollection Controls { get; private set; }

        public bool Visible { get; private set; }

        public virtual void Show()
        {
            if (Visible)
                return;
            if (!_awoken)
            {
                _awoken = true;
                Awake();
            }
            Visible = true;
            if (OnShow != null)
                OnShow();
        }

        public void Hide()
        {
            if (!Visible)
                return;
            Visible = false;
            if (OnHide != null)
                OnHide();
        }

        /// <summary>
        /// Runs once, before the window first shows: the place to build its controls.
        /// </summary>
        protected virtual void Awake()
        {
        }

        public virtual void Resize()
        {
        }

        internal void Action(InputEngine.Emulator.Touch touch)
        {
            touch.position = _scaler.ToReference(touch.position);
            Controls.Action(touch);
        }

        internal void Update()
        {
            Controls.Update();
        }

        internal void Draw()
        {
            Scaler.Current = _scaler;
            Controls.Draw();
        }
    }
}
