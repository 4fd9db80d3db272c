/*
 * Signed disable rule: -1 after reverse, 0 never, 1 after forward, matching Direction's numbers.
 */
namespace AnimationOrTween
{
	public enum DisableCondition
	{
		DisableAfterReverse = -1,
		DoNotDisable,
		DisableAfterForward
	}
}
