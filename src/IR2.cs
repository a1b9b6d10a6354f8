/*
 * Derives two figures from one sampled current trace around a step assumed at sample 1000. ir_ir
 * divides E2 by the jump in mean current across that step. ir_rc estimates a decay time constant
 * from the peak and the half-height point, both measured against a baseline taken from the first
 * 1000 samples. calculate reads the list given to the constructor, returns both results through
 * its ref parameters and prints the intermediate times and currents.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SECMGUI
{
    class IR2
    {
        /// <summary>
        /// Holds the caller's list reference from the constructor, so later changes to that list
        /// affect calculate.
        /// </summary>
        List<double> current = new List<double>();
        public IR2(List<double> acurrent)
        {
            current = acurrent;
        }
        //the result will be returned by parameter: "ir_ir", "ir_rc"
        public void calculate(double E2, ref double ir_ir, ref double ir_rc)
        {
            #region IR
            int average_num = 40;
            int total_measure_point_num = 1000;

            // The post-step window covers samples 1020 to 1059, so the trace needs at least 1060
            // samples. Equal window means make the denominator zero and give an infinite or NaN
            // ir_ir.
            int shuangbo_start_point_num = total_measure_point_num + 20;    //前进
            double avg_of_1000 = 0, avg_of_1020 = 0;
            double sum1 = 0;
            // The 40 values before the step, 960 to 999.
            for (int i = (total_measure_point_num - average_num); i < total_measure_point_num; i++)
            {
                sum1 += current[i];
            }
            avg_of_1000 = sum1 / average_num;

            double sum2 = 0;
            for (int i = shuangbo_start_point_num; i < (shuangbo_start_point_num + average_num); i++)
                sum2 += current[i];
            avg_of_1020 = sum2 / average_num;

            ir_ir = E2 / (avg_of_1020 - avg_of_1000);
            #endregion

            #region RC
            double average_current_1 = 0;
            double average_current_2 = 0;
            double T1 = 0;
            double T2 = 0;
            int original_point_num = 1000;  // 双波结束点
            // Max throws on an empty list. lookup_index then gives the first sample equal to that
            // maximum.
            double maxI = current.Max();
            double oneSampleTime = 0.000005;
            int currentMax_point_num = lookup_index(current, maxI); // 这里index从0开始
            int T2_point_num = -1;
            int start_point_num = currentMax_point_num;
            double current_bg = 0;  // free buffer value of current
            for (int i = 0; i < 1000; i++)
            {
                current_bg += current[i];
            }
            current_bg /= 1000;

            // Halfway between baseline and peak: a baseline of 0.1 and a peak of 0.5 give 0.3.
            double half_maxI = current_bg + (maxI - current_bg) / 2;
            double temp_diff = 99999;
            // The search starts at the peak, and the strict < keeps the earliest of equally close
            // samples.
            for (int i = start_point_num; i < current.Count; i++)
            {
                if (Math.Abs(current[i] - half_maxI) < temp_diff)
                {
                    temp_diff = Math.Abs(current[i] - half_maxI);
                    T2_point_num = i;
                }
            }

            average_current_1 = 0;
            // The first window covers the peak and the 39 samples after it.
            for (int i = 0; i < average_num; i++)
            {
                average_current_1 += current[currentMax_point_num + i];
            }
            average_current_1 /= average_num;
            T1 = 0;
            // This uses integer division: a peak at 1002 gives (1002+1042)/2 = 1022, so T1 = 22 *
            // 0.000005 = 0.00011 s, the centre of the first window measured from sample 1000.
            T1 = ((currentMax_point_num + (currentMax_point_num + average_num)) / 2 - original_point_num) * oneSampleTime;

            average_current_2 = 0;
            // This window is centred on T2_point_num, from 20 samples before it to 19 after, so
            // that point must be at least 20 samples from each end.
            for (int i = 0; i < average_num; i++)
            {
                average_current_2 += current[T2_point_num + i - average_num / 2];
            }
            average_current_2 /= average_num;
            T2 = 0;
            T2 = (T2_point_num - original_point_num) * oneSampleTime;

            // tau = (T2-T1)/ln(I1/I2), which assumes exponential decay to the background. Both
            // averages must lie above the background for Math.Log to be defined.
            ir_rc = (T2 - T1) / (Math.Log(average_current_1 - current_bg) - Math.Log(average_current_2 - current_bg));

            Console.WriteLine("T1 = " + T1);
            Console.WriteLine("T2 = " + T2);
            Console.WriteLine("I1 = " + average_current_1);
            Console.WriteLine("I2 = " + average_current_2);
            #endregion
        }
        int lookup_index(List<double> c, double f)
        {
            for (int i = 0; i < c.Count; i++)
            {
                // Exact equality works here because f is taken from the same list.
                if (c[i] == f)
                    return i;
            }
            return -1;
        }
    }
}
