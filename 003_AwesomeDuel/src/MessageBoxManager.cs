/*
 * Builds request objects for toasts, modal dialogs, input boxes, pickers, an image viewer, a
 * camera view and a countdown, and passes each to UIManager.AddPanelAsync along with the panel
 * path to open. Default titles and keyed messages are read from the StringTableReader singleton.
 * Every modal dialog goes through the private ShowMessageBox(MessageBoxData), which keeps one
 * current dialog and a stack of earlier dialogs it has hidden. CloseMessageBox(Result) runs the
 * current dialog's callback and then re-shows the most recently hidden one. CloseMessageBox()
 * instead empties the stack and destroys the current panel without running any callback.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class MessageBoxManager : Singleton<MessageBoxManager>
{
    /// <summary>
    /// Evaluated once, when the type is first initialized, so the StringTableReader singleton must
    /// already be usable at that point; the table item is split on apostrophes.
    /// </summary>
    public static readonly string[] address = Singleton<StringTableReader>.instance.GetItem("shanghai").Split('\'');

    public void ShowMessage(string message)
    {
        // A lifetime of 2 is the same value the main overload falls back to for a non-positive
        // lifetime.
        ShowMessage(message, 2);
    }

    public void ShowStringTableMessage(string tableKey, params object[] strs)
    {
        // The table item is formatted with strs and then goes through the usual toast checks, so
        // an empty result shows nothing.
        Singleton<MessageBoxManager>.instance.ShowMessage(Singleton<StringTableReader>.instance.GetItem(tableKey, strs));
    }

    public void ShowMessageKey(string key)
    {
        string item = Singleton<StringTableReader>.instance.GetItem(key);
        // A key that resolves to null or an empty string shows nothing and logs nothing.
        if (null != item && item != string.Empty && item != "")
        {
            ShowMessage(item, 2);
        }
    }

    /// <summary>
    /// Gets dropped while GameManager reports GamePlay, and also when the message is null or empty.
    /// A message of 300 characters logs an error and keeps only its first 256. A lifeTime of 0 or
    /// -1 becomes 2.
    /// </summary>
    public void ShowMessage(string message, float lifeTime, bool ignoreRepeat = false)
    {
        if (null != GameManager.instance && GameState.GamePlay == SingletonBehaviour<GameManager>.instance.state)
        {
            return;
        }
        if (string.IsNullOrEmpty(message)) return;
        if (message.Length > 256)
        {
            Debug.LogError("ShowMessage is to long:" + message);
            message = message.Substring(0, 256);
        }
        if (lifeTime <= 0) lifeTime = 2;

        MessageData data = new MessageData();
        data.message = message;
        data.liftTime = lifeTime;
        data.ignoreRepeat = ignoreRepeat;
        UIManager.instance.AddPanelAsync<MessageData>(UIPath.MessagePanel, new UIData<MessageData>(data));
    }

    public void ClearMessages()
    {
        // Sends the message panel a bool payload of true, instead of a MessageData.
        UIManager.instance.AddPanelAsync<bool>(UIPath.MessagePanel, new UIData<bool>(true));
    }

    /// <summary>
    /// Names the button layout the dialog panel receives through MessageBoxData.style.
    /// </summary>
    public enum Style
    {
        OnlyCancle,
        OnlyOK,
        OKAndCancle,
        CancleAndOK,
        NoneBtn,
        CloseOkAndCancle
    }

    /// <summary>
    /// ignoreRepeat defaults to true here, but ShowMessage always overwrites it with its own
    /// argument, which defaults to false.
    /// </summary>
    public class MessageData
    {
        public string message;
        public float liftTime;
        public bool ignoreRepeat = true;
    }

    /// <summary>
    /// Only three distinct values exist. Every alias below equals OK or Cancle, so a switch cannot
    /// give an alias its own case.
    /// </summary>
    public enum Result
    {
        OK,
        Cancle,
        Close,
        // Further spellings of the same three answers; Left and RIGHT name the OK button of the
        // two-button styles (OKAndCancle puts it left, CancleAndOK right).
        Ok = OK,
        YES = OK,
        Yes = OK,
        YES_OK = OK,
        Confirm = OK,
        confirm = OK,
        Left = OK,
        RIGHT = OK,
        Cancel = Cancle
    }
    /// <summary>
    /// PanelName picks the panel to open and is also the key used to hide or destroy it later.
    /// closeTime is set by the confirm and timeout helpers, while downTime is set only by
    /// ShowTimeMessageBox.
    /// </summary>
    public class MessageBoxData
    {
        public string Title;
        public string Content;
        public string PanelName;
        public System.Action<Result> callBack;
        public Style style;
        public uint closeTime;
        public uint downTime;
        public string okLabel;
        public string cancleLabel;
        public bool maskColliderEnable;
        public bool moneyBox = false;
        public bool notHintMoney = false;
    }

    public class ImageData
    {
        public List<string> imageIds;
        public List<string> imageUrls;
        public string currentImageUrl;
        public bool hasId = true;
    }

    /// <summary>
    /// Uses an empty title and turns the mask collider off, unlike the other overloads, which
    /// default it to true.
    /// </summary>
    public void ShowOKMessageBox(string content, string okLabel, System.Action<Result> callBack)
    {
        ShowMessageBox(string.Empty, content, UIPath.MessageBox, callBack, Style.OnlyOK, 0, false, okLabel);
    }

    /// <summary>
    /// The label arguments only overwrite when they are non-null. A null label therefore leaves the
    /// field null for the panel to handle.
    /// </summary>
    public void ShowMessageBox(string title, string content, string panelName, System.Action<Result> callBack = null, Style style = Style.OnlyOK, uint closeTime = 0, bool maskColliderEnable = true, string oklbl = null, string cancellbl = null)
    {
        MessageBoxData data = GetMessageBoxData(title, content, panelName);
        data.callBack = callBack;
        data.closeTime = closeTime;
        data.style = style;
        data.maskColliderEnable = maskColliderEnable;
        if (null != oklbl)
        {
            data.okLabel = oklbl;
        }
        if (null != cancellbl)
        {
            data.cancleLabel = cancellbl;
        }
        ShowMessageBox(data);
    }

    /// <summary>
    /// Marks the box with moneyBox; notHintMoney stays false.
    /// </summary>
    public void ShowMoneyConfirmBox(string content, System.Action<Result> callBack)
    {
        MessageBoxData data = GetMessageBoxData(Singleton<StringTableReader>.instance.GetItem("prompt"), content, UIPath.MessageBox);
        data.callBack = callBack;
        data.style = Style.OKAndCancle;
        data.moneyBox = true;
        ShowMessageBox(data);
    }

    /// <summary>
    /// Copies both labels as given, including null, unlike the full overload, which skips null
    /// labels.
    /// </summary>
    public void ShowConfirmBox(string content, System.Action<Result> callBack, string okLabel, string cancleLabel)
    {
        MessageBoxData data = GetMessageBoxData(Singleton<StringTableReader>.instance.GetItem("prompt"), content, UIPath.MessageBox);
        data.callBack = callBack;
        data.style = Style.OKAndCancle;
        data.okLabel = okLabel;
        data.cancleLabel = cancleLabel;
        ShowMessageBox(data);
    }

    private MessageBoxData GetMessageBoxData(string title, string content, string panelName)
    {
        return new MessageBoxData()
        {
            Title = title,
            Content = content,
            PanelName = panelName
        };
    }

    /// <summary>
    /// Holds dialogs that were hidden when a newer one opened. Last in, first out: closing the
    /// newest dialog brings back the one hidden most recently.
    /// </summary>
    Stack<MessageBoxData> stack = new Stack<MessageBoxData>();

    public void ShowImage(ImageData data)
    {
        UIManager.instance.AddPanelAsync<ImageData>(UIPath.SeeBigImagePanel, new UIData<ImageData>(data));
    }

    public void ShowMessageBox(string content)
    {
        // Goes through the content/callback/style overload, which adds the "prompt" title and the
        // standard MessageBox panel, with closeTime 0.
        ShowMessageBox(content, null, Style.OnlyOK);
    }

    public void ShowMessageBox(string content, System.Action<Result> callBack)
    {
        ShowMessageBox(content, callBack, Style.OnlyOK);
    }

    public void ShowUpdatePackageMessageBox(string title, string content, System.Action<Result> callBack, Style style = Style.OKAndCancle)
    {
        // Same flow as the other boxes, but opens the MessageBoxBig panel.
        var data = GetMessageBoxData(title, content, UIPath.MessageBoxBig);
        data.callBack = callBack;
        data.style = style;
        ShowMessageBox(data);
    }

    public void ShowUpdatePackageMessageBox(string content, System.Action<Result> callBack, Style style = Style.OKAndCancle)
    {
        ShowUpdatePackageMessageBox(Singleton<StringTableReader>.instance.GetItem("prompt"), content, callBack, style);
    }

    public void ShowConfirmBox(string content, System.Action<Result> callBack, bool maskColliderEnable = true)
    {
        // A two-argument call resolves here rather than to the uint overload, because the uint
        // parameter has no default.
        ShowMessageBox(content, callBack, Style.OKAndCancle, maskColliderEnable);
    }

    public void ShowConfirmBox(string content, System.Action<Result> callBack, uint closeTime)
    {
        var data = GetMessageBoxData(Singleton<StringTableReader>.instance.GetItem("prompt"), content, UIPath.MessageBox);
        data.callBack = callBack;
        data.style = Style.OKAndCancle;
        data.closeTime = closeTime;
        ShowMessageBox(data);
    }

    /// <summary>
    /// Sets the same fields as the uint ShowConfirmBox, but also lets the caller choose the style.
    /// </summary>
    public void ShowTimeOutComfirmBox(string content, uint time, System.Action<Result> callBack, Style style = Style.OKAndCancle)
    {
        var data = GetMessageBoxData(Singleton<StringTableReader>.instance.GetItem("prompt"), content, UIPath.MessageBox);
        data.callBack = callBack;
        data.style = style;
        data.closeTime = time;
        ShowMessageBox(data);
    }

    public void ShowMessageBox(string content, System.Action<Result> callBack, Style style, bool maskColliderEnable = true)
    {
        ShowMessageBox(Singleton<StringTableReader>.instance.GetItem("prompt"), content, callBack, style, maskColliderEnable);

    }
    public void ShowMessageBox(string title, string content, System.Action<Result> callBack = null, Style style = Style.OnlyOK, bool maskColliderEnable = true)
    {
        ShowMessageBox(title, content, UIPath.MessageBox, callBack, style, 0, maskColliderEnable);

    }

    /// <summary>
    /// Opens TimeMessageBoxPanel and fills downTime rather than closeTime. maskColliderEnable stays
    /// at the bool default of false, unlike the overloads that default it to true.
    /// </summary>
    public void ShowTimeMessageBox(string content, System.Action<Result> callBack, Style style, uint time)
    {
        MessageBoxData data = new MessageBoxData();
        data.Title = Singleton<StringTableReader>.instance.GetItem("prompt");
        data.Content = content;
        data.downTime = time;
        data.PanelName = UIPath.TimeMessageBoxPanel;
        data.callBack = callBack;
        data.style = style;
        ShowMessageBox(data);
    }
    public void ShowNumberInputBox(string title1, string title2, int defaultValue, System.Action<int> callBack = null)
    {
    }

    public void ShowTextInputBox(string title, string defaultStr, int maxLen, System.Action<string> callBack = null)
    {
        // Uses an empty second title and the Normal input type; defaultStr becomes the prefilled
        // text.
        ShowTextInputBox(title, string.Empty, defaultStr, maxLen, TextInputData.InputType.Normal, callBack);
    }

    public void ShowTextInputBox(string title1, string title2, string defaultStr, int maxChar, TextInputData.InputType type, System.Action<string> callBack = null)
    {
        TextInputData data = new TextInputData();
        data.Title = title1;
        data.Title2 = title2;
        data.inputType = type;
        data.maxChar = maxChar;
        data.selected = defaultStr;
        data.callBack = callBack;
        ShowTextInputBox(data);
    }
    public void ShowPasswordInputBox(string title1, string title2, System.Action<string> callBack = null)
    {
        // Password and number entry both cap input at 10 characters and start empty.
        ShowTextInputBox(title1, title2, string.Empty, 10, TextInputData.InputType.Password, callBack);
    }
    public void ShowNumberInputBox(string title1, string title2, System.Action<string> callBack = null)
    {
        ShowTextInputBox(title1, title2, string.Empty, 10, TextInputData.InputType.Number, callBack);
    }

    public class TextInputData
    {
        public enum InputType
        {
            Normal = 0,
            Password,
            Number,
            UserName
        }
        public string Title = string.Empty;
        public string Title2 = string.Empty;
        public InputType inputType;
        public int maxChar;
        public string selected;
        public System.Action<string> callBack;
    }
    public class NumberInputData
    {
        public string Title = string.Empty;
        public string Title2 = string.Empty;
        public int selected;
        public System.Action<string> callBack;
    }
    public void ShowTextInputBox(TextInputData data)
    {
        UIManager.instance.AddPanelAsync<TextInputData>(UIPath.TextInputBoxPanel, new UIData<TextInputData>(data));
    }

    /// <summary>
    /// Title is never assigned by ShowAddressSelectBox, so the panel receives null. selected's
    /// default of 1 is always overwritten there.
    /// </summary>
    public class SelectAddressData
    {
        public string Title;
        public System.Action<int> callBack;
        public int selected = 1;
    }
    /// <summary>
    /// 地区选择
    /// </summary>
    public void ShowAddressSelectBox(int selected, System.Action<int> callBack = null)
    {
        SelectAddressData data = new SelectAddressData();
        data.selected = selected;
        data.callBack = callBack;
        UIManager.instance.AddPanelAsync<SelectAddressData>(UIPath.SelectAddressPanel, new UIData<SelectAddressData>(data));
    }
    /// <summary>
    /// 星座选择
    /// </summary>
    public void ShowConstellationSelectBox(string selected, System.Action<string> callBack = null)
    {
        // Passes the shared DateTimeUtils.constellations array as the options, with an empty
        // title.
        ShowSelectBox(DateTimeUtils.constellations, selected, callBack);
    }

    public class SelectBoxData
    {
        public string Title;
        public string[] Content;
        public System.Action<string> callBack;
        public string selected;
    }
    public void ShowSelectBox(string[] content, string defautSelected = null, System.Action<string> callBack = null)
    {
        ShowSelectBox(string.Empty, content, defautSelected, callBack);
    }
    public void ShowSelectBox(string title, string[] content, string defautSelected = null, System.Action<string> callBack = null)
    {
        SelectBoxData data = new SelectBoxData();
        data.Title = title;
        data.Content = content;
        data.callBack = callBack;
        data.selected = defautSelected;
        UIManager.instance.AddPanelAsync<SelectBoxData>(UIPath.SelectBoxPanel, new UIData<SelectBoxData>(data));
    }
    /// <summary>
    /// Each default is set when an instance is created, so selected holds the creation time unless
    /// overwritten.
    /// </summary>
    public class SelectDateData
    {
        public string Title;
        public System.Action<DateTime> callBack;

        public DateTime minDate = DateTime.MinValue;
        public DateTime maxDate = DateTime.MaxValue;
        public DateTime selected = DateTime.Now;
    }
    public void ShowSelectDate(DateTime selectedDate, System.Action<DateTime> callBack = null)
    {
        // The lower bound is the fixed date built here, and the upper bound is the current time,
        // so a future date cannot be picked through this overload.
        DateTime minDate = new DateTime(1960, 1, 1);
        ShowSelectDate(string.Empty, minDate, DateTime.Now, selectedDate, callBack);
    }
    public void ShowSelectDate(string title, DateTime minDate, DateTime maxDate, DateTime selectedDate, System.Action<DateTime> callBack = null)
    {
        SelectDateData data = new SelectDateData();
        data.Title = title;
        data.minDate = minDate;
        data.maxDate = maxDate;
        data.selected = selectedDate;
        data.callBack = callBack;
        UIManager.instance.AddPanelAsync<SelectDateData>(UIPath.SelectDatePanel, new UIData<SelectDateData>(data));
    }

    public void ShowWebCamera(System.Action<Texture> callBack = null)
    {
        // The callback itself is the panel payload; no wrapper object is built.
        UIManager.instance.AddPanelAsync<System.Action<Texture>>(UIPath.WebCameraPanel, new UIData<System.Action<Texture>>(callBack));
    }

    /// <summary>
    /// The dialog most recently opened through ShowMessageBox(MessageBoxData) and not yet closed;
    /// it is null when none is open.
    /// </summary>
    private MessageBoxData currentData = null;

    /// <summary>
    /// The old dialog is pushed and hidden only if its panel still exists; otherwise its data is
    /// discarded. Example: with A open, opening B pushes A, hides A's panel and makes B current.
    /// Closing B with a result runs B's callback, pops A and calls this method again, which
    /// re-sends A's data through AddPanelAsync.
    /// </summary>
    private void ShowMessageBox(MessageBoxData data)
    {
        if (null != currentData && null != UIManager.instance.GetPanel(currentData.PanelName))
        {
            stack.Push(currentData);
            UIManager.instance.GetPanel(currentData.PanelName).SetActive(false);
        }

        currentData = data;
        UIManager.instance.AddPanelAsync<MessageBoxData>(currentData.PanelName, new UIData<MessageBoxData>(data));
    }

    public class CountDownData
    {
        public int time;
        public System.Action callBack;
        public System.Action<int> countCoundDownAction;
    }

    /// <summary>
    /// The two delegates are stored separately: callBack takes no arguments, and countDownAction
    /// takes an int.
    /// </summary>
    public void ShowCountDown(int time, System.Action callBack, System.Action<int> countDownAction = null)
    {
        CountDownData data = new CountDownData();
        data.time = time;
        data.callBack = callBack;
        data.countCoundDownAction = countDownAction;
        UIManager.instance.AddPanelAsync<CountDownData>(UIPath.CountDownPanel, new UIData<CountDownData>(data));
    }

    /// <summary>
    /// Set while the quit dialog is pending, so repeated QuitConfirm calls do not stack copies;
    /// QuitHandler clears it.
    /// </summary>
    private bool QuitFlag = false;
    public void QuitConfirm()
    {
        if (QuitFlag) return;
        QuitFlag = true;
        MessageBoxData data = new MessageBoxData();
        data.Title = Singleton<StringTableReader>.instance.GetItem("prompt");
        data.Content = Singleton<StringTableReader>.instance.GetItem("Sure_quit_game");
        data.PanelName = UIPath.MessageBox;
        data.callBack = QuitHandler;
        data.style = Style.OKAndCancle;
        ShowMessageBox(data);
    }

    private void QuitHandler(Result result)
    {
        // Only OK quits; Cancle and Close just clear the flag so the dialog can be asked again.
        if (Result.OK == result)
        {
            Util.QuitGame();
        }
        QuitFlag = false;
    }

    /// <summary>
    /// currentData is cleared before the callback runs, so a callback that opens a new dialog
    /// becomes current without pushing the closed one. The stacked dialogs then stay hidden until
    /// that new dialog is closed.
    /// </summary>
    public void CloseMessageBox(Result result)
    {

        // With no current dialog, no callback runs and only the pop step below applies.
        if (null != currentData)
        {
            MessageBoxData data = currentData;
            currentData = null;

            if (null != data.callBack)
            {
                data.callBack(result);
            }
        }
        // Checked again because the callback may have opened a new dialog, which must not be
        // replaced by a stacked one.
        if (null == currentData && stack.Count > 0)
        {
            var data = stack.Pop();
            ShowMessageBox(data);
        }
    }

    public void CloseMessageBox()
    {
        // The stack is emptied first, so no hidden dialog comes back after this close.
        stack.Clear();

        if (Debug.isDebugBuild)
        {
            Debug.Log(currentData);
        }
        // The current dialog's callback is not invoked on this path; its panel is destroyed and
        // the slot cleared.
        if (null != currentData)
        {
            alvatro.DebugerLog.Log(currentData.PanelName);
            UIManager.instance.DestroyPanel(currentData.PanelName, false);
            currentData = null;
        }
    }
}
