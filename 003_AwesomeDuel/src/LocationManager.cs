using UnityEngine;

/// <summary>
/// The device position for the nearby-people search: once starting is set, the location service
/// runs and LastLatitude/LastLongitude follow its last fix.
/// </summary>
public class LocationManager : SingletonMonoBehaviour<LocationManager>
{
    public bool starting = false;

    public float LastLatitude { get; private set; }
    public float LastLongitude { get; private set; }

    void Update()
    {
        if (!starting || !Input.location.isEnabledByUser)
        {
            return;
        }
        if (Input.location.status == LocationServiceStatus.Stopped)
        {
            Input.location.Start();
        }
        if (Input.location.status == LocationServiceStatus.Running)
        {
            LastLatitude = Input.location.lastData.latitude;
            LastLongitude = Input.location.lastData.longitude;
        }
    }
}
