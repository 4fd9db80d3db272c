/*
 * Three enable conditions numbered 0 to 2, with DoNothing as the zero default.
 */
namespace AnimationOrTween
{
	public enum EnableCondition
	{
		DoNothing,
		EnableThenPlay,
		IgnoreDisabledState
	}
}
