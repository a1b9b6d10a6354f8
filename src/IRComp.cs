using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;

namespace SECMGUI
{
	/// OOA/OOD描述：
	/// 
	/// 本类是实现IR补偿的主体类
	/// 
	/// 参考IRIcon的实现（采用3.2方法）。
	/// 
	/// 相关方法：
	/// public void ir_run()：调用该方法，完成IR补偿.检测IR以及调整补偿（对正文中3.1方法的实现）。
	/// 
	/// public void send_for_ir(float sensitivity)：将少量mcs数据 & sensitivity发出（正文中采用的策略：逐步增大sensitivity的策略来决定仪器的输出电流是否会超过给定的sensitivity的正负5%，如果不超过即令该值为正确的sensitivity，100%使用该sensitivity，否则20%使用该sensitivity。具体详见lookup_sensitivity方法)
	/// public float lookup_sensitivity()：查找合适的sensitivity，依据是
	/// 正负5%的范围，依据来自Neware Report第150页。确定sensitivity后缩小x值的范围。
	/// 在这个函数里，send_para的sensitivity生效。
	/// 这个方法具体详见Report以及软件设计文档的3.2方法。
	/// 
	/// public int send_para(float sensitivity)和public void send_start()、public List<double> read_for_ir()：
	/// send_para、send_start、read_for_ir是按顺序执行的，且之间时间间隔小于1秒，发送一块mcs数据。
	/// 用电流（单电极）减去给的x进行数据生成。
	/// send_start这块不需要返回值，因为send_n_decision如果在合适的长度没有能向下面传递，就可以判断是不合适的长度，因为这是一个根绝试验得出的数值。
	/// 
	/// public double ir3(double irr)：设置好sensitivity后，根据R的值来确定每次给多少x，进行调整IR补偿,返回x
	/// 
	/// 20131031:新增，double sentoR(double sensitivity)方法为从IR3方法中提取出来，防止IR3过于繁琐以降软件复杂度。
	class IRComp
	{
		//forms
		// ~ir form.
			private System.Windows.Forms.Timer ir_timer;
			private IRTestForm irform;
			private Thread reading;
			/// <summary>
			/// StopEvent signals success and OutTimeEvent signals a connection failure. Both are
			/// set by the worker thread and polled by the UI timer, so UI controls are only touched
			/// on the UI thread.
			/// </summary>
			AutoResetEvent StopEvent = new AutoResetEvent(false);
			AutoResetEvent OutTimeEvent = new AutoResetEvent(false);
			private IRData irdata;
			private float persent_back;
			private float irpara;
            private double irr;
            private double ir_rc;
			
		//constructor function.
			public IRComp(IRData aIrdata, IRTestForm aIrform)
			{
				irdata = aIrdata;
				irform = aIrform;
				ConfigData.ic.OpenFile();
			}
			/// <summary>
			/// Starts the UI polling timer, then the worker thread that does the whole measurement
			/// without blocking the form.
			/// </summary>
			public void ir_run()
			{
			//control.@install the timer.
				ir_timer=new System.Windows.Forms.Timer();
				this.ir_timer.Tick += new System.EventHandler(TimerProcess);
				this.ir_timer.Interval = 100;
				this.ir_timer.Stop();
				this.ir_timer.Start();
				// Clear any signal left over from an earlier run; otherwise the timer would report
				// it straight away.
				StopEvent.Reset();
				OutTimeEvent.Reset();
				// senList must be filled before the worker starts, because lookup_sensitivity
				// indexes it at once.
				init_sensitivity_list();
				reading = new Thread(new ThreadStart(ReadingProc));
				reading.Start();
			}
			//this is the main thread of running of IR.tghis is the main function for the class.
			//may be some clashes in this part.
			private void ReadingProc()
			{
				// The sensitivity comes back as an index into senList, or -1 when even index 1 is
				// overloaded.
				float sen=this.lookup_sensitivity();
				// 0 means a send or read failed, which OutTimeEvent has already reported; so does an
				// empty trace, since read_for_ir reports one.
				if(sen==0)	return;
				GlobalParameter.Sensitivity = sen;
				if(!send_for_ir(sen))	return;
				List<double> cur = read_for_ir();
				if(cur.Count==0)	return;
				// Indexes 1 to 6 use IR1 and 7 and above use IR2. SentoN splits at the same 6.5
				// boundary.
				if(sen < 6.5)
				{
					IR1 temp = new IR1(cur);
					temp.calculate(irdata.getAmplitude(),ref irr,ref ir_rc);
				}
				else
				{
					IR2 temp = new IR2(cur);
					temp.calculate(irdata.getAmplitude(),ref irr,ref ir_rc);					
				}
                irpara = (float)ir3(irr);
				// ir3 returns -1 only when a send_ir3 read or a trace read fails; -2 and other
				// non-zero status codes fall through and are stored.
				if(irpara == -1)
				{
					MessageBox.Show("连接错误");
					OutTimeEvent.Set();
					return;
				}
				
				irdata.setIrr((float)irr);
				irdata.setPersent_back(persent_back);
				irdata.setIrPara(irpara);
				irdata.setRc((float)ir_rc);
				StopEvent.Set();
			}
			//begin to send some mcs-like data to check the sensitivity should be.
			public bool send_for_ir(float sensitivity)
			{
				// 0 means the instrument accepted the parameters, -1 means the read failed, and
				// any other value is a status code that ends the run. Both failures are reported
				// through OutTimeEvent, and false is returned.
				int x=send_para(sensitivity);
				if(x==-1)
				{
					OutTimeEvent.Set();
					return false;
				}
				else if(x!=0)
				{	OutTimeEvent.Set();
					return false;
				}
				send_start();
				return true;
			}
			//send the parameters to server and client,as the sencond "except send para and start"
			
			public int send_para(float sensitivity)
			{
				//all the parameters are irrelevant and
				//dummy&digotal potential are set to 0.
				List<Single> para=new List<Single>();
				// The leading 8000 and 19 head the parameter block. The order of the entries is
				// the layout the instrument reads, so no entry may be moved or dropped.
				para.Add(8000.0f);
				para.Add(19.0f);
				para.Add(GlobalParameter.UseDummyResistor);//IR Compensation;
				para.Add(0.0f);//post filter not used.
				para.Add(0.0f);//control amp filter not used
				para.Add(0.0f);//dummy initial potential not used
				para.Add(0.0f);//dummy final potential not used
				para.Add(0.0f);//dumym potential not used
				para.Add(0.0f);//two steps lane not used.
				para.Add(0.0f);//two steps boal not used
				para.Add(0.0f);//two steps poten not used
				para.Add(0.0f);//WE2poten;
				para.Add(3.0f);//hardware open;
				para.Add(0.0f);//dac initial potential: dont' use.
				para.Add(irdata.getPotential());//digotal potential = Irpara;
				para.Add(irdata.getAmplitude());//digotal amplitude = irr.
				para.Add(0.01f);//step time;
				para.Add(1.0f);//WE2_ZERO;
				para.Add(sensitivity);//sensitivity;
				ConfigData.ic.WriteFile(para);
				
				//receive some string and show them.
				byte[] byte_info=new byte[512];
				// A non-zero result from ReadFile is treated as a communication failure.
				int x=ConfigData.ic.ReadFile(ref byte_info);
				if(x!=0)
				{
					return -1;
				}
				// The reply's status is the float at byte offset 8, truncated to an int.
				int test=(int)BitConverter.ToSingle(byte_info,8);
				return test;
			}
			public void send_start()
			{
				List<Single> para=new List<Single>();
				// A single 7000 entry is the start command that makes the instrument run the
				// parameters already sent.
				para.Add(7000.0f);
				ConfigData.ic.WriteFile(para);
			}
			public List<double> read_for_ir()
			{
				int x=0;
				byte[] byte_info=new byte[512];
				List<double> byte_out = new List<double> ();
				while(true)
				{
					x=ConfigData.ic.ReadFileSync(ref byte_info);		
					if(x!=0)
					{
						OutTimeEvent.Set();
						return byte_out;
					}
					// The float at offset 4 holds the float count of this packet, three per
					// record. A count of 0 marks the end of the data.
					float who_speaks=BitConverter.ToSingle(byte_info,4);
					//since we need to wan't the outer data.
					if(who_speaks==0.0f)	break;
					// Records are 12 bytes from offset 8, and the current value is the second
					// float of each one. For example, a count of 6 reads offsets 12 and 24.
					for(int i=8;i<(int)who_speaks*4+4;i+=12)
					{
						float temp=BitConverter.ToSingle(byte_info,i+4);
						byte_out.Add(temp);
					}
				}
				// A trace with no samples is a failure too.
				if(byte_out.Count==0)	OutTimeEvent.Set();
				return byte_out;
			}	
			//the sensitivity is choosed based on 正负5%.look up 正负5%
			public float lookup_sensitivity()
			{
				// The peak-to-peak swing must be over 8% of the range to count as a usable signal.
				float test_fact=0.08f;
				int i=2;
				// A failed send or read, or a trace with no samples, gives 0.
				if(!send_for_ir(1.0f))	return 0;
				List<double> cur=read_for_ir();
				if(cur.Count==0)	return 0;
				bool con1=condition1_for_choosing_sensitivity(cur,1);
				bool con2=condition2_for_choosing_sensitivity(cur,1,test_fact);	
				// If the widest range, index 1, already overloads, no sensitivity can work.
				if(!con1)
				{
					return -1.0f;
				}
				if(con2)
				{
					return 1.0f;
				}
				// Narrows the range step by step. The first overload means the previous index was
				// the last good one; the first usable swing is taken directly. If neither happens,
				// the loop leaves i at 14.
				for(i=2;i<14;i++)
				{
					if(!send_for_ir(i))	return 0;
					cur=read_for_ir();
					if(cur.Count==0)	return 0;
					//condition1 failed, the value of last i is what we
					//want.
					con1=condition1_for_choosing_sensitivity(cur,i);
					con2=condition2_for_choosing_sensitivity(cur,i,test_fact);					
					if(!con1){	return i-1;}
					
					//condition2 success, i is the value we
					//wanted;
					if(con2 ){	return i;	}
				}
				return i;	
			}
			//the senliST IS IN MCS FILE, BUT IT is quite sample to compute here.
			//we use this fact to make it smaller in case of memory consumption.
			private bool condition1_for_choosing_sensitivity(List<double> current,int i)
			{
                // Not overloaded: every sample lies within ±95% of the range. For index 2 (0.01)
                // the limits are ±0.0095.
                return current.Max() < senList[i]*0.95f && current.Min() > senList[i]*(-0.95f);
			}
			private bool condition2_for_choosing_sensitivity(List<double> current,int i,float fact)
			{
                // Example: at index 2 the swing must exceed 0.01 × 0.08 = 0.0008.
                return current.Max() - current.Min() > senList[i]*fact;
			}		
			/// <summary>
			/// Index 0 is never set or used; sensitivities count from 1.
			/// </summary>
			double[] senList=new double[14];
			private void init_sensitivity_list()
			{
				senList[1]=0.1;
				senList[2]=0.01;
				senList[3]=0.001;
				senList[4]=0.0001;
				senList[5]=0.00001;
				senList[6]=0.000001;
				senList[7]=0.0000001;
				senList[8]=0.00000001;
				senList[9]=0.000000001;
				senList[10]=0.0000000001;
				senList[11]=0.00000000001;
				senList[12]=0.000000000001;
				senList[13]=0.0000000000001;				
			}
			private void TimerProcess(Object myObject,EventArgs myEventArgs)
			{
				// WaitOne clears the auto-reset event, so each result is handled once. The 10 ms
				// wait keeps the Tick handler short.
				if(StopEvent.WaitOne(10,true))
				{
					irform.setBtn(true);
					irform.set_para(irdata);
					this.ir_timer.Stop();
				}
				if(OutTimeEvent.WaitOne(0,true))
				{
					this.ir_timer.Stop();
					MessageBox.Show("连接错误");
				}
			}
			
			private int send_ir3(float x)
			{
				//prejudge whether it could work.
				if(GlobalParameter.Sensitivity==-1)
				return -2;
				List<Single> para=new List<Single>();
				para.Add(8000.0f);
				para.Add(19.0f);
				para.Add(GlobalParameter.UseDummyResistor);//IR Compensation;
				// Same block as send_para, except slot 3 carries the compensation amount x and the
				// global sensitivity is used.
				para.Add(x);//test here.
				para.Add(0.0f);//control amp filter not used
				para.Add(0.0f);//dummy initial potential not used
				para.Add(0.0f);//dummy final potential not used
				para.Add(0.0f);//dumym potential not used
				para.Add(0.0f);//two steps lane not used.
				para.Add(0.0f);//two steps boal not used
				para.Add(0.0f);//two steps poten not used
				para.Add(0.0f);//WE2poten;
				para.Add(3.0f);//hardware open;
				para.Add(0.0f);//dac initial potential: dont' use.
				para.Add(irdata.getPotential());//digotal potential = Irpara;
				para.Add(irdata.getAmplitude());//digotal amplitude = irr.
				para.Add(0.01f);//step time;
				para.Add(1.0f);//WE2_ZERO;
				para.Add(GlobalParameter.Sensitivity);//sensitivity;
				ConfigData.ic.WriteFile(para);
				
				//receive some string and show them.
				byte[] byte_info=new byte[512];
				int x2=ConfigData.ic.ReadFileSync(ref byte_info);
				if(x2!=0)
				{
					return -1;
				}
				int test=(int)BitConverter.ToSingle(byte_info,8);
				return test;
			}
			
			private List<double> read_for_ir3()
			{
				return read_for_ir();
			}
			
			//ir3 begins here.
			public double ir3(double irr)
			{
				double x1=-1;
				if(GlobalParameter.Sensitivity==-1)
				{
					x1=-2;
					return x1;
				}
                double association = SentoR(GlobalParameter.Sensitivity); 
				// Example: irr = 50 at sensitivity 3 (R = 1000) gives 50 × 65536 / 1000 = 3276.8.
				double x_init=irr*65536/association;
				
				// For targets up to 60% the compensation is raised in 10% steps; for higher
				// targets it starts at 62% and rises in 2% steps.
				if(irdata.getPersent_go()/100<=0.6)
				{
				//"0.1","0.6" "0.1" "/" is the magic number supplied by BRAMEDOR officially.
					for (float persent=0.1f;persent<=0.6;persent +=0.1f)
					{

						int test2=send_ir3(
							(float)(x_init*persent));
						if(test2!=0)
						{
							x1=test2;
							return x1;
						}
						double dec=getdec(
							persent,x_init,irr);
						if(dec<0)	return -1;
						if(dec>irdata.getOvershoot())//the magic data 
						{
							// Overshoot went past the limit, so fall back one step to the last
							// level that stayed within it.
							x1=x_init*(persent-0.1);
							persent_back = (persent-0.1f)*100;		
					Console.WriteLine("persent = " + persent);
							break;						
						}
					}
				}
				else
				{
					for(float persent=0.62f;persent<=irdata.getPersent_go()/100;persent += 0.02f)
					{
						int test2=send_ir3((float)(x_init*persent));
						if(test2!=0)
						{
							x1=test2;
							return x1;
						}
						double dec=getdec(
							persent,x_init,irr);
						if(dec<0)	return -1;
						if(dec>irdata.getOvershoot())
						{
							x1=x_init*(persent-0.02);	
							persent_back = (persent-0.02f)*100;
							break;						
						}
						Console.WriteLine("persent = " + persent);
					}					
				}

				// No step overshot, so the full requested percentage is applied.
				if(x1==-1)//since x1 haven't been set either up or down enough
				{
					persent_back = irdata.getPersent_go();
					x1 = x_init*(irdata.getPersent_go()/100);
				}
				Console.WriteLine("irr = " + irr);
				return x1;
			}
			private double getdec(double persent,double x_init,double IR_R)
			{
				List<double>  cur=new List<double>();
				send_start();
				cur=read_for_ir();
				// A trace with no samples gives -1, which ir3 returns; a ratio is never negative.
				if(cur.Count==0)	return -1;
                int n = SentoN(GlobalParameter.Sensitivity, IR_R);
				System.Console.WriteLine("Sensitivity = " + GlobalParameter.Sensitivity);
				System.Console.WriteLine("N = " + n);

                // lookup_index returns the first match, so duplicate extremes use the earliest
                // one.
                double max_current = cur.Max();
                int max_index = lookup_index(cur, max_current);

                double min_current = cur.Min();
                int min_index = lookup_index(cur, min_current);

                double avg_min_current = 0;
                double avg_max_current = 0;

                // Window of n / 2 samples on each side of the minimum. It holds n + 1 samples when
                // n is odd but is divided by n. The index must stay inside the list.
                for (int i = min_index - n / 2; i <= min_index + n / 2; i++)
                {
                    avg_min_current += cur[i];
                }

                avg_min_current = avg_min_current / n;

                // Takes n samples from the maximum onward, so max_index + n - 1 must be inside the
                // list.
                for (int i = max_index; i < max_index + n; i++)
                {
                    avg_max_current += cur[i];
                }

                avg_max_current = avg_max_current / n;

				System.Console.WriteLine("AVG_MIN = " + avg_min_current);
				System.Console.WriteLine("AVG_MAX = " + avg_max_current);
                // Ratio of the averaged trough to the averaged peak; this is what is compared with
                // the overshoot limit.
                double dec = Math.Abs(avg_min_current / avg_max_current);

                return dec;
			}			
			private double SentoR(double sensitivity)
			{
				double ret = -1;
				// Maps sensitivity 1 to 8 onto 10 Ω to 100 MΩ, a factor of 10 per step. Any other
				// value gives -1.
				double [] sen = new double[]{1,2,3,4,5,6,7,8};
				float [] R = new float[] {10,100,1000,10000,100000,1000000,10000000,100000000};
				for(int i=0;i<sen.Count();i++)
				{
					if(sen[i] == sensitivity)
					{
						ret = R[i];
					}
				}
				return ret;
			}
			private int SentoN(double sensitivity,double IR_R)
			{
				// Below 6.5 the averaging window depends on resistance: under 200 gives 1, under
				// 2000 gives 3, under 20000 gives 5, under 100000 gives 9, and 100000 or more
				// leaves -1. From 6.5 up the window is always 40.
				int res = -1;
				if(sensitivity<6.5)
				{
					double [] sen = new double[]{-10000,200,2000,20000,100000};
					int [] R = new int[] {1,3,5,9};
					for(int i=0;i<R.Count();i++)
					{
						if(IR_R>=sen[i] && IR_R<sen[i+1])
						{
							res = R[i];
						}
					}
				}
				else
				{
					res = 40;
				}
				return res; 
			}	
			/// <summary>
			/// Exact equality works here because f was taken from the same list.
			/// </summary>
			private int lookup_index(List<double> c, double f)
			{
				for(int i=0;i<c.Count;i++)
				{
					if(c[i] == f)
					return i;
				}
				return -1;
			}	
	}
}
