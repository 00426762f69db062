/*
 * Maps each event type to an ArrayList of delegates in a Hashtable. Adding a listener creates the
 * type's list on first use and ignores a delegate already present. dispatch calls the type's
 * listeners in the order they were registered.
 */
using System;
using System.Collections;

namespace WeldeNix {
    public class EventDispatcher:IEventDispatcher {
        public System.Collections.Hashtable typeTable;

        public EventDispatcher() {
            typeTable = new Hashtable();

        }

        public void removeAllEvents() {
            typeTable.Clear();
            typeTable = new Hashtable();
        }

        public void dispatch( EditorEvent data ) {
            // Types with no listeners are skipped. The count is read once before the loop, so
            // listeners added during a dispatch are not called in that pass.
            ArrayList list = typeTable[ data.type ] as ArrayList;
            if ( list != null ) {
                int len = list.Count;
                int i = 0;
                for ( i = 0; i < len; i++ ) {
                    ProcessDelegate func = list[ i ] as ProcessDelegate;
                    // 调用监听函数
                    func( data );
                }
            }
        }

        /// <summary>
        /// 添加MediatorEvent为type的事件。
        /// </summary>
        /// <param name="type"></param>
        /// <param name="call"></param>
        public void addEventListener( EditorEventType type, ProcessDelegate call ) {
            // 检查该类型事件是否存在
            ArrayList list = typeTable[ type ] as ArrayList;
            if ( list == null ) {
                list = new ArrayList();
                typeTable[ type ] = list;
            }

            // Contains uses delegate equality, so the same method on the same target is registered
            // only once per type.
            if ( !list.Contains( call ) ) {
                list.Add( call );
            }
        }

        /// <summary>
        /// 解除MediatorEvent为type事件的注册。
        /// </summary>
        /// <param name="type"></param>
        /// <param name="call"></param>
        public void removeEventListener( EditorEventType type, ProcessDelegate call ) {
            // 检查该类型事件是否存在
            ArrayList list = typeTable[ type ] as ArrayList;
            if ( list != null ) {
                list.Remove( call );
            }
        }

    }
}
