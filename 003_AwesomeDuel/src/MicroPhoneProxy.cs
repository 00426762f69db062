/*
 * Starts and stops voice recording through MicroPhoneRecordManager, showing a tip panel while
 * recording and pausing the music box if it was playing. StartRecord records in its flags whether
 * recording began and whether it took over the music, so StopRecord undoes only what was done.
 */
using UnityEngine;

public  class MicroPhoneProxy : BaseProxy<IMicroPhoneProxy>
{
    bool PauseMusic;//开始录制的时候暂停或者继续播放当前的音乐
    bool isRecording;//录制过程中

    //开始录音
    public void StartRecord()
    {
        // Without a microphone a message is shown and no flag changes, so a later StopRecord
        // neither stops recording nor releases music.
        if (!SingletonBehaviour<MicroPhoneRecordManager>.instance.HasMicroPhone)
        {
            Singleton<MessageBoxManager>.instance.ShowStringTableMessage("no_microphone", new string[] { });
            return;
        }
        SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.MicroPhoneRecordTipPanel);

        SingletonBehaviour<MicroPhoneRecordManager>.instance.StartRecord(true);

        // PauseMusic is true only when this call took over playing music, so a track that was
        // already paused is not resumed by StopRecord.
        if (!SingletonMonoBehaviour<MusicBoxManager>.instance.PauseState)//默认情况下都是播放状态
        {
            SingletonMonoBehaviour<MusicBoxManager>.instance.TakeOverControl(true);
            PauseMusic = true;
        }
        else
        {
            PauseMusic = false;
        }

        isRecording = true;
    }
    //获取录制数据
    public byte[] GetCurrentRecord()
    {
        return SingletonBehaviour<MicroPhoneRecordManager>.instance.GetClipData();
    }
    //获取录制时间
    public int GetCurrentRecordTime()
    {
        return SingletonBehaviour<MicroPhoneRecordManager>.instance.GetRecordTime();
    }
    //结束录制
    public void StopRecord()
    {
        // The tip panel is removed even when no recording was running.
        SingletonBehaviour<UIManager>.instance.DestroyPanel(UIPath.MicroPhoneRecordTipPanel, false);
        if (isRecording)//录制中
        {
            SingletonBehaviour<MicroPhoneRecordManager>.instance.StopRecord();
        }
        if (PauseMusic)//暂停中
        {
            SingletonMonoBehaviour<MusicBoxManager>.instance.TakeOverControl(false);
        }
        isRecording = false;
    }
}
