namespace AnimationOrTween
{
	/// <summary>
	/// Possible animation directions.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// The signs of -1, 0 and 1 are paired with the same values in DisableCondition.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// Additional options for the tween.
	/// </summary>

	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
	}

	/// <summary>
	/// Parameter used in the callbacks: if true we'll disable the game object.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Uses the same sign as the Direction member it follows; zero never disables.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
