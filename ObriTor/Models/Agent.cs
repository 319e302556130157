/*
 * Plain agent record without change notification, filled by the agent repository and view models
 * and readable from JSON through ToAgent.
 */
using ObriTor.Models.Interfaces;

namespace ObriTor.Models
{
    public class Agent
    {
        public string Name { get; set; }
        public string Position { get; set; }
        public string Area { get; set; }
        public int YearsEmployed { get; set; }
        public int Salary { get; set; }
        public int Rating { get; set; }
    }
}
