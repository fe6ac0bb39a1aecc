// Stands in for FingerGestures 3.x (William Ravaine): the gesture events the scenes' handlers read.
using UnityEngine;

public abstract class Gesture
{
    public Vector2 Position { get; set; }
}

public abstract class ContinuousGesture : Gesture
{
    public ContinuousGesturePhase Phase { get; set; }
}

public class TapGesture : Gesture { }

public class DragGesture : ContinuousGesture { }

public class PinchGesture : ContinuousGesture
{
    // Change of the gap between the two fingers since the last update, in pixels.
    public float Delta { get; set; }
}
