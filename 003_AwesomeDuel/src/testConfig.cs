/*
 * Debug component that switches the graphics level from the inspector's context menu or when H, K
 * or L is released.
 */
using UnityEngine;
using System.Runtime.ConstrainedExecution;

public class testConfig : MonoBehaviour
{

        /// <summary>
        /// ContextMenu makes this method callable from the component's inspector menu in the
        /// editor.
        /// </summary>
        [ContextMenu("低配")]
        void Low()
        {
            GameSetting.SetGraphicsLevel((int)GameSetting.GraphicsLevel.Low, true);
        }

        [ContextMenu("中配")]
        void Middle()
        {
            GameSetting.SetGraphicsLevel((int)GameSetting.GraphicsLevel.Middle, true);
        }

        [ContextMenu("高配")]
        void High()
        {
            GameSetting.SetGraphicsLevel((int)GameSetting.GraphicsLevel.High, true);
        }

        /// <summary>
        /// Keys are checked in the order H, K, L, so if several are released in one frame, Low is
        /// applied last.
        /// </summary>
        void Update()
        {
            // 高品质
            if(Input.GetKeyUp(KeyCode.H))
            {
                High();
            }

            // 中品质
            if (Input.GetKeyUp(KeyCode.K))
            {
                Middle();
            }

            // 低品质
            if (Input.GetKeyUp(KeyCode.L))
            {
                Low();
            }
        }
}
