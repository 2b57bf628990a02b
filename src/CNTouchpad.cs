/*
 * Turns finger drags into axis values. Each frame, the world-space change since the last touch
 * point becomes CurrentAxisValues and is sent through OnControllerMoved, optionally scaled to unit
 * length.
 */
using System;
using UnityEngine;

public class CNTouchpad : CNAbstractController
{
    [SerializeField]
    [HideInInspector]
    private bool _isAlwaysNormalized = true;

    public bool IsAlwaysNormalized
    {
        get { return _isAlwaysNormalized; }
        set { _isAlwaysNormalized = value; }
    }

    public Vector3 PreviousPosition { get; set; }


    protected virtual void Update()
    {
        if (TweakIfNeeded())
        {
            return;
        }

        Touch touch;

        if (!IsTouchCaptured(out touch))
        {
            return;
        }

        // Stores the touch's world point so the next TweakControl delta is measured from it.
        PreviousPosition = ParentCamera.ScreenToWorldPoint(touch.position);


    }

    protected override void TweakControl(Vector2 touchPosition)
    {
        var currentPosition = ParentCamera.ScreenToWorldPoint(touchPosition);
        var delta = currentPosition - PreviousPosition;

        if (IsAlwaysNormalized)
        {
            // A normalized delta carries direction only, so drag speed does not change the axis
            // size; a zero delta stays zero.
            delta.Normalize();
        }

        CurrentAxisValues = delta;
        OnControllerMoved(delta);

        // Saved so the next call measures only this frame's movement.
        PreviousPosition = currentPosition;
    }

}
