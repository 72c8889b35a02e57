// Stand-in for LotusAPI's Doosan client and its controller (device): soft stop and
// hand-guiding on top of the simulated controller.
using System;
using Newtonsoft.Json;

namespace LotusAPI.Robotics.Doosan
{
    public class DoosanRobotClient : SimulatedRobotClient
    {
        public DoosanRobotClient() : base("Doosan") { }

        [JsonIgnore] public bool HandGuiding { get; private set; }

        public void SoftStop() => StopMove();

        /// <summary>"wait_manual_guide()" enters hand-guiding and "" leaves it.</summary>
        public void SendCmd(string cmd)
        {
            if (cmd == "wait_manual_guide()") HandGuiding = true;
            else if (cmd == "") HandGuiding = false;
            else throw new NotSupportedException("Unknown command: " + cmd);
        }
    }
}
