/*
 * Plain data for one touch gesture: start and end positions, times, and possible directions.
 */
using UnityEngine;

public class Swipe {
    public const float minSwipeDistance = 0.08f;
    public Vector3 swipeStart;
    public Vector3 swipeEnd;
    public float swipeStartTime;
    public float swipeEndTime;

    public enum SwipeDirection { Up, Down, Left, Right, None };
}
