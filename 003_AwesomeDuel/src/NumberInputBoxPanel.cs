/*
 * Number input dialog. InitData stores the data and sets a flag, and the next Update copies the
 * selected value and the titles into the widgets, so the display lags the assignment by one frame.
 * ConfirmClick passes the raw input text to the callback, when there is one, and then closes.
 */
using UnityEngine;

public class NumberInputBoxPanel : BaseDialogPanel
{
    bool dataChanged;
    public UIInput input;
    public UILabel title;
    public UILabel title2;
    MessageBoxManager.NumberInputData mData;

    MessageBoxManager.NumberInputData Data
    {
        get { return mData; }

        set
        {
            mData = value;
            dataChanged = true;
        }
    }

    void InitData(UIData<MessageBoxManager.NumberInputData> data)
    {
        Data = data.data;
    }

    void dataChange()
    {
        input.value = mData.selected.ToString();
        title.text = mData.Title;
        title2.text = mData.Title2;
        ChangeMaxCharLabel();
    }

    public void ChangeMaxCharLabel()
    {

    }

    public void ConfirmClick()
    {
        if (mData != null && mData.callBack != null)
            mData.callBack(input.value);
        Close();
    }

    void Update()
    {
        if (dataChanged)
        {
            dataChanged = false;
            dataChange();
        }
    }
}
