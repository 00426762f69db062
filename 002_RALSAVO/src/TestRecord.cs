/*
 * Test buttons for the sibling SpeexRecord: Record starts capture, Stop shows only while
 * recording, and Play, shown once the source has a clip, compresses that clip and plays the
 * decoded copy.
 */
using libSpeex;
using UnityEngine;

public class TestRecord : MonoBehaviour
{
    SpeexRecord record;

    void Start()
    {
        record = GetComponent<SpeexRecord>();
    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnGUI()
    {
        if (GUI.Button(new Rect(1, 1, 200, 100), "record"))
        {
            record.StartRecord();
        }

        if (record.recording)
        {
            if (GUI.Button(new Rect(1, 100, 200, 100), "Stop"))
            {
                record.StopRecord();
            }
        }
        if (record.HasRecord())
        {
            if (GUI.Button(new Rect(1, 200, 200, 100), "Play"))
            {
                // Playback replaces the source's clip with the decoded copy, so pressing Play
                // again compresses that copy rather than the microphone recording.
                record.PlayClipData(record.GetClipData());

            }
        }
    }
}
