// Part of the stand-in for the Unity engine: RectTransform, UnityEngine.UI.RawImage and UnityEngine.EventSystems (values kept, nothing drawn).
namespace UnityEngine
{
	public sealed class RectTransform : Component
	{
		public Vector2 sizeDelta { get; set; }
		public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
		/// <summary>
		/// From sizeDelta and pivot only; in Unity, with anchors apart, the rect also takes the
		/// parent's size.
		/// </summary>
		public Rect rect { get { return new Rect(-sizeDelta.x * pivot.x, -sizeDelta.y * pivot.y, sizeDelta.x, sizeDelta.y); } }
	}
}

namespace UnityEngine.UI
{
	public class RawImage : Behaviour
	{
		public Color color { get; set; } = Color.white;
		public Texture texture { get; set; }
	}
}

namespace UnityEngine.EventSystems
{
	public interface IEventSystemHandler { }
	public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
	public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
	public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }

	public class PointerEventData
	{
		public Vector2 position { get; set; }
		public Vector2 delta { get; set; }
	}
}
