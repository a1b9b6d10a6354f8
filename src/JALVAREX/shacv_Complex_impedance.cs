/*
 * Estimates the amplitude, real and imaginary parts, and phase of one frequency component in
 * sampled data by correlating it with sine and cosine tables at a 1 MHz sample rate. List_in is
 * paired with tables at twice the frequency 1/N, and cmp with tables at 1/N. Only whole periods of
 * T samples are summed.
 */
using System;
using System.Collections.Generic;

namespace JALVAREX
{
    class shacv_Complex_impedance
    {
        public void complex_impedance(
             List<double> List_in,
            int count,
            List<double> cmp,
            double freq,
            ref double amplitude,
            ref double real_part,
            ref double imaginary_part,
            ref double phase)
        {
            // Below 1 kHz, fixed 400-sample tables repeated ten times are used. Otherwise N is the
            // number of samples per period: 10 kHz gives N = 100, T = 100 and filter_mag = 40, so
            // the tables hold (T + 1) * filter_mag = 4040 entries.
            int filter_mag = 1;
            double N = 500.0;
            int T = 500;
            double Fs = 1000000.0;
            if (freq < 1000.0)
            {
                filter_mag = 10;
                T = 400;
                N = 400.0;
            }
            else
            {
                N = Fs / freq;
                T = (int)N;
                filter_mag = (int)Math.Floor(4000 / N);
            }
            int i = 0;
            double Pi = 3.14159265;
            int n = (T + 1) * filter_mag;
            double[] cmp_sin = new double[n];
            double[] cmp_cos = new double[n];
            double[] we2_sin = new double[n];
            double[] we2_cos = new double[n];
            for (i = 0; i < N * filter_mag; i++)
            {
                we2_sin[i] = Math.Sin(2 * i / N * 2 * Pi);
                we2_cos[i] = Math.Cos(2 * i / N * 2 * Pi);
                cmp_sin[i] = Math.Sin(1 * i / N * 2 * Pi);
                cmp_cos[i] = Math.Cos(1 * i / N * 2 * Pi);
            }
            double sum_we2_cos = 0;
            double sum_we2_sin = 0;
            double sum_cmp_cos = 0;
            double sum_cmp_sin = 0;
            double we2_amp = 0;
            double we2_phase = 0;
            // Summing count - count % T samples covers whole periods only; for example, count 1050
            // with T 100 sums 1000 samples.
            for (i = 0; i < count - count % T; i++)
            {
                sum_we2_cos += we2_sin[i] * List_in[i];
                sum_we2_sin += we2_cos[i] * List_in[i];
                sum_cmp_cos += cmp_sin[i] * cmp[i];
                sum_cmp_sin += cmp_cos[i] * cmp[i];
            }
            we2_amp = Math.Sqrt(sum_we2_cos * sum_we2_cos + sum_we2_sin * sum_we2_sin);
            // When the real sum is under a millionth of the imaginary sum, their ratio is not
            // formed, and the phase is set to 90 or -90 degrees by their signs. Otherwise atan
            // gives the angle in degrees, with 180 added when the real sum is negative.
            if (Math.Abs(sum_we2_cos) < 0.000001 * Math.Abs(sum_we2_sin))
            {
                if (sum_we2_sin * sum_we2_cos > 0)
                {
                    we2_phase = 90;
                }
                else
                {
                    we2_phase = (-90);
                }
            }
            else
            {
                we2_phase = Math.Atan((sum_we2_sin) / (sum_we2_cos)) * 180 / Pi;
                if (sum_we2_cos < 0)
                {
                    we2_phase = we2_phase + 180;
                }
            }
            // A sine of amplitude A summed against a unit sine over N samples gives A * N / 2.
            double nn = (count - count % T) / 2.0;
            sum_we2_cos /= nn;
            sum_we2_sin /= nn;
            we2_amp /= nn;

            // real_part comes from the sum against the sine table, and imaginary_part from the sum
            // against the cosine table.
            real_part = sum_we2_cos;
            imaginary_part = sum_we2_sin;
            phase = we2_phase;
            amplitude = we2_amp;

        }
    }
}
