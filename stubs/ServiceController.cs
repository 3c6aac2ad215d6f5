// Stand-in for the Windows service manager: services/ holds a file per service, named after its display name, a line per status.
using System.IO;
using System.Linq;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus { Stopped = 1, Running = 4 }

    public class ServiceController
    {
        public string DisplayName { get; private set; }

        public ServiceControllerStatus Status
        {
            get { return (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), File.ReadLines("services/" + DisplayName).Last()); }
        }

        public static ServiceController[] GetServices()
        {
            return Directory.CreateDirectory("services").GetFiles().Select(f => new ServiceController { DisplayName = f.Name }).ToArray();
        }

        public void Start()
        {
            File.AppendAllText("services/" + DisplayName, "Running\n");
        }

        public void Stop()
        {
            File.AppendAllText("services/" + DisplayName, "Stopped\n");
        }
    }
}
