/*
 * Runs scheduled jobs forever: Scheduler starts each configured job on its own new thread and
 * sleeps the configured interval after each launch. SampleJob checks the current hour and, during
 * hour 1, calls delGuoqiVip; during hour 2, it calls Send, but only when the "email" setting is
 * "1". Exceptions inside jobs are swallowed. siteStart makes a single call on gl_users.
 */
using System;
using System.Collections;
using System.Threading;

using publicClass;


namespace Job
{
    public interface ISchedulerJob
	{
		void Execute();
	}


	public class SchedulerConfiguration
	{
		private int sleepInterval;
		public int SleepInterval{ get{ return sleepInterval;}}


		private ArrayList jobs=new ArrayList();
		public ArrayList Jobs{ get{ return jobs;}} 
 

		public SchedulerConfiguration(int newSleepInterval)
		{
			sleepInterval=newSleepInterval;
		}
	}

    public class siteStart
    {
        public static void startChuli()
        {
            try
            {
                solveNo_gl.BLL.gl_users use = new solveNo_gl.BLL.gl_users();
                use.zhucesite();
            }
            catch (Exception e)
            {

            }
        }

    }
	public class Scheduler
	{
        private  SchedulerConfiguration configuration = null;
		

		public Scheduler(SchedulerConfiguration config)
		{
			this.configuration=config;
		}

		public void Start()
		{
            // Start never returns, so it blocks whichever thread calls it.
            while (true)
			{
				foreach (ISchedulerJob job in configuration.Jobs)
				{
					ThreadStart ts=new ThreadStart(job.Execute);
					Thread thread=new Thread(ts);
					thread.Start();
					// The value is passed to Thread.Sleep, so it is in milliseconds.
					Thread.Sleep(configuration.SleepInterval);
				}  
			}  
		}
    }


    public class SampleJob : ISchedulerJob
    {

        public void Execute()
        {
            System.DateTime now = DateTime.Now;
            // Execute runs once per launch, so this can fire repeatedly within the hour: with one
            // job and 60000 ms, about 60 times.
            if (now.Hour == 1)
            {
               
                try
                {
                    clbPelvitec_rc.BLL_kz.rc_qiye rcqy = new clbPelvitec_rc.BLL_kz.rc_qiye();
                    rcqy.delGuoqiVip();
                }
                catch (Exception a)
                {
                }
               
        }
            if (now.Hour == 2)
            {
                try
                {
                    if (configCmd.getConfigString("email")=="1"){
                        clbPelvitec_rc.BLL_kz.rc_eml_job em = new clbPelvitec_rc.BLL_kz.rc_eml_job();
                        em.Send();
                        
                    }
                }
                catch (Exception a)
                {
                }
            
            
            }
        }

       
    }

}
