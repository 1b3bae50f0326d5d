/*
 * Indexes TaskImformation_Share entries of a protobuf TaskImformation_ShareArray by their id. Load
 * fills the dictionary and GetTaskInfoByTasktype reads it.
 */
using System;
using System.Collections.Generic;
using DataConfig;
using ProtoBuf;

namespace GameContent.Config
{
    public class TaskImformationShareConfig : BaseConfig
    {
        public Dictionary<uint, TaskImformation_Share> taskInfo = new Dictionary<uint, TaskImformation_Share>();

        /// <summary>
        /// Looks the ID up in taskInfo and returns the stored entry, or null when there is none.
        /// </summary>
        public TaskImformation_Share GetTaskInfoByTasktype(uint idtask)
        {
            TaskImformation_Share taskInfotemp = null;
            taskInfo.TryGetValue(idtask, out taskInfotemp);

            if (taskInfotemp != null)
            {
                return taskInfotemp;
            }

            return null;
        }

        public override Type type
        {
            get { return typeof(TaskImformation_ShareArray); }
        }

        public override string name
        {
            get { return "TaskImformation_Share"; }
        }

        /// <summary>
        /// Clears the dictionary, then keeps the first entry for each id. The data must be a
        /// TaskImformation_ShareArray, or the foreach throws.
        /// </summary>
        public override void Load(IExtensible data)
        {
            taskInfo.Clear();
            TaskImformation_ShareArray configArr = data as TaskImformation_ShareArray;
            foreach (TaskImformation_Share taskInfotemp in configArr.items)
            {
                if (!taskInfo.ContainsKey(taskInfotemp.id))
                {
                    taskInfo.Add(taskInfotemp.id, taskInfotemp);
                }
            }
        }
    }
}
