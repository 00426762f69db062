/// <summary>
/// Chooses whether version data is read locally or remotely.
/// </summary>
public enum VersionFrom
{
    Local,  //读取本地的
    Remote, //读取远程的
    StreamingAssets = Local  // the package's own copy, as PreLoadManager sets it after copying
}
