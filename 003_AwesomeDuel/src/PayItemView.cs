/*
 * Builds the pay list and then connects every PayItem under it, inactive ones included, to the VIP
 * pay handler.
 */
using UnityEngine;

public class PayItemView : ContentItemView<PayItemInfo, PayItem>
{
    protected override void Start()
    {
        base.Start();
        PayItem[] items = gameObject.GetComponentsInChildren<PayItem>(true);
        foreach (var item in items)
        {
            item.Action_Pay = Singleton<VipPayProxy>.instance.ClickedPay;
        }
    }
}
