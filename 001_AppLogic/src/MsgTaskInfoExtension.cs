/*
 * Copies the seven task fields from tmp into the instance it is called on, overwriting that
 * instance's values.
 */
using MyGUI;
using NetMsg;
using UnityEngine;

public static class MsgTaskInfoExtension
{

    public static void Copy(this MsgTaskInfo In, MsgTaskInfo tmp)
    {
        In.idtask = tmp.idtask;
        In.tasktype = tmp.tasktype;
        In.begintime = tmp.begintime;
        In.endtime = tmp.endtime;
        In.data = tmp.data;
        In.state = tmp.state;
        In.step = tmp.step;
    }
}
