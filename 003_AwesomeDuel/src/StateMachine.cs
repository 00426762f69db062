/*
 * Runs a simple state machine. Assigning state calls the old state's onLeave, remembers the old
 * state, resets the timer and calls the new onEnter. UpdateState adds elapsed time and passes each
 * delta to onUpdate.
 */
using System;

public class State
{
	public Action onEnter;
	public Action onLeave;
	public Action<float> onUpdate;
}
public class StateMachine
{
	private State _state;
	private State _oldState;
	public State state {
		get{
			return _state;
		}
		set{
			if(_state!=null&&_state.onLeave!=null)
			{
				_state.onLeave();
			}
			_oldState = _state;
			_stateTime = 0;
			_state = value;
			if(_state!=null&&_state.onEnter!=null)
			{
				_state.onEnter();
			}
		}
	}
    /// <summary>
    /// Re-entering through the setter also records the current state as old, so two Back calls
    /// return to where it started.
    /// </summary>
    public void Back()
    {
        if(_oldState!=null)
        {
            state = _oldState;
        }
    }
	private float _stateTime = 0;
	public float stateTime{
		get{
			return _stateTime;
		}
	}
	public void UpdateState(float deltaTime)
	{
		_stateTime += deltaTime;
		if(_state!=null&&_state.onUpdate!=null)
		{
			_state.onUpdate(deltaTime);
		}
	}
}
