/*
 * Clicking anywhere on the panel's own object raises Action_Close; the panel does not close
 * itself.
 */
using System;
using UnityEngine;

public class SeedPanel : BaseDialogPanel {

    public static Action Action_Close;

	// Use this for initialization
	protected override void Awake () {
        base.Awake();
        UIEventListener.Get(gameObject).onClick += delegate(GameObject go)
        {
            if (Action_Close != null)
            {
                Action_Close();
            }
        };
	}
	
}
