// Stand-in for StoneUSToolkit's Trail component (a track-trail renderer): nothing is drawn here.
using UnityEngine;

namespace StoneUSToolkit.Effects.Trails
{
	public class Trail : MonoBehaviour
	{
	}
}
