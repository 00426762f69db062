/*
 * Lazily creates one shared T through the nested class's static constructor on first access, and
 * logs a warning whenever that instance reads as null.
 */
using UnityEngine;

public class Singleton<T>
    where T : new() {
    protected Singleton() {
    }

    public static T instance {
        get {
            if (Nested.instance == null) { 
                Debug.LogWarning("Singleton is null");
            }
            return Nested.instance; 
        }
    }
   
    class Nested {
        static Nested() {
           instance =  (default(T) == null ? new T() : default(T));
        }
        
        public static T instance; 
    }
}
