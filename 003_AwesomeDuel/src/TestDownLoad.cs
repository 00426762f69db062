/*
 * Starts one download in a coroutine when the component starts, then draws its byte progress and
 * any error on every GUI pass.
 */
using UnityEngine;
using System.Collections;
public class TestDownLoad: MonoBehaviour
{
    private WaitForDownload wfd;

	// Use this for initialization
	void Start ()
    {
        StartCoroutine(StartDownload());
    }

    IEnumerator StartDownload()
    {
        string localPackagePath = Util.DataPath + "test.ab";
        wfd = new WaitForDownload("http://cdn.example/package_360/StreamingAssetsPackageRelease/Android/Package_360/package1_1.0.4.0.ab", localPackagePath);
        // Yielding the started coroutine pauses StartDownload until the WaitForDownload
        // enumeration finishes.
        yield return StartCoroutine(wfd);

        if (wfd.IsDone)
        {
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
	}

    void OnGUI()
    {
        // wfd stays null until StartDownload has assigned it.
        if (wfd != null)
        {
            GUILayout.Label(string.Format("loaded:{0}/{1}", wfd.BytesDownloaded, wfd.TotlaBytes));

            if (wfd.error != null)
            {
                GUILayout.Label(string.Format("error:{0}", wfd.error));

            }
        }
    }
}
