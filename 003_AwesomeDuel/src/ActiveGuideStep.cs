/*
 * Guide steps active through end, numbered 0 to 5 in order.
 */
using UnityEngine;

public enum ActiveGuideStep
{
    active,
    tabel,
    receive,
    back,
    task,
    end
}
