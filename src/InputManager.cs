using System;
using UnityEngine;

/// <summary>
/// Reads the controls every frame through one SwipeController, and hands on each swipe, tap and
/// double tap.
/// </summary>
public class InputManager : MonoBehaviour {
    public event Action<Swipe.SwipeDirection> Swiped;
    public event Action<Touch> Tapped;
    public event Action<Touch> DoubleTapped;

    private SwipeController swipeController = new SwipeController ();

    // Update is called once per frame
    void Update () {
        Swipe.SwipeDirection swipeDirection = swipeController.HandleControls (this);

        if (swipeDirection != Swipe.SwipeDirection.None && Swiped != null) {
            Swiped (swipeDirection);
        }
    }

    public void OnTouchTap (Touch touch) {
        if (Tapped != null) {
            Tapped (touch);
        }
    }

    public void OnTouchDoubleTap (Touch touch) {
        if (DoubleTapped != null) {
            DoubleTapped (touch);
        }
    }
}
