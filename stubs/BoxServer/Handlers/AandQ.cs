// Stand-in for the game's servers: quiz (A&Q) tasks (GuiAandQDlg), their questions and the answers marked.
using System.Collections.Generic;
using NetMsg;

namespace BoxServer
{
    /// <summary>
    /// Serves the quiz of an A&amp;Q task: Check turns the task's state into the replies' error
    /// code, Query (555 → 556) lists the unanswered questions by 1-based number, and Answer (557 →
    /// 558) refuses a number out of range, already answered or not an option, then records the
    /// answer and adds its points. Only after that does it advance the task by the answered count
    /// through TaskList.Step, sending 559 with all the points earned once that step leaves the task
    /// FINISHED.
    /// </summary>
    static class AandQ
    {
        /// <summary>Why the account cannot answer the quiz now (0: it can), as the quiz replies' ErrCode.</summary>
        static int Check(AccountTask t)
        {
            if (t == null || t.Info.state == MsgTaskInfo.State.NOT_START)
            {
                return (int)MsgQueryAandQSubjectS2C.ErrCode.NOT_FOUND;
            }
            if (t.Info.state == MsgTaskInfo.State.EXPIRED)
            {
                return (int)MsgQueryAandQSubjectS2C.ErrCode.EXPIRED;
            }
            if (t.Info.state != MsgTaskInfo.State.STARTED)
            {
                return (int)MsgQueryAandQSubjectS2C.ErrCode.FINISHED;
            }
            return 0;
        }

        /// <summary>
        /// MsgQueryAandQSubjectC2S → 556, the questions not answered yet; nAllCount counts them all, so the app
        /// stands the answered ones in before them.
        /// </summary>
        [Net(555)]
        static void Query(AppSession s, MsgQueryAandQSubjectC2S msg)
        {
            AccountTask t = TaskList.Find(s, msg.unTaskId, TaskType.AandQ);
            MsgQueryAandQSubjectS2C reply = new MsgQueryAandQSubjectS2C { unTaskId = msg.unTaskId, err = TaskList.Err(Check(t)) };
            if (reply.err.errcode == 0)
            {
                List<SeedSubject> subjects = t.Seed.Subjects;
                for (int i = 0; i < subjects.Count; i++)
                {
                    if (t.Answers.ContainsKey(i + 1))
                    {
                        continue;
                    }
                    SeedSubject q = subjects[i];
                    reply.aandQSubjectInfo.Add(new AandQSubjectInfo
                    {
                        unSubjectId = i + 1,
                        unRepositoryId = t.Info.idtask,
                        unType = AandQSubjectInfo.SubType.SubType_Single,
                        strDesc = q.Desc,
                        strPicPath = q.Pic,
                        strOptADesc = Survey.Option(q, 0),
                        strOptBDesc = Survey.Option(q, 1),
                        strOptCDesc = Survey.Option(q, 2),
                        strOptDDesc = Survey.Option(q, 3),
                    });
                }
                reply.nAllCount = subjects.Count;
                reply.nCurSubjectCount = reply.aandQSubjectInfo.Count;
                reply.nCurPagIndex = 0;
            }
            s.Net(556, reply);
        }

        /// <summary>
        /// MsgAnswerAandQSubjectC2S → 558, marked, with the points of a right answer; the last answer finishes the
        /// quiz (502) and submits it (559) with all the points it earned, which the award (504) then gives.
        /// </summary>
        [Net(557)]
        static void Answer(AppSession s, MsgAnswerAandQSubjectC2S msg)
        {
            AccountTask t = TaskList.Find(s, msg.unTaskId, TaskType.AandQ);
            MsgAnswerAandQSubjectS2C reply = new MsgAnswerAandQSubjectS2C { err = TaskList.Err(Check(t)), strCurrectAnswer = "" };
            SeedSubject q = null;
            if (reply.err.errcode == 0)
            {
                if (msg.unSubjectId < 1 || msg.unSubjectId > t.Seed.Subjects.Count)
                {
                    reply.err = TaskList.Err((int)MsgAnswerAandQSubjectS2C.ErrCode.NOT_FOUND);
                }
                else if (t.Answers.ContainsKey(msg.unSubjectId))
                {
                    reply.err = TaskList.Err((int)MsgAnswerAandQSubjectS2C.ErrCode.FINISHED);
                }
                else if (!Survey.IsOption(q = t.Seed.Subjects[(int)msg.unSubjectId - 1], msg.strUserAnswer))
                {
                    reply.err = TaskList.Err((int)MsgAnswerAandQSubjectS2C.ErrCode.NOT_MATCH);
                }
            }
            if (reply.err.errcode != 0)
            {
                s.Net(558, reply);
                return;
            }
            t.Answers[msg.unSubjectId] = msg.strUserAnswer;
            reply.bCorrect = msg.strUserAnswer == q.Answer;
            reply.nIntegral = reply.bCorrect ? q.Integral : 0;
            reply.strCurrectAnswer = q.Answer;
            t.Earned += reply.nIntegral;
            s.Net(558, reply);
            TaskList.Step(s, t, t.Answers.Count, t.Seed.Subjects.Count);
            if (t.Info.state == MsgTaskInfo.State.FINISHED)
            {
                s.Net(559, new MsgAandQTaskSubmitS2C { unTaskId = msg.unTaskId, nIntegral = t.Earned });
            }
        }
    }
}
