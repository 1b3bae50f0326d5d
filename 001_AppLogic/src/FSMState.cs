/*
 * Abstract base for MonoBehaviour states that FSMSystem drives: Init once, Enter on entry (logging
 * an error when StateId is None), Execute, then Exit.
 */
using UnityEngine;

public abstract class FSMState<T> : MonoBehaviour
{
    public bool InitState = false;
    public FSMStateId StateId;

    public abstract void Init(T unit);

    public virtual void Enter(T unit)
    {
        if (StateId == FSMStateId.None)
        {
            LogModule.Error("Error: current state does not config stateId");
        }
    }

    public abstract bool Execute(T unit);

    public abstract void Exit(T unit);
}
