/// <summary>
/// How a tank actor animates; set on the prefab. Human is 1, so a field left at 0 is not human.
/// </summary>
public enum AnimationType
{
	AnimationType_Human = 1
}
