// Stand-in for the touch controls package's base class, CNAbstractController, which can't be had
// here: a control that takes a finger touching down, follows it while it is held, and gives what
// its subclass makes of it as two axes.
using System;
using UnityEngine;

public abstract class CNAbstractController : MonoBehaviour
{
    private int _fingerId;

    public event Action<Vector3, CNAbstractController> ControllerMovedEvent;
    public event Action<CNAbstractController> FingerLiftedEvent;

    public Vector2 CurrentAxisValues { get; set; }

    public bool IsCurrentlyTweaking { get; set; }

    /// <summary>The camera the control sits under.</summary>
    public Camera ParentCamera
    {
        get { return transform.parent.GetComponent<Camera>(); }
    }

    public float GetAxis(string axisName)
    {
        return axisName == "Horizontal" ? CurrentAxisValues.x : CurrentAxisValues.y;
    }

    /// <summary>
    /// While its finger is held, follows it and returns true; when the finger lifts, resets the
    /// control.
    /// </summary>
    protected bool TweakIfNeeded()
    {
        if (!IsCurrentlyTweaking)
        {
            return false;
        }
        foreach (Touch touch in Input.touches)
        {
            if (touch.fingerId == _fingerId && touch.phase != TouchPhase.Ended)
            {
                TweakControl(touch.position);
                return true;
            }
        }
        ResetControlState();
        return false;
    }

    /// <summary>Takes a finger that has just touched down and starts tweaking.</summary>
    protected bool IsTouchCaptured(out Touch capturedTouch)
    {
        foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Began)
            {
                _fingerId = touch.fingerId;
                IsCurrentlyTweaking = true;
                capturedTouch = touch;
                return true;
            }
        }
        capturedTouch = new Touch();
        return false;
    }

    protected abstract void TweakControl(Vector2 touchPosition);

    protected virtual void ResetControlState()
    {
        CurrentAxisValues = Vector2.zero;
        IsCurrentlyTweaking = false;
        OnFingerLifted();
    }

    protected void OnControllerMoved(Vector3 input)
    {
        if (ControllerMovedEvent != null) ControllerMovedEvent(input, this);
    }

    protected void OnFingerLifted()
    {
        if (FingerLiftedEvent != null) FingerLiftedEvent(this);
    }
}
