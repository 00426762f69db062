using System.Collections;

/// <summary>
/// A photo operation through the platform SDK, waited on as a coroutine: Take and Pick have the
/// player take or choose a picture cropped to width by height, upload it (FileId and FilePath,
/// the uploaded URL, are then set) and remove the old photo; Delete removes a photo. Error is set
/// when it fails (ErrorMsg says why, empty when the player cancelled).
/// </summary>
public class WaitForPhoto : IEnumerator
{
    public enum ControlType
    {
        Take,
        Pick,
        Delete,
    }

    private static int sIndex = 0;

    private string mKey;
    private ControlType mType;
    private string mOldFileId;
    private bool mCompleted;

    public string Error { get; private set; }
    public string ErrorMsg { get; private set; }
    public string FileId { get; private set; }
    public string FilePath { get; private set; }

    public WaitForPhoto(ControlType type, string fileId, int width, int height)
    {
        mType = type;
        mOldFileId = fileId;
        mKey = "photo" + (sIndex++);
        PhotoManager.AddTask(mKey, this);
        switch (type)
        {
            case ControlType.Take:
                SingletonMonoBehaviour<SDKManager>.instance.takePhoto(width, height, mKey);
                break;
            case ControlType.Pick:
                SingletonMonoBehaviour<SDKManager>.instance.pickPhoto(width, height, mKey);
                break;
            case ControlType.Delete:
                SingletonMonoBehaviour<SDKManager>.instance.deletePhoto(fileId, mKey);
                break;
        }
    }

    /// <summary>
    /// The picture is cropped: upload it under the same task.
    /// </summary>
    internal void Cropped(string localFile)
    {
        PhotoManager.AddTask(mKey, this);
        SingletonMonoBehaviour<SDKManager>.instance.uploadPhoto(localFile, mKey);
    }

    internal void Uploaded(string fileId, string fileUrl)
    {
        FileId = fileId;
        FilePath = fileUrl;
        if (!string.IsNullOrEmpty(mOldFileId))
        {
            SingletonMonoBehaviour<SDKManager>.instance.deletePhoto(mOldFileId, string.Empty);
        }
        mCompleted = true;
    }

    internal void Deleted(string fileId)
    {
        FileId = fileId;
        mCompleted = true;
    }

    internal void Failed(int code, string step)
    {
        Error = step;
        ErrorMsg = code == -1 ? string.Empty : string.Format("photo {0} failed ({1})", step, code);
        mCompleted = true;
    }

    public object Current
    {
        get { return null; }
    }

    public bool MoveNext()
    {
        return !mCompleted;
    }

    public void Reset()
    {
    }
}
