/*
 * Describes a seat with indexed places, where each Location gives the transform a seated actor is
 * placed at. IsValidIndex accepts indices from 0 up to Capacity minus one, and Capacity is 0 when
 * Locations is unset.
 */
using UnityEngine;

public class SeatData : MonoBehaviour
{
    [System.Serializable]
    public class Location
    {
        public Transform Dummy;
        public Transform Path;
    }

    public Location[] Locations;

    [Range(1, 100)]
    public int nID = 1;
    public int animID = 70;
    public int bgAnimID = 71;
    public int uAnimID01 = 72;
    public int uAnimID02 = 73;

    public static readonly int Invalid_ID = -1;

    public int Capacity
    {
        get
        {
            if (Locations == null)
            {
                return 0;
            }

            return Locations.Length;
        }
    }

    public bool IsValidIndex(int index)
    {
        if (index < 0 || index >= Capacity)
        {
            return false;
        }

        return true;
    }
}
