/*
 * Cycles a UISprite on the same object through a list of sprite names, advancing once per interval
 * seconds while playing is true. Names are added with addElement, and the sprite is fetched once
 * in Start.
 */
using System;
using UnityEngine;
using System.Collections;

public class EasyNGUITextureAnim : MonoBehaviour
{
    public bool playing = false;
    public float interval = 1;

    private ArrayList _element = new ArrayList();
    private int _index = 0;
    private float _lastTime;
    private UISprite _sprite;

    public int elementCount
    {
        get
        {
            return _element.Count;
        }
    }

    /// <summary>
    /// Duplicate names are ignored, so each name is shown once per cycle, in the order it was
    /// added.
    /// </summary>
    public void addElement(string value)
    {
        if (_element.IndexOf(value) == -1)
        {
            _element.Add(value);
        }
    }

    public void play()
    {
        playing = true;
    }

    public void stop()
    {
        playing = false;
    }


    // Use this for initialization
    void Start()
    {
        _sprite = this.gameObject.GetComponent<UISprite>();
    }

    // Update is called once per frame
    void Update()
    {
        if (playing && Time.time - _lastTime > interval)
        {
            _sprite.spriteName = (string)_element[_index];
            _index++;
            // Wraps back to the first name after the last one. With 3 names the index runs 0, 1,
            // 2, 0.
            if (_index > elementCount - 1)
            {
                _index = 0;
            }
            _lastTime = Time.time;
        }
    }
}
