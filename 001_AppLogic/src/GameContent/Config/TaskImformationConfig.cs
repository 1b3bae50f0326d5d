/*
 * Keeps task information records keyed by their id, filled from a protobuf array, and returns one
 * record for a given key. Load empties the table and keeps the first record when ids repeat.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using DataConfig;

namespace GameContent.Config
{
    public class TaskImformationConfig : BaseConfig
    {
        public Dictionary<uint,DataConfig.TaskImformation> taskInfo = new Dictionary<uint, TaskImformation>();

        public override Type type
        {
            get { return typeof(DataConfig.TaskImformationArray);}
        }

        public override string name
        {
            get { return "TaskImformation"; }
        }

        public override void Load(IExtensible data)
        {
            // Clearing first means a reload replaces the old records rather than merging with
            // them.
            taskInfo.Clear();

            DataConfig.TaskImformationArray cdata = data as DataConfig.TaskImformationArray;
            foreach (DataConfig.TaskImformation item in cdata.items)
            {
                if (!taskInfo.ContainsKey(item.id))
                {
                    taskInfo.Add(item.id, item);
                }
            }
        }

        /// <summary>
        /// The argument is matched against each record's id field, and an unknown key returns null.
        /// </summary>
        public DataConfig.TaskImformation GetTaskInfoByTasktype(uint tasktype)
        {
            DataConfig.TaskImformation info;
            taskInfo.TryGetValue(tasktype, out info);
            if (info != null)
            {
                return info;
            }
            return null;
        }
    }

}
