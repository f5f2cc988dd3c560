/*
 * Starts background work when the web application starts: it builds a scheduler configuration
 * holding one SampleJob, runs the scheduler's Start on a new thread, and runs siteStart.startChuli
 * on a second thread. An exception thrown during this setup is caught and discarded, so startup
 * continues. The remaining event handlers do nothing beyond reading the session ID, and Profile
 * exposes the current context's profile.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Security.Cryptography;
using System.Threading;
using Job;

namespace ASP
{
	[System.Runtime.CompilerServices.CompilerGlobalScope]
	public class global_asax : System.Web.HttpApplication
	{

		private static bool __initialized;

		public Thread schedulerThread;
		
		#region methods

		private void Application_Start(object sender, System.EventArgs e)
        {
            try
            {
                // 1000 * 60 * 60 gives 3,600,000, the number of milliseconds in one hour, which
                // becomes the configuration's interval.
                int interval = 1000 * 60 * 60;
                SchedulerConfiguration configuration = new SchedulerConfiguration(interval);
                configuration.Jobs.Add(new SampleJob());
                Scheduler newAppSchedule = new Scheduler(configuration);
                // Scheduler.Start runs on its own thread, so Application_Start returns without
                // waiting for it.
                ThreadStart threadDelegate = new ThreadStart(newAppSchedule.Start);
                Thread schedulerThread = new Thread(threadDelegate);
                schedulerThread.Start();
                new Thread(new ThreadStart(siteStart.startChuli)).Start();
            }
            catch (Exception ex)
            {
            }
        }
		
		private void Application_BeginRequest(object sender, System.EventArgs e)
		{
			
		}

		
		private void Application_End(object sender, System.EventArgs e)
		{

		}
		
		private void Application_Error(object sender, System.EventArgs e)
		{

		}

        private void Session_Start(object sender, System.EventArgs e)
        { 
        	HttpSessionState ss = Session; string strSessionId = ss.SessionID;
        
        }

		private void Session_End(object sender, System.EventArgs e)
		{

		}
		#endregion


		public global_asax()
		{
			// Because __initialized is static, the first instance sets it, and every later
			// instance finds it already true.
			if ((__initialized == false)) {
				__initialized = true;
				}

        }

		protected System.Web.Profile.DefaultProfile Profile
		{
			get
			{
				// The cast throws if Context.Profile is not a DefaultProfile.
				return (System.Web.Profile.DefaultProfile)Context.Profile;
			}
		}
	}
}
