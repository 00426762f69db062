/*
 * Forwards a click to the UIRichText on the parent transform, looking it up on first use, and only
 * when url is non-empty.
 */
using UnityEngine;

/// <summary>
/// 富文本中的超链接点击事件
/// </summary>
public class RichTextClickEvent : MonoBehaviour
{

    private UIRichText richText;

    public string url;
    /// <summary>
    /// 点击事件的方法，在预制中调用
    /// </summary>
    public void OnClick()
    {
        if (richText == null)
        {
            richText = transform.parent.GetComponent<UIRichText>();
        }
        if (richText == null)
            return;

        if (!string.IsNullOrEmpty(url))
        {
            richText.ClickHyperLinks(url);
        }
    }
}
