/*
 * Debug component: F9 creates story storyID and hands it to LuaOutputInterface.PlayStory, and F10
 * destroys the story.
 */
using UnityEngine;

public class testStory : MonoBehaviour
{

    public int storyID = 1;

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.F9))
        {
            LuaOutputInterface.PlayStory(SingletonMonoBehaviour<StoryManager>.instance.CreateStory(storyID));
        }

        if (Input.GetKeyDown(KeyCode.F10))
        {
            SingletonMonoBehaviour<StoryManager>.instance.DestroyStory();
        }
    }
}
