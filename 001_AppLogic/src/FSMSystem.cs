/*
 * Moves one owner between FSMState components and tracks the current, previous and default states.
 * Configure must run first to set the owner and default state. Update then falls back to the
 * default when nothing is current and calls Execute. ChangeState exits the old state, runs Init
 * once per state instance, and then calls Enter.
 */
using UnityEngine;

//对状态的改变进行封装
public class FSMSystem<T>
{
    //这个系统的Fsm属于谁
    private T m_Owner;  
    //当前的状态
    private FSMState<T> m_CurrentState;
    //之前的状态
    private FSMState<T> m_PreviousState;
    //默认的状态
    private FSMState<T> m_DefaultState;

    //切换到一个新的状态
    public void ChangeState(FSMState<T> NewState, bool noEnterProcess = false)
    {
        //记录之前的状态
        m_PreviousState = m_CurrentState;
        // The old state is stored before Exit so RevertToPreviousState can return to it, which
        // means reverting twice swaps between the same two states.
        if (m_CurrentState != null)
            m_CurrentState.Exit(m_Owner);

        m_CurrentState = NewState;
        // InitState is kept on the state component itself, so a state shared by several systems is
        // initialised only once in total.
        if (m_CurrentState != null && !m_CurrentState.InitState)
        {
            m_CurrentState.InitState = true;
            m_CurrentState.Init(m_Owner);
        }
        // With noEnterProcess the state becomes current without Enter, but Execute still runs on
        // the next Update.
        if (m_CurrentState != null && !noEnterProcess)
            m_CurrentState.Enter(m_Owner);
    }

    //配置
    public void Configure(T owner, FSMState<T> InitialState)
    {
        m_Owner = owner;
        m_DefaultState = InitialState;
    }

    //获取当前状态
    public FSMState<T> GetCurrentState()
    {
        return m_CurrentState;
    }

    public FSMState<T> GetPreviousState()
    {
        return m_PreviousState;
    }

    //获取当前状态的Id
    public FSMStateId GetCurrentStateId()
    {
        if (m_CurrentState != null)
            return m_CurrentState.StateId;
        return FSMStateId.None;
    }

    //回退状态
    public void RevertToPreviousState()
    {
        if (m_PreviousState != null)
            ChangeState(m_PreviousState);
    }

    public void Update()
    {
        if (null == m_CurrentState && m_DefaultState != null)
        {
            m_CurrentState = m_DefaultState;
            if (m_CurrentState != null && !m_CurrentState.InitState)
            {
                m_CurrentState.InitState = true;
                m_CurrentState.Init(m_Owner);
            }
            // Unlike ChangeState, this fallback path records no previous state and calls no Exit.
            m_CurrentState.Enter(m_Owner);
        }
        if (m_CurrentState != null)
            m_CurrentState.Execute(m_Owner);


    }
}
