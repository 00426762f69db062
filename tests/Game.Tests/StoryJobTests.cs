using System.IO;
using RALSAVO;
using UnityEngine;
using Xunit;

// Strings, dialogs and notices from the logged-in session against the stand-in server.
[Collection("player loop")]
public class StoryJobTests
{
    // Job 3: a question to the player goes through the confirm box, whose title, text and buttons
    // come from the string table: the settings' clear-cache button asks first; Cancel keeps the
    // cache (a screenshot).
    [Fact]
    public void ConfirmBoxShowsItsTextsFromTheStringTable()
    {
        TestGame.LogIn();
        Directory.CreateDirectory(TakeScreenShot.GetDirectory());
        string shot = Path.Combine(TakeScreenShot.GetDirectory(), "kept.png");
        File.WriteAllBytes(shot, new byte[1]);
        Economy.CloseHints();
        Economy.RightMenu("Item2/Setting");
        GameSetNewPanel settings = Economy.Opened<GameSetNewPanel>(UIPath.GameSetNewPanel);
        TestGame.Click(settings.Clearfile);
        MessageBoxPanel box = Economy.Opened<MessageBoxPanel>(UIPath.MessageBox);

        Assert.Equal("Clear the cache", RoomJobTests.Text(box.transform, "Title"));
        Assert.Equal("Delete the voice messages, pictures and screenshots kept on this device?", RoomJobTests.Text(box.transform, "Content"));
        Assert.Equal("OK", RoomJobTests.Text(box.transform, "OKBtn/Label"));
        Assert.Equal("Cancel", RoomJobTests.Text(box.transform, "CancleBtn/Label"));
        Economy.AnswerBox("CancleBtn");
        Assert.True(File.Exists(shot));
        // The first time, the settings guide holds the close button back for 3 seconds.
        GameObject close = settings.transform.Find("bg/btnclose").gameObject;
        TestGame.RunUntil(() => UIEventListener.Get(close).onClick != null, "the close button");
        TestGame.Click(close);
        Economy.Closed(UIPath.GameSetNewPanel);
        Economy.CloseRightMenu();
    }

    // Job 46: a guide's story dialog, as the main-task guide plays it: the dialog panel opens and
    // starts; each OK moves to the next line until the last, whose OK ends the dialog and closes
    // the panel.
    [Fact]
    public void StoryDialogMovesOnWithOkAndEndsOnItsLastLine()
    {
        TestGame.LogIn();
        DialogMananger dialogs = SingletonMonoBehaviour<DialogMananger>.instance;
        bool started = false, ended = false;
        dialogs.CreateDialog(2012, () =>
        {
            if (dialogs.GetIndex() == 1)
            {
                ended = true;
                dialogs.DestroyDialog(2012);
            }
            else
            {
                dialogs.Next();
            }
        });
        dialogs.Play(2012, () => started = true);
        TestGame.RunUntil(() => started, "the dialog on show");
        DialogPanel panel = TestGame.Panel<DialogPanel>(UIPath.DialogPanelName);
        PlayerLoop.RunFrame();

        TestGame.Click(panel.goButtonNext);
        Assert.Equal(1, dialogs.GetIndex());
        Assert.False(ended);
        TestGame.Click(panel.goButtonNext);
        Assert.True(ended);
        TestGame.RunUntil(() => TestGame.Panel<DialogPanel>(UIPath.DialogPanelName) == null, "the dialog closed");
    }

    // Job 49: a friend's help request comes as a notice over the screen (the server's push); a tap
    // on the notice opens the private chat with that friend.
    [Fact]
    public void HelpRequestNoticeOpensThePrivateChatWhenTapped()
    {
        TestGame.LogIn();
        // Notices wait while a hint (the daily sign-in the log-in opens) is on screen.
        Economy.CloseHints();
        TestGame.RunUntil(() => Singleton<HintProxy>.instance.CanShowNotice, "no hint on screen");
        if (TestGame.Panel<FullScreenChatPanel>(UIPath.ChatPanel) != null)
        {
            Economy.Click(TestGame.Panel<FullScreenChatPanel>(UIPath.ChatPanel), "CloseBtn");
            TestGame.RunUntil(() => TestGame.Panel<FullScreenChatPanel>(UIPath.ChatPanel) == null, "the chat closed");
        }
        TestGame.Server.Push(new TSKAskForHelpNoti
        {
            nFromID = 20007,
            stQuestion = new QuestionInfo { nUniqueID = 78, szAsk = "Which foot?", arrAnswer = { "Left", "Right" } },
        });
        TestGame.RunUntil(() => TestGame.Panel<NoticeMessagePanel>(UIPath.NoticeMessagePanel) != null, "the notice");
        NoticeMessagePanel notice = TestGame.Panel<NoticeMessagePanel>(UIPath.NoticeMessagePanel);
        Assert.Equal(Singleton<StringTableReader>.instance.GetItem("decide_help_answer"), notice.m_Message.text);
        Assert.True(notice.m_MsgRoot.activeSelf);

        Assert.Null(TestGame.Panel<FullScreenChatPanel>(UIPath.ChatPanel));
        TestGame.Click(notice.m_Bg);
        Assert.False(notice.m_MsgRoot.activeSelf);
        TestGame.RunUntil(() => TestGame.Panel<FullScreenChatPanel>(UIPath.ChatPanel) != null, "the private chat");
    }
}
