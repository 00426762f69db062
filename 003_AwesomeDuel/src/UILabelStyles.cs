using UnityEngine;

/// <summary>Label looks set in the inspector (colour, outline or shadow, size); CopyStyleToLabel puts one on a label.</summary>
public class UILabelStyles : MonoBehaviour
{
    [System.Serializable]
    public class TextType
    {
        public Color color = Color.white;
        public UILabel.Effect effectStyle = UILabel.Effect.None;
        public Color effectColor = Color.black;
        /// <summary>0 keeps the label's own size.</summary>
        public int fontSize = 0;
    }

    public TextType[] styles = new TextType[0];

    public static void CopyStyleToLabel(UILabel label, TextType style)
    {
        if (label == null || style == null) return;
        label.color = style.color;
        label.effectStyle = style.effectStyle;
        label.effectColor = style.effectColor;
        if (style.fontSize > 0) label.fontSize = style.fontSize;
    }
}
