/*
 * Base panel whose only addition is a label for the dialog's content text.
 */
using UnityEngine;

public class SimpleDialogPanel : BasePanel
{
	public UILabel labelContent;
}
