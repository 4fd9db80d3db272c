/*
 * Lays out a string as rows of child widgets. Plain text becomes labels, tags whose inside parses
 * as an integer become expression sprites, and tags starting "<[url=" become link labels. preProc
 * first splits the string into a queue of typed elements in preElmtList. Set then takes the
 * elements from the front, breaking text at newlines and at MAXWIDTH by pushing trailing
 * characters back into the queue. Finally it positions each row, centres the block, applies the
 * alignment and base point, and returns the block's size.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIRichText : MonoBehaviour
{
    public UILabel lblPfb;
    public UISprite sptPfb;
    public UILabel urlPfb;

    // 基准点的位置
    public enum BasePointType { Center, TopLeft };
    /// <summary>
    /// With Center the block stays centred on this object; TopLeft moves every widget right by half
    /// the returned width and down by half the returned height.
    /// </summary>
    public BasePointType basePointType = BasePointType.Center;

    // 行最大宽度
    public int MAXWIDTH = 300;
    // 行间距
    public int MARGIN = 20;

    // 每行水平对齐类型
    public enum Align { Left, Center };
    /// <summary>
    /// With Left, several rows stay flush with the left edge of the MAXWIDTH box, but a single row
    /// is shifted by half its unused width, the same shift Center gives every row.
    /// </summary>
    public Align align = Align.Center;

    /// <summary>
    /// Depth assigned to every widget Set creates.
    /// </summary>
    public int mDepth = 1;

    public int enColor = -1;

    // 元素类型
    public enum Type { None, Str, Pic, Url }; // 数字,字母不做区分,归类为字符

    // 元素类型
    class Elmt
    {
        /// <summary>
        /// For Pic and Url elements this keeps the surrounding '&lt;' and '&gt;'. Pic lookups use
        /// the full tag, and Url text has them stripped.
        /// </summary>
        public string str = null;
        public Type type;
    }

    class WidgetLine
    {
        /// <summary>
        /// Height of the tallest widget in the row, filled in after all rows are built.
        /// </summary>
        public int maxHeight;
        public List<UIWidget> widgetList = new List<UIWidget>();
        // 获取该行的全部宽度
        public int GetAllWidth()
        {
            // Widths are summed with no spacing between widgets; this sum is what the wrap test
            // compares against MAXWIDTH.
            int width = 0;
            for (int i = 0; i < widgetList.Count; i++)
            {
                width += widgetList[i].width;
            }
            return width;
        }

        public void Add(UIWidget w)
        {
            widgetList.Add(w);
        }
    }

    private List<Elmt> preElmtList = new List<Elmt>();
    public void OnDestroy()
    {
        lblPfb = null;
        sptPfb = null;
        urlPfb = null;
        preElmtList.Clear();
        preElmtList = null;
    }

    /// <summary>
    /// Rebuilds the children from str and returns (width, height): the width of a single row, or
    /// MAXWIDTH when there are several rows, and the row heights plus MARGIN between rows. An empty
    /// str only clears the children and returns zero, and str must not be null.
    /// </summary>
    public Vector2 Set(string str, int color = -1)
    {
        enColor = color;

        for (int i = 0; i < gameObject.transform.childCount; i++)
        {
            // Destroy takes effect at the end of the frame, so childCount and child order stay
            // fixed while this loop runs.
            Destroy(gameObject.transform.GetChild(i).gameObject);
        }
        if (str.Equals(string.Empty))
        {
            return Vector2.zero;
        }
        // 先对str进行预分割
        preProc(str);
        // 行次序列
        List<WidgetLine> widgetLineList = new List<WidgetLine>();
        int index = 0;
        while (preElmtList.Count > 0)
        {
            // The head element is removed only after it has been placed, so split remainders
            // inserted at position 1 become the next head.
            Elmt elmt = preElmtList[0];
            UIWidget widget = null;
            switch (elmt.type)
            {
                case Type.Str:
                    // The widget is created before wrapping is decided, because the wrap test
                    // reads its width.
                    widget = NGUITools.AddChild(gameObject, lblPfb.gameObject).GetComponent<UILabel>();
                    widget.gameObject.GetComponent<UILabel>().text = elmt.str;
                    break;
                case Type.Pic:
                    widget = NGUITools.AddChild(gameObject, sptPfb.gameObject).GetComponent<UISprite>();

                    // The lookup key is the full tag including its brackets; an unknown tag gives
                    // an empty sprite name but the widget is still placed.
                    FenbeNex.ChatExpressionItem cItem = LMMonoSignleton<FightTeamFactory>.GetInstance().GetChatExpressionItem(elmt.str);

                    if(cItem != null )
                    {
                        widget.gameObject.GetComponent<UISprite>().spriteName = cItem.mExpressionIcon;
                    }
                    else
                    {
                        widget.gameObject.GetComponent<UISprite>().spriteName = string.Empty;
                    }
                    
                    break;
                case Type.Url:
                    widget = NGUITools.AddChild(gameObject, urlPfb.gameObject).GetComponent<UILabel>();
                    // Only the first and last characters are removed, e.g. "<[url=x]go[/url]>"
                    // shows "[url=x]go[/url]".
                    widget.gameObject.GetComponent<UILabel>().text = elmt.str.Substring(1, elmt.str.Length - 2);
                    break;
                default:
                    Debug.LogError("未知类型");
                    continue;
            }
            WidgetLine line = null;
            // 每行添加时,判断已有行是否能够容纳添加的Widget
            if (widgetLineList.Count > 0)
            {
                // New widgets go on the last row, and the first row is created on demand.
                line = widgetLineList[widgetLineList.Count - 1];
            }
            else
            {
                widgetLineList.Add(new WidgetLine());
                line = widgetLineList[0];
            }
            // 添加前,如果是字符先判断是否要再次分割 包含'\n''
            if (elmt.type == Type.Str)
            {
                // A newline in the middle splits the text, and a leading newline starts a new row.
                int index0 = elmt.str.IndexOf("\n");
                if (index0 > 0)
                { // 在中间位置的话,对元素进行分割
                    // For example, "ab\ncd" keeps "ab" now and queues "\ncd" next. That remainder
                    // is merged in front of a following text element or inserted as a new one, so
                    // the newline then opens the next row.
                    if (preElmtList.Count == 1)
                    {
                        preElmtList.Add(new Elmt() { type = Type.Str, str = elmt.str.Substring(index0, elmt.str.Length - index0) });
                    }
                    else
                    {
                        if (preElmtList[1].type == Type.Str)
                        {
                            preElmtList[1].str = elmt.str.Substring(index0, elmt.str.Length - index0) + preElmtList[1].str;
                        }
                        else
                        {
                            preElmtList.Insert(1, new Elmt() { type = Type.Str, str = elmt.str.Substring(index0, elmt.str.Length - index0) });
                        }
                    }
                    elmt.str = elmt.str.Substring(0, index0);
                    widget.gameObject.GetComponent<UILabel>().text = elmt.str;
                }
                else if (index0 == 0)
                { // 遇'\n'直接换行
                    // The newline is dropped, a fresh row is opened and this widget is discarded.
                    // Skipping RemoveAt means the same element, now "cd" for "\ncd", is laid out
                    // again on the new row.
                    elmt.str = elmt.str.Substring("\n".Length, elmt.str.Length - "\n".Length);
                    // 换行
                    widgetLineList.Add(new WidgetLine());
                    line = widgetLineList[widgetLineList.Count - 1];
                    Destroy(widget.gameObject);
                    continue;
                }
            }
            // 判断当前行是否能够容纳新元素
            int allWidth = line.GetAllWidth();
            if ((widget.width + allWidth) > MAXWIDTH)
            {
                if (elmt.type == Type.Str)
                {
                    // Characters move one at a time from the end of this text to the front of the
                    // next queued text element, or into a new one, until the label fits or becomes
                    // empty.
                    while ((widget.width + allWidth) > MAXWIDTH)
                    {
                        // 处理一
                        if (preElmtList.Count == 1)
                        {
                            preElmtList.Add(new Elmt() { type = Type.Str, str = elmt.str.Substring(elmt.str.Length - 1, 1) });
                        }
                        else
                        {
                            if (preElmtList[1].type == Type.Str)
                            {
                                preElmtList[1].str = elmt.str.Substring(elmt.str.Length - 1, 1) + preElmtList[1].str;
                            }
                            else
                            {
                                preElmtList.Insert(1, new Elmt() { type = Type.Str, str = elmt.str.Substring(elmt.str.Length - 1, 1) });
                            }
                        }
                        elmt.str = elmt.str.Substring(0, elmt.str.Length - 1);
                        widget.gameObject.GetComponent<UILabel>().text = elmt.str;
                        if (elmt.str.Length <= 0)
                        {
                            break;
                        }
                    }
                    // 首先在当前行继续添加
                    line.Add(widget);
                    // 换行
                    widgetLineList.Add(new WidgetLine());
                    line = widgetLineList[widgetLineList.Count - 1];
                }
                else
                {
                    // Sprites and links are never split; they move whole to a new row, even when
                    // they are wider than MAXWIDTH themselves.
                    widgetLineList.Add(new WidgetLine());
                    line = widgetLineList[widgetLineList.Count - 1];
                    // 判断是否能够容纳新的元素
                    line.Add(widget);
                }

            }
            else
            {
                line.Add(widget);
            }

            widget.depth = mDepth;
            // Prefixes the running creation index to the name, e.g. "0" plus the prefab's name,
            // then "1" plus it.
            widget.name = index++ + string.Empty + widget.name;
            widget.transform.parent = gameObject.transform;

            preElmtList.RemoveAt(0);

        }
        // 计算每行的最大高度
        int lineMaxHeight = 0;
        // Each widget is positioned by its centre. The x value is the running width plus half the
        // widget's width, and the y value is -(rows above + row height - half the widget's
        // height), so widgets sit on the row's bottom edge. For example, the first row 30 high
        // with a 20-high widget gives y = -20.
        for (int i = 0; i < widgetLineList.Count; i++)
        {
            for (int j = 0; j < widgetLineList[i].widgetList.Count; j++)
            {
                if (widgetLineList[i].widgetList[j].height > widgetLineList[i].maxHeight)
                {
                    widgetLineList[i].maxHeight = widgetLineList[i].widgetList[j].height;
                }
            }
            int width = 0;
            for (int j = 0; j < widgetLineList[i].widgetList.Count; j++)
            {
                widgetLineList[i].widgetList[j].gameObject.transform.localPosition = new Vector3(width + widgetLineList[i].widgetList[j].width / 2, -(lineMaxHeight + widgetLineList[i].maxHeight - widgetLineList[i].widgetList[j].height / 2), 0);
                width += widgetLineList[i].widgetList[j].width;
            }

            // Rows of 30 and 24 with a MARGIN of 20 accumulate 94, and removing the last margin
            // leaves 74.
            lineMaxHeight += widgetLineList[i].maxHeight + MARGIN;
        }
        // 去除最后一行的MARGEN
        lineMaxHeight = lineMaxHeight - MARGIN;

        // 基础位置移到左上角以整体到中心位置
        for (int i = 0; i < widgetLineList.Count; i++)
        {
            for (int j = 0; j < widgetLineList[i].widgetList.Count; j++)
            {
                // Shifts every widget by -MAXWIDTH/2 and +total height/2 using integer division,
                // e.g. -150 and +37 for 300 and 74, which centres the MAXWIDTH by height box on
                // this object.
                widgetLineList[i].widgetList[j].transform.localPosition += new Vector3(-MAXWIDTH / 2, (lineMaxHeight / 2), 0);
            }
        }
        // 单行居左
        if (align == Align.Left)
        {
            if (widgetLineList.Count == 1)
            {
                int sumWidth = 0;
                for (int j = 0; j < widgetLineList[0].widgetList.Count; j++)
                {
                    sumWidth += widgetLineList[0].widgetList[j].width;
                }
                for (int j = 0; j < widgetLineList[0].widgetList.Count; j++)
                {
                    widgetLineList[0].widgetList[j].transform.localPosition += new Vector3((MAXWIDTH - sumWidth) / 2, 0, 0);
                }
            }
        }
        // 每行水平
        else if (align == Align.Center)
        {
            for (int i = 0; i < widgetLineList.Count; i++)
            {
                int sumWidth = 0;
                for (int j = 0; j < widgetLineList[i].widgetList.Count; j++)
                {
                    sumWidth += widgetLineList[i].widgetList[j].width;
                }
                for (int j = 0; j < widgetLineList[i].widgetList.Count; j++)
                {
                    // Each row moves right by half of MAXWIDTH minus its own width; a 200-wide row
                    // with a MAXWIDTH of 300 shifts by 50 and spans -100 to 100.
                    widgetLineList[i].widgetList[j].transform.localPosition += new Vector3((MAXWIDTH - sumWidth) / 2, 0, 0);
                }
            }
        }
        Vector2 size = Vector2.zero;
        if (widgetLineList.Count == 0)
        {
            size.x = 0;
        }
        else if (widgetLineList.Count == 1)
        {
            // A single row reports its actual width, while several rows report MAXWIDTH even when
            // every row is narrower.
            int sumWidth = 0;
            for (int j = 0; j < widgetLineList[0].widgetList.Count; j++)
            {
                sumWidth += widgetLineList[0].widgetList[j].width;
            }
            size.x = sumWidth;
        }
        else
        {
            size.x = MAXWIDTH;
        }
        int sumHeight = 0;
        for (int i = 0; i < widgetLineList.Count; i++)
        {
            sumHeight += widgetLineList[i].maxHeight + MARGIN;
        }
        // Same sum as the layout pass: row heights plus one MARGIN between each pair of rows.
        size.y = sumHeight - MARGIN;
        // 处理基准点
        switch (basePointType)
        {
            case BasePointType.Center:
                break;
            case BasePointType.TopLeft:
                for (int i = 0; i < widgetLineList.Count; i++)
                {
                    for (int j = 0; j < widgetLineList[i].widgetList.Count; j++)
                    {
                        // Adds half the width and subtracts half the height, taken from the
                        // returned size, so the block's top-left corner moves to the origin.
                        widgetLineList[i].widgetList[j].transform.localPosition += new Vector3(size.x / 2, -size.y / 2, 0);
                    }
                }
                break;
        }

        return size;
    }

    // 文本预分割图片与文本，图片与图片，图片与文本的情况
    private void preProc(string vStr)
    {
        // Consumes the string from the front. Text before a '<' becomes a Str element, a '<...>'
        // span becomes Url, Pic or Str, and text with no '<' becomes a final Str. For example,
        // "hi<12>yo" yields Str "hi", Pic "<12>" and Str "yo".
        while (!vStr.Equals(string.Empty))
        {
            int beg = vStr.IndexOf('<');
            if (beg > 0)
            {
                string str0 = vStr.Substring(0, beg);
                preElmtList.Add(new Elmt() { type = Type.Str, str = str0 });
                vStr = vStr.Substring(beg, vStr.Length - beg);
            }
            else if (beg == 0)
            {
                int end = vStr.IndexOf('>');
                if (end > 0)
                {
                    string str0 = vStr.Substring(0, end + 1);
                    // The tag must start with "<[url=" and ends at the first '>', so a '>' inside
                    // the link text would end the tag at that point.
                    if (str0.IndexOf("<[url=") == 0)
                    {
                        preElmtList.Add(new Elmt() { type = Type.Url, str = str0 });
                    }
                    else
                    {
                        int outt;
                        // A tag whose inner text parses as an int, e.g. "<12>", becomes a Pic;
                        // other tags such as "<b>" are kept as literal text.
                        if (int.TryParse(str0.Substring(1, str0.Length - 2), out outt))
                        {
                            preElmtList.Add(new Elmt() { type = Type.Pic, str = str0 });
                        }
                        else
                        {
                            // 无任何匹配时,当成文本输出
                            preElmtList.Add(new Elmt() { type = Type.Str, str = str0 });
                        }
                    }
                }
                else
                {
                    // A '<' with no later '>' turns the whole remainder into text, logs a warning
                    // and stops parsing.
                    preElmtList.Add(new Elmt() { type = Type.Str, str = vStr });
                    Debug.LogWarning(string.Format("富文本标签配置错误：{0}", vStr));
                    break;
                }
                // Drops the consumed tag including its closing '>'.
                vStr = vStr.Substring(end + 1, vStr.Length - end - 1);
            }
            else
            {
                preElmtList.Add(new Elmt() { type = Type.Str, str = vStr });
                break;
            }
        }
    }
}
