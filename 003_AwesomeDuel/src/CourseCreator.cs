using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Creates the teaching course of a play mode: an object with a Course and its Lua script
/// (game/course/ plus the mode's name). Lua owns the object and ends it with DestroyCourse.
/// </summary>
public class CourseCreator : SingletonMonoBehaviour<CourseCreator>
{
    private Dictionary<PlayType, Course> mCourses = new Dictionary<PlayType, Course>();

    public GameObject CreateCourse(PlayType type, bool autoPlay = false)
    {
        DestroyCourse(type);

        GameObject go = new GameObject("Course" + type);
        go.transform.parent = transform;
        LuaComponet lua = go.AddComponent<LuaComponet>();
        lua.SetLuaPath("game/course/" + type);
        Course course = go.AddComponent<Course>();
        mCourses.Add(type, course);
        course.Init();
        if (autoPlay)
        {
            course.Play();
        }
        return go;
    }

    public void DestroyCourse(PlayType type)
    {
        Course course;
        if (mCourses.TryGetValue(type, out course))
        {
            mCourses.Remove(type);
            if (course != null)
            {
                course.Stop();
                Destroy(course.gameObject);
            }
        }
    }
}
