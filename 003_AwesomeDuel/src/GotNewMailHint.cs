/*
 * Shows a localized new-mail message, then calls HintProxy.ShowNext as soon as ShowMessage
 * returns.
 */
using UnityEngine;
using RALSAVO;

public class GotNewMailHint : HintBase {

	private MailType mMailType;
	
    public GotNewMailHint(MailType mailType)
    {
        mMailType = mailType;
    }

    public override void Show()
    {
        Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem("got_mail_Please_check"));
        Singleton<HintProxy>.instance.ShowNext();
    }
}
