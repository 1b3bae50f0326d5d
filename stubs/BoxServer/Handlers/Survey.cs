// Stand-in for the game's servers: survey tasks (GuiSurveyDlg), their questions, progress and answers.
using System.Collections.Generic;
using System.Linq;
using NetMsg;

namespace BoxServer
{
    static class Survey
    {
        // Error codes as the app's MsgError reads them.
        const int NotOpen = 11;
        const int NotAccept = 12;
        const int TimeOut = 13;
        const int NotTarget = 14;
        const int PageSize = 10;

        /// <summary>Why the account cannot answer the survey now (0: it can).</summary>
        static int Check(AccountTask t)
        {
            if (t == null)
            {
                return NotTarget;
            }
            switch (t.Info.state)
            {
                case MsgTaskInfo.State.NOT_START: return NotOpen;
                case MsgTaskInfo.State.EXPIRED: return TimeOut;
                case MsgTaskInfo.State.STARTED: return 0;
                default: return NotAccept;
            }
        }

        /// <summary>MsgQuerySurveySubjectC2S → 551, the questions in pages of ten.</summary>
        [Net(550)]
        static void Query(AppSession s, MsgQuerySurveySubjectC2S msg)
        {
            AccountTask t = TaskList.Find(s, msg.unTaskId, TaskType.Survey);
            int err = Check(t);
            if (err != 0)
            {
                s.Net(551, new MsgQuerySurveySubjectS2C { unTaskId = msg.unTaskId, err = TaskList.Err(err) });
                return;
            }
            List<SeedSubject> subjects = t.Seed.Subjects;
            for (int page = 0; page * PageSize < subjects.Count; page++)
            {
                MsgQuerySurveySubjectS2C reply = new MsgQuerySurveySubjectS2C
                {
                    unTaskId = msg.unTaskId,
                    err = TaskList.Err(0),
                    nAllSubjectCount = subjects.Count,
                    nCurPagIndex = page,
                };
                for (int i = page * PageSize; i < subjects.Count && i < (page + 1) * PageSize; i++)
                {
                    SeedSubject q = subjects[i];
                    reply.surveySubjectInfo.Add(new SurveySubjectInfo
                    {
                        unSubjectId = i + 1,
                        unRepositoryId = t.Info.idtask,
                        unType = SurveySubjectInfo.SubType.SubType_Single,
                        strDesc = q.Desc,
                        strPicPath = q.Pic,
                        strOptADesc = Option(q, 0),
                        strOptBDesc = Option(q, 1),
                        strOptCDesc = Option(q, 2),
                        strOptDDesc = Option(q, 3),
                    });
                }
                s.Net(551, reply);
            }
        }

        public static string Option(SeedSubject q, int i)
        {
            return i < q.Options.Count ? q.Options[i] : "";
        }

        /// <summary>Whether letter (A-D) names one of the question's options.</summary>
        public static bool IsOption(SeedSubject q, string letter)
        {
            return letter != null && letter.Length == 1 && letter[0] >= 'A' && letter[0] - 'A' < q.Options.Count
                && q.Options[letter[0] - 'A'] != "";
        }

        /// <summary>MsgSurveyStepC2S: how many questions the user has answered so far; the task finishes with the submit.</summary>
        [Net(554)]
        static void Step(AppSession s, MsgSurveyStepC2S msg)
        {
            AccountTask t = TaskList.Find(s, msg.unTaskId, TaskType.Survey);
            if (Check(t) != 0)
            {
                return;
            }
            int steps = t.Seed.Subjects.Count;
            t.Info.step = (uint)System.Math.Max(0, System.Math.Min(msg.uStep, steps));
            Program.Log("task", "{0} survey {1}: {2}/{3} answered", s.Account.Name, msg.unTaskId, msg.uStep, steps);
        }

        /// <summary>MsgAnswerSurveySubjectC2S → 553: every question answered finishes the survey, for its award.</summary>
        [Net(552)]
        static void Answer(AppSession s, MsgAnswerSurveySubjectC2S msg)
        {
            AccountTask t = TaskList.Find(s, msg.unTaskId, TaskType.Survey);
            int err = Check(t);
            if (err == 0)
            {
                List<SeedSubject> subjects = t.Seed.Subjects;
                Dictionary<long, string> answers = msg.surveySubjectAnswerInfo.GroupBy(a => a.unSubjectId)
                    .ToDictionary(g => g.Key, g => g.First().strAnswer);
                for (int i = 0; i < subjects.Count && err == 0; i++)
                {
                    string a;
                    if (!answers.TryGetValue(i + 1, out a) || !IsOption(subjects[i], a))
                    {
                        Program.Log("task", "survey {0}: question {1} not answered ({2})", msg.unTaskId, i + 1, a);
                        err = NotTarget;
                    }
                }
                if (err == 0)
                {
                    t.Answers = answers;
                    t.Earned = t.Seed.Award;
                }
            }
            s.Net(553, new MsgAnswerSurveySubjectS2C { err = TaskList.Err(err), nIntegral = err == 0 ? t.Earned : 0 });
            if (err == 0)
            {
                TaskList.Step(s, t, t.Seed.Subjects.Count, t.Seed.Subjects.Count);
            }
        }
    }
}
