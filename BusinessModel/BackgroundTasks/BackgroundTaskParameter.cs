/*
 * Base parameter type for background tasks; every task parameter here inherits its ClientInfo.
 */
using BusinessModel.Common;
using Entities;

namespace BusinessModel.BackgroundTasks
{
    public class BackgroundTaskParameter
    {
        public ClientInfo ClientInfo { get; set; }
    }
}
