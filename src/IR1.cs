/*
 * Estimates a resistance and a time constant from one recorded current trace. The first 1000
 * samples give the baseline, the peak gives the start of the decay, and the first sample at or
 * after the peak that lies nearest the half-way level gives its midpoint. GetBestR turns two
 * window averages around these points into a resistance and stores it in IR_R. RtoN then resizes
 * the window from that estimate, and GetBestR runs a second time. calculate must set avg_first1000
 * before calling GetBestR, and it returns both results through its ref parameters.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace SECMGUI
{
    class IR1
    {
        private double IR_R ; //offline analysis compute
        private double avg_first1000;
        private List<double> current = new List<double>();

        public IR1(List<double> acurrent)
        {
            current = acurrent;
        }

        public void calculate(double E2, ref double ir_r, ref double ir_rc) //E2 get from ui input
        {
            double sum = 0;
            for (int i = 0; i < 1000; i++)
            {
                sum += current[i];
            }

            // Baseline: the mean of samples 0 to 999, so the trace needs at least 1000 samples.
            avg_first1000 = sum/1000;

            // The first sample scanned is always closer than this, so it replaces the starting
            // value at once.
            double current_min_diff = 99999;  //get min
            int current_min_diff_index = -1;  //store the index of minimum

            double max=current.Max();
            // Gets the first index holding the peak value, so the earliest of several equal maxima
            // is used.
            int max_index = lookup_index(current,max);  //先前没有内置函数，手写一个
            // The baseline plus half the rise.
            double midvalue=avg_first1000+(max-avg_first1000)/2;

            Console.WriteLine("I_MID = " + midvalue);
            Console.WriteLine("I_MAX = " + max);

            // Scans from the peak on, so a sample on the rise is never chosen.
            int startIndex = max_index;
            for (int i = startIndex; i < current.Count; i++)
            {
                // Strict less-than keeps the earliest sample when two samples are equally close.
                if (Math.Abs(current[i] - midvalue) < current_min_diff)
                {
                    current_min_diff = Math.Abs(current[i] - midvalue);
                    current_min_diff_index = i;
                }
            }

            double i1 = 0, i2 = 0;
            double t1 = 0, t2 = 0;
            int n = -1;
            int diff = current_min_diff_index - max_index;
            // The averaging window is one fiftieth of the peak-to-midpoint gap, at least 1 sample.
            // For example, a gap of 120 samples gives 2.
            n = diff / 50;
            if (n == 0) n = 1;

            GetBestR(n, E2, max_index, current_min_diff_index);
            // Refines the window from the first R estimate. If R is outside [-10000, 100000), RtoN
            // returns -1, and the first window is kept.
            int refined = RtoN(IR_R);
            if (refined > 0) n = refined;
            GetBestR(n, E2, max_index, current_min_diff_index);

            ir_r = IR_R;
            Console.WriteLine("IR_R = " + IR_R);

            // Sample 1000 is time zero, and samples are 5 microseconds apart.
            int zeroindex = 1000;
            double dt = 0.000005;

            i1 = 0;
            for (int i = 0; i < n; i++)
            {
                i1 += current[max_index + i];
            }
            i1 /= n;
            t1 = 0;
            // Integer division gives the window centre. For example, max_index 1200 and n 3 give
            // 2403/2 = 1201, which is 201 samples, or 0.001005 s, after sample 1000.
            t1 = ((max_index + (max_index + n)) / 2 - zeroindex) * dt;
            i2 = 0;
            for (int i = 0; i < n; i++)
            {
                // The window is centred on the midpoint sample, running from n/2 samples before
                // it. For n = 3 this is mid-1 to mid+1.
                i2 += current[current_min_diff_index + i - n / 2];
            }
            i2 /= n;
            t2 = 0;
            t2 = ((current_min_diff_index - zeroindex)) * dt;
            // tau = (t2-t1)/ln(i1/i2) for an exponential decay to the baseline, so i1 and i2 must
            // lie on the same side of it.
            ir_rc = Math.Abs((t2 - t1) / Math.Log((i1 - avg_first1000) / (i2 - avg_first1000)));
            
            Console.WriteLine("N = " + n);
            Console.WriteLine("T1 = " + t1);
            Console.WriteLine("T2 = " + t2);
            Console.WriteLine("I1 = " + i1);
            Console.WriteLine("I2 = " + i2);
        }

        //lookup_index(c,f)
        //方便的 C++自带的find()函数，C#中未找到相应的内置函数
        private int lookup_index(List<double> c, double f)
        {
            // Matches by exact equality, which works here because the value is read from the same
            // list.
            for(int i = 0;i < c.Count;i++)
            {
                if(c[i] == f)
                    return i;
            }
            return -1;  //鲁棒性
        }

        //getBestR(N,E2,indexMax,indexMid)
        private void GetBestR(int N,double E2,int indexMax,int indexMid)
        {
            int zeroindex = 1000;
            double dt=0.000005;

            double sumI = 0.0;

            // Averages N samples starting at the peak.
            for (int i = 0; i < N; i++)
            {
                sumI += current[indexMax + i];
            }
            sumI /= N;
            double TT = 0;
            // Time of the peak window's centre. For indexMax 1200 and N 3 this is (2402/2 - 1000)
            // * 5e-6 = 0.001005 s.
            TT = ((indexMax + indexMax + N - 1) / 2.0 - zeroindex) * dt;

            double sumI2 = 0.0;
            for (int i = 0; i < N; i++)
            {
                sumI2 += current[indexMid + i - N / 2];
            }
            sumI2 /= N;
            double TT2 = 0;
            TT2 = ((indexMid * 2 - 1) / 2.0 - zeroindex) * dt;

            // The line through the two averaged points is extrapolated back to time zero (sample
            // 1000): sumI - slope*TT. The baseline is then subtracted, and E2 is divided by that
            // current step.
            IR_R = E2 / (sumI + (sumI - sumI2) / (TT2 - TT) * TT - avg_first1000);

        }

        //RtoN
        private int RtoN(double IR_R)
        {
            int N = -1;
            // Bands are [-10000,200) giving 1, [200,2000) giving 3, [2000,20000) giving 5 and
            // [20000,100000) giving 9. For example, R = 500 gives 3.
            double[] Rno = {-10000,  200,  2000,  20000,  100000};
            int[] Nno  =  { 1,           3,    5,        9 };
            for (int i = 0; i < Nno.Count(); i++)
            {
                if (IR_R >= Rno[i] && IR_R < Rno[i + 1])
                    N = Nno[i];
            }
            return N;
        }
    }
}
