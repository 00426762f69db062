/*
 * Records microphone audio through a SpeexRecord component on the same GameObject, and gates
 * recording on a device list cached in Start plus an SDK permission check. Start must run before
 * any recording call, because it fetches the SpeexRecord and fills micArray; until then,
 * HasMicroPhone reports false.
 */
using UnityEngine;
using libSpeex;

/// <summary>
/// 录音管理
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class MicroPhoneRecordManager : SingletonBehaviour<MicroPhoneRecordManager>
{
    private SpeexRecord record;
    /// <summary>
    /// Static, so the device list is shared by all instances; it stays null until Start runs.
    /// </summary>
    private static string[] micArray = null;
    public bool HasMicroPhone
    {
        get
        {
            if (micArray == null)
            {
                Debug.Log("Not Init Record Device!");
                return false;
            }
            if (micArray.Length == 0)
            {
                Debug.Log("No Record Device!");
                return false;
            }

            // Checked last, after the device list, so the permission query runs only when at least
            // one device exists.
            if (!SDKManager.isHasAudioRecordPermission())
            {
                Debug.Log("AudioRecord Permission is reject!");
                return false;
            }
            return true;
        }
    }
    public int GetRecordTime()
    {
        return record.CurrentRecordTime;
    }
    void Start()
    {
        record = GetComponent<SpeexRecord>();
        // Assigns a shared static compressor, which affects every AudioCompress user, not just
        // this component.
        AudioCompress.compress = new ZipCompress();
        micArray = Microphone.devices;

        if (micArray.Length == 0)
        {
            Debug.LogError("Microphone.devices is null");
        }

        foreach (var dev in Microphone.devices)
        {
            Debug.Log("device name = " + dev);
        }
        if (micArray.Length == 0)
        {
            Debug.LogError("no mic device");
        }
    }
    public void StartRecord(bool bForce = false)
    {
        // bForce skips every HasMicroPhone check, including the permission check.
        if (!bForce && !HasMicroPhone) return;
        record.StartRecord();
    }
    public void StopRecord()
    {
        record.StopRecord();
    }
    public byte[] GetClipData()
    {
        // Returns null when no microphone is usable, so callers must handle a null array.
        if (!HasMicroPhone)
            return null;
        return record.GetClipData();
    }
    public AudioClip GetRecordClip(byte[] data)
    {
        return record.GetRecordClip(data);
    }
    /// <summary>
    /// RequireComponent guarantees the AudioSource exists; nothing plays when it has no clip.
    /// </summary>
    private void PlayRecord()
    {
        if (GetComponent<AudioSource>().clip == null)
            return;
        GetComponent<AudioSource>().mute = false;
        GetComponent<AudioSource>().loop = false;
        GetComponent<AudioSource>().Play();
    }
}
