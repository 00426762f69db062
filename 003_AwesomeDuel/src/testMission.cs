/*
 * Debug component: F9 begins level missionID, and F10 destroys the mission with that same id.
 */
using UnityEngine;

public class testMission : MonoBehaviour
{

    public int missionID = 10100034;

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.F9))
        {
            MissionProxy.instance.BeginLevel(missionID);
        }

        if (Input.GetKeyDown(KeyCode.F10))
        {
            SingletonMonoBehaviour<MissionCreator>.instance.DestroyMission(missionID);
        }
    }
}
