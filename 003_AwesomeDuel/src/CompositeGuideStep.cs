/*
 * Ten guide steps, from StepNull at 0 through Finished at 9.
 */
using UnityEngine;

public enum CompositeGuideStep
{
    StepNull,
    PreCheck,
    DialogBegin,
    Menu,
    Bag,
    Clip,
    Composite1,
    Composite2,
    DialogEnd,
    Finished
}
