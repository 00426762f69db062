/*
 * Opens the VIP customer panel without calling base.Show or ShowNext.
 */
using UnityEngine;

public class ShowVIPCustomerHint : HintBase
{
	public ShowVIPCustomerHint()
	{

	}
	
	public override void Show()
	{
		SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.VIPCustomerPanel);
	}
}
