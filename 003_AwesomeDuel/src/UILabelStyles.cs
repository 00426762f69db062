using UnityEngine;

/// <summary>Label looks set in the inspector (colour, outline or shadow, size); CopyStyleToLabel puts one on a label.</summary>
public class UILabelStyles : MonoBehaviour
{
    /// <summary>Places in styles: the plain look, and the look of a button that invites a click.</summary>
    public enum TextType
    {
        Normal = 0,
        Recommend = 1,
    }

    [System.Serializable]
    public class Style
    {
        public Color color = Color.white;
        public UILabel.Effect effectStyle = UILabel.Effect.None;
        public Color effectColor = Color.black;
        /// <summary>0 keeps the label's own size.</summary>
        public int fontSize = 0;
    }

    public Style[] styles = new Style[0];

    public static void CopyStyleToLabel(UILabel label, Style style)
    {
        if (label == null || style == null) return;
        label.color = style.color;
        label.effectStyle = style.effectStyle;
        label.effectColor = style.effectColor;
        if (style.fontSize > 0) label.fontSize = style.fontSize;
    }
}
