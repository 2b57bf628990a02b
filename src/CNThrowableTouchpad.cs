/*
 * A touchpad that keeps gliding after the finger lifts. While no finger is dragging, each frame
 * the last axis values shrink by SpeedDecay and are reported again until they are nearly zero.
 */
using UnityEngine;

public class CNThrowableTouchpad : CNTouchpad
{
    [HideInInspector]
    [SerializeField]
    private float _speedDecay = 0.9f;

    public float SpeedDecay
    {
        get { return _speedDecay; }
        set { _speedDecay = value; }
    }
	
    protected override void ResetControlState()
    {
        // Clearing the flag lets Update begin decaying the last axis values.
        IsCurrentlyTweaking = false;
        OnFingerLifted();
    }

    protected override void Update()
    {
        base.Update();

        // While the finger is held, TweakControl gives the axes; the glide starts after release.
        if (IsCurrentlyTweaking)
        {
            return;
        }

        // With the default 0.9 decay, the values lose a tenth per frame and snap to zero once
        // their squared length is at most 0.001.
        if (CurrentAxisValues.sqrMagnitude <= 0.001f)
        {
            CurrentAxisValues = Vector2.zero;
            return;
        }

        CurrentAxisValues *= SpeedDecay;
        OnControllerMoved(CurrentAxisValues);
    }

}
