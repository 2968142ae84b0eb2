namespace Wellezo.Core.Util
{
	/// <summary>
	/// Kind of obstacle; like the definition's other enums, it defaults to DEFAULT.
	/// </summary>
	public enum AGObstacleType
	{
		DEFAULT,
	}
}
