/*
 * Core GUI contracts. Every element has an ID through IGUIObject, and controls add drawing, input,
 * layout and a parent link. Collections and panels group controls and declare Draw, Update, Action
 * and Refresh at group level. Input reaches a control as an emulator Touch passed to Action, which
 * returns a byte built from ActionEvents bits rather than a bool. Effects, text settings and depth
 * are small separate interfaces.
 */
#region using

using Extensions.GUIEx.OBJ;
using Extensions.InputEngine.Emulator;

using System;
using System.Collections.Generic;

using UnityEngine;

#endregion

namespace Extensions.GUIEx
{
    #region Enums

    /// <summary>
    /// ClipingMask is 6 (Cliping 2 | 4), so any mask value also tests true for the Cliping bit. Bit
    /// 4 alone has no name.
    /// </summary>
    [Flags]
    public enum GUIEffects
    { 
        Normal = 1,
        Cliping = 2,
        ClipingMask = Cliping | 4,
        Grayscale = 8,
        Color = 16
    }

    #endregion

    #region IControl

    public delegate void EventHandler(object sender, EventArgs args);
    public delegate void EventHandlerIndex(object sender, int index);

    
    public static class ActionEvents
    {
        /// <summary>
        /// Bit values for the byte that Action returns: FALSE 0, TRUE 1, BEGIN 2, ENDED 4, ABORTED
        /// 8, CANT_CANCEL 16. ENDED_OR_ABORTED is 12, so either end state can be tested with one
        /// mask.
        /// </summary>
        public const byte
            FALSE = 0,
            TRUE = 1 << 0,
            BEGIN = 1 << 1,
            ENDED = 1 << 2,
            ABORTED = 1 << 3,
            CANT_CANCEL = 1 << 4,
            ENDED_OR_ABORTED = 1 << 2 | 1 << 3;
    }

    public interface IControl : IGUIObject
    {
        /// <summary>
        /// Read the result against the ActionEvents bits. For example, 3 carries both TRUE (1) and
        /// BEGIN (2).
        /// </summary>
        byte Action(InputEngine.Emulator.Touch touch);

        /// <summary>
        /// IDrawLimits supplies a Matrix4x4 and the IGUIContainer the control belongs to.
        /// </summary>
        void Attach(IDrawLimits drawLimits);

        void Refresh();

        void Draw();

        void Update();

        void Destroy();

        bool Visible { get; set; }

        string Name { get; set; }

        int DrawPriority { get; set; }

        float DrawIndex { get; set; }

        Rect Rect { get; set; }

        IControl Parent { get; set; }

        int Layer { get; set; }
    }

    #endregion

    #region IGUIObject

    public interface IGUIObject
    {
        int ID { get; }
    }

    #endregion    

    #region IControlCollection

    /// <summary>
    /// Because it inherits IGUIContainer, the collection offers Remove and AddGUIObject for any
    /// IGUIObject, besides Add and AddRange for controls.
    /// </summary>
    public interface IControlCollection : IEnumerable<IControl>, IGUIContainer
    {
        void Draw();

        void Update();

        void Attach(IDrawLimits control);

        byte Action(InputEngine.Emulator.Touch touch);

        void Refresh();

        void RefreshCamerasDepth();

        void Add(IControl control);

        void Add(params IControl[] controls);

        void AddRange(IEnumerable<IControl> collection);

        /// <summary>
        /// Find, FindAll and Foreach take an optional depth flag that defaults to false. Find
        /// returns a single control, and FindAll returns an array.
        /// </summary>
        IControl Find(int id, bool depth = false);

        IControl Find(string name, bool depth = false);

        IControl Find(Predicate<IControl> predicate, bool depth = false);

        IControl[] FindAll(string name, bool depth = false);

        IControl[] FindAll(Predicate<IControl> predicate, bool depth = false);

        /// <summary>
        /// This overload also takes an int layerFilter, and both Foreach overloads return an int.
        /// </summary>
        int Foreach(Action<IControl> actionHandler, int layerFilter, bool depth = false);

        int Foreach(Action<IControl> actionHandler, bool depth = false);

        IControl[] ToArray();

        bool ActionsEnable { get; set; }
    }

    #endregion

    #region IPanel

    /// <summary>
    /// A panel is itself an IControl that exposes its children through Controls, so panels can nest
    /// inside panels.
    /// </summary>
    public interface IPanel : IEnumerable<IControl>, IControl, IGUIObject
    {
        IControlCollection Controls { get; }

        bool ActionsEnable { get; set; }
    }

    #endregion

    #region IButton

    /// <summary>
    /// OnClick uses this namespace's EventHandler(object, EventArgs). That delegate takes
    /// precedence over System.EventHandler here despite the using System directive.
    /// </summary>
    public interface IButton : IControl, IGUIObject
    {
        event EventHandler OnClick;

        bool Enable { get; set; }

        object ActionData { get; set; }
    }

    #endregion

    #region IScrollBar

    public interface IScrollBar : IControl, IGUIObject
    {
        event EventHandler OnBecameActive;
        event EventHandler OnChanged;

        int ScrollMax { get; set; }

        int ScrollPosition { get; set; }

        bool BodyClick { get; set; }
        bool Enable { get; set; }
    }

    #endregion

    #region IIGUIEffecs

    public interface IGUIEffectClipping
    {
        Rect ClipArea { get; set; }
    }

    /// <summary>
    /// This extends IGUIEffectClipping, just as the ClipingMask flag includes the Cliping bit.
    /// </summary>
    public interface IGUIEffectClippingMask : IGUIEffectClipping
    {
        Texture2D ClipingMask { get; set; }
    }

    public interface IGUIEffectGrayscale
    {
        bool Grayscale { get; set; }

        Color GrayscaleTint { get; set; }
    }

    #endregion

    #region IIGUIText

    /// <summary>
    /// Text settings use Unity's TextAlignment, FontStyle and TextAnchor types.
    /// </summary>
    public interface IGUIText
    {
        string Text { get; set; }

        TextAlignment Aligment { get; set; }

        FontStyle Style { get; set; }

        int FontSize { get; set; }

        TextAnchor Anchor { get; set; }

        float LineSpacing { get; set; }

        bool RitchText { get; set; }
    }

    #endregion

    #region IGUIContainer

    public interface IGUIContainer
    {
        bool Remove(IGUIObject guiObject);

        void AddGUIObject(IGUIObject guiObject);
    }

    /// <summary>
    /// Depth is a separate int setting, apart from IControl's DrawPriority and DrawIndex.
    /// </summary>
    public interface IInGUIDepth
    {
        int Depth { get; set; }
    }

    #endregion
}
