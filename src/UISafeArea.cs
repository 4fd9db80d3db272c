/*
 * On start, insets this widget's anchors when the screen is exactly 1125x2436 or 2436x1125 pixels;
 * any other resolution leaves the layout untouched.
 */
using UnityEngine;

public class UISafeArea : MonoBehaviour {
  void Start()
  {
    //iPhone X Portrait: 1125 x 2436 pixels (asp. 0.46:1)
    //iPhone X Landscape: 2436 x 1125 pixels (asp. 2.16:1)
    if (Screen.height == 2436 && Screen.width == 1125)
    {
      Debug.Log("iPhone X portrait detected!");
      UIWidget widget = this.gameObject.GetComponent<UIWidget>();
      if (widget != null && widget.isAnchored)
      {
        // Set keeps each anchor's relative point and replaces only its pixel offset, pulling the
        // top edge down and the bottom edge up. Nothing changes unless the widget is anchored.
        widget.topAnchor.Set(widget.topAnchor.relative, -51.169952f);
        widget.bottomAnchor.Set(widget.bottomAnchor.relative, 34.1133f);
      }
    }
    else if (Screen.width == 2436 && Screen.height == 1125)
    {
      Debug.Log("iPhone X landscape detected!");
      UIWidget widget = this.gameObject.GetComponent<UIWidget>();
      if (widget != null && widget.isAnchored)
      {
        // The landscape size gets the same two insets on the left and right edges.
        widget.leftAnchor.Set(widget.leftAnchor.relative, 51.169952f);
        widget.rightAnchor.Set(widget.rightAnchor.relative, -34.1133f);
      }
    }
  }

  /// <summary>
  /// Empty, so the size check runs only once and a later resolution change is not applied.
  /// </summary>
  void Update () {}
}
