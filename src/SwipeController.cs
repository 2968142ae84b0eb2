using UnityEngine;

/// <summary>
/// Reads the first touch as one swipe direction per gesture, and reports short touches as taps or
/// double taps.
/// </summary>
public class SwipeController  {
    // How fast a double click has to be in order for it to
    // detect a double click.
    private const float doubleTapTime = 0.3f;
    private Swipe currentSwipe;
    private float tapTime;

    private int id;

    public SwipeController() {
    }

    // Function that handles the player's swipes.
    public Swipe.SwipeDirection HandleControls(InputManager inputManager) {
        // Counts calls so the log lines from one call can be matched up.
        id++;

        Swipe.SwipeDirection swipeDirection = Swipe.SwipeDirection.None;

        if (Input.touchCount > 0) {
            // Only the first touch is read; other fingers are ignored.
            Touch touch = Input.touches [0];


            if (touch.phase == TouchPhase.Began) {


                // A new Began replaces any swipe that has not fired yet.
                currentSwipe = new Swipe ();
                        
                currentSwipe.swipeStart = touch.position;
                currentSwipe.swipeStartTime = Time.time;
                Debug.Log ("Begin swipe " + currentSwipe.swipeStart + " id  = " + id);
            }

                    
            Debug.Log ("phase = " + touch.phase + " id = " + id); 
            // Moved is checked too, so a swipe fires as soon as the finger passes the threshold,
            // before it lifts.
            if (touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) {

                // Null once a swipe has fired, so the rest of that touch returns None until the
                // next Began.
                if (currentSwipe != null) {



                    currentSwipe.swipeEndTime = Time.time;
                    currentSwipe.swipeEnd = touch.position;
                    
                    // Both points are projected 2 units in front of the camera, so the threshold
                    // is in world units rather than pixels.
                    Vector3 start = Camera.main.ScreenToWorldPoint (new Vector3 (currentSwipe.swipeStart.x, currentSwipe.swipeStart.y, 2.0f));
                    Vector3 end = Camera.main.ScreenToWorldPoint (new Vector3 (currentSwipe.swipeEnd.x, currentSwipe.swipeEnd.y, 2.0f));



                    float distance = Vector3.Distance (end, start);

                    if (distance < Swipe.minSwipeDistance) { // if this distance is shorter than this distance, it's not considered a swipe.

                        Debug.Log ("start1 = " + currentSwipe.swipeStart+ " id  = " + id);
                        Debug.Log ("end1 = " + currentSwipe.swipeEnd+ " id  = " + id);
                        Debug.Log ("start = " + start+ " id  = " + id);
                        Debug.Log ("end = " + end+ " id  = " + id);
                        
                        Debug.Log ("not far enough to swipe " + touch.phase + " id  = " + id);
                        // Only a release counts as a tap; a short Moved or Canceled touch just
                        // returns None.
                        if (touch.phase == TouchPhase.Ended) {
                            inputManager.OnTouchTap (touch);

                            //first check to see if there is not a previous click 

                            if (Time.time < tapTime + doubleTapTime) {
                                // The single tap has already been reported before this fires.
                                inputManager.OnTouchDoubleTap (touch);
                            }

                            // Every tap restarts the window, so three quick taps give two double
                            // taps.
                            tapTime = Time.time;
                        }
                        
                        return Swipe.SwipeDirection.None;
                    }
                    // The direction uses the raw screen positions, not the projected points.
                    Vector3 swipe = currentSwipe.swipeEnd - currentSwipe.swipeStart;
                    
                    float comparing = 0f;
                    // Vertical wins ties, because horizontal overrides only when strictly longer.
                    // For example, (30, -30) gives Down.
                    float swipeNeeded = swipe.y;
                    // Run calculations for the vertical swipes.
                    if (Mathf.Abs (swipeNeeded) > comparing) {
                        comparing = swipeNeeded;
                                
                        // If positive, it's an up swipe.
                        if (comparing > 0) {
                            swipeDirection = Swipe.SwipeDirection.Up;
                        } else {
                            swipeDirection = Swipe.SwipeDirection.Down;
                        }
                    }
                            
                    swipeNeeded = swipe.x;
                    // Run calculations for the horizontal swipes.
                    // Override the vertical swipe if the horizontal one is longer.
                    if (Mathf.Abs (swipeNeeded) > Mathf.Abs (comparing)) {
                        comparing = swipeNeeded;
                                
                        // Determine if it is to the right OR the left.
                        if (comparing > 0) {
                            swipeDirection = Swipe.SwipeDirection.Right;
                        } else {
                            swipeDirection = Swipe.SwipeDirection.Left;
                        }
                    }
                    
                    // Calculation is complete, we have our direction!
                    if (swipeDirection != Swipe.SwipeDirection.None) {
                        // Clearing ends the gesture, so one drag yields a single swipe.
                        currentSwipe = null;
                        Debug.Log("swipe " + swipeDirection + " id  = " + id);
                        return swipeDirection;
                    }
                    Debug.Log("No Swipe id  = " + id);
                }
            }
        }

        
        // Return None if the player is not trying to swipe.
        return Swipe.SwipeDirection.None;
    }

}
