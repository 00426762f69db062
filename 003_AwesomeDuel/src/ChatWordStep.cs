/*
 * Four steps, from StepNull at 0 through SpeakBtn at 3.
 */
using UnityEngine;

public enum ChatWordStep
{
    StepNull,
    ChatBtn,
    ChatBtnWaiting,
    SpeakBtn
}
