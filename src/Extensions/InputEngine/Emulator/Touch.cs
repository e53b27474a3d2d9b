using UnityEngine;

namespace Extensions.InputEngine.Emulator
{
    /// <summary>
    /// One touch: its finger, its position (screen pixels from the bottom left) and its phase.
    /// </summary>
    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    /// <summary>
    /// Unity's touches; when there are none, the mouse's left button acts as finger 0.
    /// </summary>
    public class TouchEmulator : ITouchInputer
    {
        public int touchCount
        {
            get { return touches.Length; }
        }

        public Touch[] touches
        {
            get
            {
                if (Input.touchCount > 0)
                {
                    var result = new Touch[Input.touchCount];
                    for (int i = 0; i < result.Length; i++)
                    {
                        var touch = Input.GetTouch(i);
                        result[i] = new Touch { fingerId = touch.fingerId, position = touch.position, phase = touch.phase };
                    }
                    return result;
                }
                TouchPhase phase;
                if (Input.GetMouseButtonDown(0))
                    phase = TouchPhase.Began;
                else if (Input.GetMouseButtonUp(0))
                    phase = TouchPhase.Ended;
                else if (Input.GetMouseButton(0))
                    phase = TouchPhase.Moved;
                else
                    return new Touch[0];
                return new[] { new Touch { position = new Vector2(Input.mousePosition.x, Input.mousePosition.y), phase = phase } };
            }
        }

        public Touch GetTouch(int index)
        {
            return touches[index];
        }
    }
}
