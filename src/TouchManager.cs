/*
 * Turns the finger (mouse button 0) into events for the scenes that listen: TouchStart on the
 * frame it goes down, Drag while it moves, TouchEnd on the frame it lifts, and FlickStart and
 * FlickComplete when it travels FlickDistance pixels or more before lifting. Instance finds the
 * scene's TouchManager and is null when there is none.
 */
using System;
using UnityEngine;

public class TouchManager : MonoBehaviour
{
    private static TouchManager instance;

    //フリックと判定する移動量(ピクセル)
    public float FlickDistance = 50f;

    public event EventHandler<CustomInputEventArgs> Drag;
    public event EventHandler<CustomInputEventArgs> TouchStart;
    public event EventHandler<CustomInputEventArgs> TouchEnd;
    public event EventHandler<FlickEventArgs> FlickStart;
    public event EventHandler<FlickEventArgs> FlickComplete;

    private Vector2 startPosition;
    private Vector2 lastPosition;
    private float startTime;
    private bool flicking;

    public static TouchManager Instance
    {
        get
        {
            // A null result is not cached, so every read searches the scene again until a
            // TouchManager exists; a destroyed one also compares equal to null under Unity's
            // overloaded ==, which makes the next read search afresh.
            if (instance == null)
            {
                instance = FindObjectOfType<TouchManager>();
            }
            return instance;
        }
    }

    void Update()
    {
        Vector2 position = Input.mousePosition;

        // A new touch resets the start point, the start time and the flick latch, so nothing from
        // the previous touch carries into this one.
        if (Input.GetMouseButtonDown(0))
        {
            startPosition = lastPosition = position;
            startTime = Time.realtimeSinceStartup;
            flicking = false;
            Raise(TouchStart, position, new Vector2(0f, 0f));
        }
        else if (Input.GetMouseButton(0))
        {
            Vector2 delta = new Vector2(position.x - lastPosition.x, position.y - lastPosition.y);
            // A finger held still raises no Drag, since the delta is taken against the previous
            // frame's position.
            if (delta.x != 0f || delta.y != 0f)
            {
                Raise(Drag, position, delta);
            }
            // The distance is measured from where the finger went down, not from the last frame.
            // For example, from (100,100) to (130,140) is 50 pixels, which meets the default
            // threshold. The latch makes FlickStart fire once per touch.
            if (!flicking && Distance(startPosition, position) >= FlickDistance)
            {
                flicking = true;
                if (FlickStart != null) FlickStart(this, Flick(position));
            }
            lastPosition = position;
        }

        // This check is kept apart from the chain above. TouchEnd's delta therefore runs from the
        // last position stored while the button was held.
        if (Input.GetMouseButtonUp(0))
        {
            Raise(TouchEnd, position, new Vector2(position.x - lastPosition.x, position.y - lastPosition.y));
            // FlickComplete is built from the same start point and time as FlickStart, so it
            // describes the whole gesture up to the lift.
            if (flicking && FlickComplete != null)
            {
                FlickComplete(this, Flick(position));
            }
            flicking = false;
        }
    }

    private void Raise(EventHandler<CustomInputEventArgs> handler, Vector2 position, Vector2 delta)
    {
        if (handler != null)
        {
            handler(this, new CustomInputEventArgs(new CustomInput(position, delta)));
        }
    }

    private FlickEventArgs Flick(Vector2 position)
    {
        float dx = position.x - startPosition.x;
        float dy = position.y - startPosition.y;
        // The elapsed time has a floor of one sixtieth of a second, so a flick reached on its
        // first frame never divides by zero.
        float elapsed = Math.Max(Time.realtimeSinceStartup - startTime, 1f / 60f);
        // The longer axis decides the direction, and a tie goes horizontal. For example, dx=30 and
        // dy=40 gives Up, because mouse y grows upward.
        FlickDirection direction = Math.Abs(dx) >= Math.Abs(dy)
            ? (dx < 0 ? FlickDirection.Left : FlickDirection.Right)
            : (dy < 0 ? FlickDirection.Down : FlickDirection.Up);
        // Speed is pixels per second over the straight line from the start. Acceleration divides
        // it by the time again: 50 pixels in 0.25 s gives a speed of 200 and an acceleration of
        // 800.
        float speed = Distance(startPosition, position) / elapsed;
        return new FlickEventArgs(direction, speed, speed / elapsed, elapsed);
    }

    private static float Distance(Vector2 a, Vector2 b)
    {
        return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
    }
}

//タッチ位置と移動量
public class CustomInput
{
    public Vector2 ScreenPosition { get; private set; }
    public Vector2 DeltaPosition { get; private set; }

    public CustomInput(Vector2 screenPosition, Vector2 deltaPosition)
    {
        ScreenPosition = screenPosition;
        DeltaPosition = deltaPosition;
    }
}

public class CustomInputEventArgs : EventArgs
{
    public CustomInput Input { get; private set; }

    public CustomInputEventArgs(CustomInput input)
    {
        Input = input;
    }
}

public enum FlickDirection { Left, Right, Up, Down }

public class FlickEventArgs : EventArgs
{
    public FlickDirection Direction { get; private set; }
    public float Speed { get; private set; }
    public float Acceleration { get; private set; }
    public float ElapsedTime { get; private set; }

    public FlickEventArgs(FlickDirection direction, float speed, float acceleration, float elapsedTime)
    {
        Direction = direction;
        Speed = speed;
        Acceleration = acceleration;
        ElapsedTime = elapsedTime;
    }
}
