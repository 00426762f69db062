/*
 * Lets the player set up, start, pause, resume and stop automatic repeated horn messages held in
 * ChatManager.instance.CurrentAutoHorn, and shows how many speaker cards of the chosen type they
 * own. Start reads the current auto-horn state to pick the sending or idle layout, then wires the
 * input, button and dropdown handlers. The OK button toggles pause and resume while a run is
 * sending, or validates and confirms a new run. Cancel stops a run or closes the panel. Each send
 * reported by ChatManager refreshes the remaining count, and item changes refresh the card count
 * label.
 */
using RALSAVO;

using UnityEngine;

public class AutoHornPanel : BasePanel{
  public UIInput CountInput;
  public UIDropDownList chatTypeDropDownList;
  public ChatExpressInput chatInput;
  public UILabel StartButtonLabel;
  public UILabel ItemCountLabel;
  public UIButton OkButton;
  public UIButton CancleButton;
  public UIButton BuyBtn;

  /// <summary>
  /// Item id of the speaker card that the chosen chat type uses up; it is used both to count owned
  /// cards and to open the buy panel.
  /// </summary>
  private uint currentSpeakerCardId;
  /// <summary>
  /// Changed only by DropDownChangeHandler; StartAutoHorn takes it as the type of a new run.
  /// </summary>
  private RALSAVO.ChatType currentChatType = RALSAVO.ChatType.ChatTypeBigSpeaker;

  private void Start(){
    currentSpeakerCardId = ChatManager.instance.GetCurrentBigSpeakerCardId();
    WeakAction.Add(ChatManager.instance.OnAutoHornSendAction, OnAutoHornSendActionHandler);
    if (ChatManager.instance.CurrentAutoHorn.isSending){
      SwitchToSending();
    }else{
      SwtichToNoSending();
    }
    
    EventDelegate.Add(CountInput.onChange, CheckCountHandler);
    ItemProxy.instance.ItemChangeHandler += RefreshItemCount;
    chatInput.textInput.value = ChatManager.instance.CurrentAutoHorn.message;
    chatInput.textInput.onValidate += InputValidate;
    EventDelegate.Add(OkButton.onClick, OkBtnClickHandler);
    EventDelegate.Add(CancleButton.onClick, CancleBtnClickHandler);
    EventDelegate.Add(chatTypeDropDownList.OnChanged, DropDownChangeHandler);
    EventDelegate.Add(BuyBtn.onClick, () => ItemTipsProxy.instance.ItemBuyItemPanel(currentSpeakerCardId));
    // Restores the dropdown to the type of the existing run; any type other than big speaker maps
    // to index 1.
    if (ChatManager.instance.CurrentAutoHorn.chatType == RALSAVO.ChatType.ChatTypeBigSpeaker){
      chatTypeDropDownList.SelectedIndex = 0;
    }else{
      chatTypeDropDownList.SelectedIndex = 1;
    }
    // RefreshCount overwrites CountInput with the messages left, e.g. a total of 10 with 3 sent
    // shows 7.
    RefreshCount();
    RefreshItemCount();
  }

  char InputValidate(string text, int charIndex, char addedChar){
    return ChatManager.ChatInputValidate(text, charIndex, addedChar);
  }

  /// <summary>
  /// Clamps a typed value down to the cards owned: with 5 cards, typing 8 resets the field to "5".
  /// Text that does not parse is left unchanged.
  /// </summary>
  void CheckCountHandler(){
    int input = 0;
    if (int.TryParse(CountInput.value, out input)){
      int count = GetCurrentSpeakerCardCount();
      if (input > count){
        CountInput.value = count.ToString();
      }
    }
  }

  /// <summary>
  /// Detaches from the item event so ItemProxy stops calling RefreshItemCount on the destroyed
  /// panel.
  /// </summary>
  void OnDestroy(){
    ItemProxy.instance.ItemChangeHandler -= RefreshItemCount;
  }

  void DropDownChangeHandler(){
    // Index 0 selects big speaker and 1 selects ultimate; any other index leaves type and card
    // unchanged but still refreshes the label.
    switch (chatTypeDropDownList.SelectedIndex){
    case 0:
      currentChatType = RALSAVO.ChatType.ChatTypeBigSpeaker;
      currentSpeakerCardId = ChatManager.instance.GetCurrentBigSpeakerCardId();
      break;
    case 1:
      currentChatType = RALSAVO.ChatType.ChatTypeUltimateSpeaker;
      currentSpeakerCardId = ChatManager.instance.GetCurrentUltimateSpeakerCardId();
      break;
    }
    RefreshItemCount();
  }

  int GetCurrentSpeakerCardCount(){
    return ItemProxy.instance.GetItemCountByItemID((int)currentSpeakerCardId);
  }

  void OkBtnClickHandler(){
    int count = 0;
    int.TryParse(CountInput.value, out count);
    // A count that does not parse becomes 0, so it is rejected here in both modes.
    if (count <= 0){
      MessageBoxManager.instance.ShowMessage(StringTableReader.instance.GetItem("PleaseEnterCount"));
      return;
    }
    // While a run is sending the button toggles: a paused run resumes with the current text and
    // count, and a running one pauses. SwitchToSending then updates the label and which controls
    // can be edited.
    if (ChatManager.instance.CurrentAutoHorn.isSending){
      if (ChatManager.instance.CurrentAutoHorn.pause){
        ChatManager.instance.ResumeCurrentAutoHorn(chatInput.textInput.value, count);
      } else{
        ChatManager.instance.PauseCurrentAutoHorn();
      }
      SwitchToSending();
    } else{
      string message = chatInput.textInput.value;
      if (string.IsNullOrEmpty(message)){
        MessageBoxManager.instance.ShowMessage(StringTableReader.instance.GetItem("PleaseEnterContent"));
        return;
      }

      // The card check applies only to new runs; asking for more sends than cards owned shows a
      // message and opens the buy panel.
      if (count > GetCurrentSpeakerCardCount()){
        MessageBoxManager.instance.ShowMessage(StringTableReader.instance.GetItem("YouHornCardEmpty"));
        ItemTipsProxy.instance.ItemBuyItemPanel(currentSpeakerCardId);
        return;
      }
      
      var content = StringTableReader.instance.GetItem("AutoHornCardConfirm", message, count);
      MessageBoxManager.instance.ShowConfirmBox(content, (result) => {
        if (result == MessageBoxManager.Result.Yes){
          // Reads the text again when the player confirms, rather than reusing the message
          // captured before the box was shown.
          ChatManager.instance.StartAutoHorn(chatInput.textInput.value, currentChatType, count);
          SwitchToSending();
        }
      }, true);
    }
  }

  void CancleBtnClickHandler(){
    // Stopping a run needs confirmation; with no run the panel just closes.
    if (ChatManager.instance.CurrentAutoHorn.isSending){
      MessageBoxManager.instance.ShowConfirmBox(StringTableReader.instance.GetItem("CancleAutoHornConfirm"),(result) => {
        if (result == MessageBoxManager.Result.Yes){
          ChatManager.instance.StopCurrentAutoHorn();
          SwtichToNoSending();
        }
      }, true);
    }else{
      this.Close();
    }
  }

  void StopBtnClickHandler(){
    ChatManager.instance.StopCurrentAutoHorn();
    SwtichToNoSending();
  }

  void OnAutoHornSendActionHandler(){
    RefreshCount();
  }

  void RefreshCount(){
    // Switches to the idle layout when no run exists or all sends are done (count has reached
    // totalCount), then shows how many sends are left.
    if (ChatManager.instance.CurrentAutoHorn == null || ChatManager.instance.CurrentAutoHorn.count >= ChatManager.instance.CurrentAutoHorn.totalCount){
      SwtichToNoSending();
    }
    CountInput.value = (ChatManager.instance.CurrentAutoHorn.totalCount  - ChatManager.instance.CurrentAutoHorn.count).ToString();
    
  }

  void RefreshItemCount(){
    ItemCountLabel.text = GetCurrentSpeakerCardCount().ToString();
  }
  
  void SwitchToSending(){
    // The dropdown stays locked for the whole run. The count field and message are editable and
    // not grayed only while paused, so a resume can change them. The button reads start when
    // paused and pause when running.
    this.chatTypeDropDownList.enabled = false;
    this.CountInput.enabled = ChatManager.instance.CurrentAutoHorn.pause;
    UIGrayWidget.Get(this.chatTypeDropDownList.gameObject).Gray = true;
    UIGrayWidget.Get(this.chatInput.gameObject).Gray = !ChatManager.instance.CurrentAutoHorn.pause;
    UIGrayWidget.Get(this.CountInput.gameObject).Gray = !ChatManager.instance.CurrentAutoHorn.pause;
    if (ChatManager.instance.CurrentAutoHorn.pause){
      StartButtonLabel.text = StringTableReader.instance.GetItem("AutoHornStart");
    } else{
      StartButtonLabel.text = StringTableReader.instance.GetItem("AutoHornPause");
    }
  }
  
  void SwtichToNoSending(){
    // Clears the gray state, re-enables every control and labels the button as start.
    UIGrayWidget.Get(this.chatTypeDropDownList.gameObject).Gray = false;
    UIGrayWidget.Get(this.CountInput.gameObject).Gray = false;
    UIGrayWidget.Get(this.chatInput.gameObject).Gray = false;
    this.chatTypeDropDownList.enabled = true;
    this.CountInput.enabled = true;
    this.chatInput.textInput.enabled = true;
    StartButtonLabel.text = StringTableReader.instance.GetItem("AutoHornStart");
  }

}
