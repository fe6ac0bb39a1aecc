/// <summary>
/// Integer enums for the phases of continuous gestures, finger hover and finger motion, plus
/// gesture recognition states and reset modes.
/// </summary>
public enum ContinuousGesturePhase : int {
  None = 0,
  Started = 1,
  Updated = 2,
  Ended = 3,
}

public enum FingerHoverPhase : int {
  None = 0,
  Enter = 1,
  Exit = 2,
}

public enum FingerMotionPhase : int {
  None = 0,
  Started = 1,
  Updated = 2,
  Ended = 3,
}

public enum GestureRecognitionState : int {
  Ready = 0,
  Started = 1,
  InProgress = 2,
  Failed = 3,
  Ended = 4,
  /// <summary>
  /// Recognized shares the value 4 with Ended, so the two compare equal.
  /// </summary>
  Recognized = 4,
}

public enum GestureResetMode : int {
  Default = 0,
  NextFrame = 1,
  EndOfTouchSequence = 2,
}
