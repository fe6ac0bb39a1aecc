using System.Collections.Generic;
using proto;

namespace pdata
{
    /// <summary>
    /// Client copy of proto.Task, filled by GameDataManager.ConvertServerToClient through its public fields.
    /// </summary>
    public class Task
    {
        public int Pre;
        public int Repeat;
        public TaskType Type;
        public List<SkillLevel> Reward = new List<SkillLevel>();
    }
}
