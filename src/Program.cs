using System;
using System.ServiceProcess;
using System.Diagnostics;
using System.Threading;

class RaceHubElevater
{
    static void Main(string[] g)
    {
        Process RaceHubStart = new Process();
        RaceHubStart.StartInfo.FileName = Environment.CurrentDirectory + "\\Build\\RaceHub™.exe";
        RaceHubStart.StartInfo.UseShellExecute = true;
        RaceHubStart.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
        RaceHubStart.StartInfo.CreateNoWindow = false;

        RaceHubStart.Start();
        ServiceController RaceHubElevater = Array.Find(ServiceController.GetServices(), x => x.DisplayName == "RaceHubStartTask");
        if (RaceHubElevater == null)
        {
            Process RaceHubServiceStart = new Process();
            RaceHubServiceStart.StartInfo = new ProcessStartInfo() { FileName = Environment.CurrentDirectory + "\\RaceHubWindowsService.exe", Arguments = "-install", UseShellExecute = true };
            try
            {
                RaceHubServiceStart.Start();
                RaceHubServiceStart.WaitForExit();
            }
            catch (Exception)
            {

            }
        }
        RaceHubElevater = Array.Find(ServiceController.GetServices(), x => x.DisplayName == "RaceHubStartTask");
        if (RaceHubElevater == null)
        {
            return;
        }
        try
        {
            RaceHubElevater.Start();
        }
        catch (Exception)
        {
        }
        int waitMaximum = 10, waited = 0;
        while (RaceHubElevater.Status != ServiceControllerStatus.Running)
        {
            Thread.Sleep(1);
            waited++;
            if (waited > waitMaximum)
            {
                return;
            }
        }
        RaceHubElevater.Stop();

    }

}
