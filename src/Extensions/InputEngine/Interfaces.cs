/*
 * Touch input contracts. An ITouchEvent carries touch data, a weight and enabled, active and
 * canceled states, with an Invocator method paired to each of its five events. The small IOnTouch
 * interfaces let objects receive a touch with or without a world point.
 */
#region using

using Extensions.GUIEx;
using Extensions.InputEngine.Emulator;


using UnityEngine;

#endregion

namespace Extensions.InputEngine
{
    #region ITouchEvent

    public interface ITouchEvent
    {
        #region Handlers

        /// <summary>
        /// These events use Extensions.GUIEx.EventHandler(object, EventArgs), which the using
        /// directive brings in.
        /// </summary>
        event EventHandler OnEventBegan;
        event EventHandler OnEventCancel;
        event EventHandler OnEventEnd;
        event EventHandler OnEventEnabled;
        event EventHandler OnEventDisabled;

        #endregion

        Emulator.Touch EventData { get; set; }

        TouchEngine TouchEngine { set; get; }
        int EventID { get; }       
        int EventWeight { get; }
        bool EventCanceled { get; }
        bool EventActive { get; set; }
        bool EventEnabled { get; }
        string EventName { get; }

        /// <summary>
        /// Processing of the event.
        /// </summary>
        /// <returns>TRUE - if the handling of event is successfull.</returns>
        bool OnEventTest();

        /// <summary>
        /// OnEventCall returns nothing, unlike OnEventTest, which reports the result as a bool.
        /// </summary>
        void OnEventCall();

        void OnEventBeganInvocator(EventArgs args);

        void OnEventCancelInvocator(EventArgs args);

        void OnEventEndInvocator(EventArgs args);

        void CancelEvent();

        void EventEnable();

        void EventDisable();

        void ResetEvent();

        void OnEventDisabledInvocator(EventArgs args);
        void OnEventEnabledInvocator(EventArgs args);
    }

    #endregion

    #region IOnTouch

    public interface IOnTouch
    {
        void OnTouch();
    }

    public interface IOnTouchBegin
    {
        void OnTouchBegin();
    }

    public interface IOnTouchEnd
    {
        void OnTouchEnd();
    }

    /// <summary>
    /// The Point variants receive a world-space Vector3. The plain variants take no arguments.
    /// </summary>
    public interface IOnTouchPoint
    {
        void OnTouchPoint(Vector3 worldPoint);
    }

    public interface IOnTouchBeginPoint
    {
        void OnTouchBeginPoint(Vector3 worldPoint);
    }

    public interface IOnTouchEndPoint
    {
        void OnTouchEndPoint(Vector3 worldPoint);
    }

    #endregion

    /// <summary>
    /// MAX_TOUCH_COUNT is public and equals the private constant 5.
    /// </summary>
    public static class InputSettings
    {
        private const int _MAX_IPHONE_TOUCH_COUNT = 5;

        public const int MAX_TOUCH_COUNT = _MAX_IPHONE_TOUCH_COUNT;
    }
}
