/*
 * On a button press, reads raw bytes from a WAV file and samples from the assigned clip, converts
 * the clip to 16-bit little-endian PCM, runs it through the Speex encoder and decoder, and plays
 * the decoded result as a new mono clip on the attached AudioSource. The arrays filled by that
 * press are kept in fields so that Update can draw each one as a waveform row in the Scene view
 * every frame. The rows are stacked upwards as red file bytes, green clip samples, yellow 16-bit
 * values and white decoded samples.
 */
using UnityEngine;
using System.IO;
using libSpeex;

public class TestSpeex : MonoBehaviour
{
    public AudioClip clip;
    byte[] readWav;
    float[] samples;
    short[] shorts;
    float[] newSamples;

    libSpeex.Speex speex = new Speex(4);

    /// <summary>
    /// Drawing layout used by Update: each waveform spans width units starting at x = -offset, and
    /// each drawn row is raised by space above the previous one.
    /// </summary>
    public float width = 10;
    public float offset = 5;
    public float space = 1;

    void Start()
    {
    }

    private void OnGUI()
    {

        if (GUI.Button(new Rect(1, 1, 200, 100), "decode"))
        {

            var  stream =new BufferedStream( new FileStream(Application.dataPath + "/Speex/audio/male.wav",FileMode.Open));


            readWav = new byte[96000];
            //44表示跳过文件头，否则会有一阵噪音 
            stream.Position = 44;
            // The buffer is fixed at 96000 bytes, i.e. 48000 16-bit samples; a shorter read leaves
            // the rest of the array as zeros.
            stream.Read(readWav, 0, 96000);
            stream.Close();

            samples = new float[clip.samples];
            clip.GetData(samples, 0);

            shorts = new short[clip.samples];
            for (int i = 0; i < samples.Length; i++)
            {
                var temp = samples[i];
                // For example, a sample of 0.5 gives 16383 (16383.5 truncated); these values are
                // only drawn by Update.
                shorts[i] = (short)(temp * 32767);
            }
            speex.Encode(readWav);


            byte[] outData = new byte[samples.Length * 2];

            // Packs each sample as a little-endian 16-bit pair, low byte first, which is the
            // layout the decoding loop below reads back.
            for (int i = 0; i < samples.Length; i++)
            {
                short tempShort = (short)(samples[i] * 32767);
                outData[i * 2] = (byte)(tempShort & 0xFF);
                outData[i * 2 + 1] = (byte)((tempShort >> 8) & 0xFF);

            }

            var encoded = speex.Encode(outData);   //压缩
            var decoded = speex.Decode(encoded);//解压音频数据
            //make byte into a float array that can be use to create a AudioClip.
            newSamples = new float[decoded.Length / 2];
            for (int i = 0; i < newSamples.Length; i++)
            {
                // The short cast restores the sign: bytes 0x01 and 0xC0 give 1 + 192*256 = 49153,
                // which wraps to -16383.
                short tempShort = (short)(decoded[i * 2] + decoded[i * 2 + 1] * 256);
                float tempSample = tempShort / (float)32767;
                newSamples[i] = tempSample;
            }
            Debug.Log(encoded.Length);

            // The decoded clip is created mono at the source clip's frequency, with one frame per
            // decoded sample.
            AudioClip newClip = AudioClip.Create("clip", newSamples.Length, 1, clip.frequency, false);

            newClip.SetData(newSamples, 0);

            GetComponent<AudioSource>().clip = newClip;
            GetComponent<AudioSource>().Play();
        }

    }

    // Update is called once per frame
    void Update()
    {
        float curHeigh = 0;

        if (readWav != null)
        {
            for (int i = 0; i < readWav.Length / 2; i++)
            {
                // With width 10, offset 5 and 48000 samples, x steps by 10/48000 from -5 towards
                // 5.
                float curX = width / (readWav.Length / 2) * i - offset;
                float curY = (short)(readWav[i * 2] + readWav[i * 2 + 1] * 256) / 32767f;
                Debug.DrawLine(new Vector3(curX, curHeigh, 0), new Vector3(curX, curY + curHeigh, 0), Color.red);
            }
            Debug.DrawLine(new Vector3(-offset, curHeigh, 0), new Vector3(offset, curHeigh, 0), Color.black);
            curHeigh += space;
        }
        if (samples != null)
        {
            for (int i = 0; i < samples.Length; i++)
            {
                float curX = width / samples.Length * i - offset;
                Debug.DrawLine(new Vector3(curX, curHeigh, 0), new Vector3(curX, samples[i] + curHeigh, 0), Color.green);
            }
            Debug.DrawLine(new Vector3(-offset, curHeigh, 0), new Vector3(offset, curHeigh, 0), Color.black);
            curHeigh += space;
        }

        if (shorts != null)
        {
            for (int i = 0; i < shorts.Length; i++)
            {
                float curX = width / (shorts.Length) * i - offset;
                Debug.DrawLine(new Vector3(curX, curHeigh, 0), new Vector3(curX, curHeigh + shorts[i] / 32767f, 0), Color.yellow);
            }
            Debug.DrawLine(new Vector3(-offset, curHeigh, 0), new Vector3(offset, curHeigh, 0), Color.black);
            curHeigh += space;
        }

        if (newSamples != null)
        {
            for (int i = 0; i < newSamples.Length; i++)
            {
                float curX = width / newSamples.Length * i - offset;
                Debug.DrawLine(new Vector3(curX, curHeigh, 0), new Vector3(curX, newSamples[i] + curHeigh, 0), Color.white);
            }
            Debug.DrawLine(new Vector3(-offset, curHeigh, 0), new Vector3(offset, curHeigh, 0), Color.black);
            curHeigh += space;
        }
    }
}
