/*
 * Estimates the complex ratio between two sampled signals at one frequency, much like a lock-in
 * detector. Sine and cosine tables are built for the chosen sample rate. Whole periods of both
 * lists are projected onto them, and the two resulting phasors are divided to give real part,
 * imaginary part, magnitude and phase in degrees through the ref arguments.
 */
using System;
using System.Collections.Generic;

namespace SECMGUI
{
    class Complex_impedance
    {
        public void complex_impedance(List<double> List_in, int count, List<double> cmp, double freq, ref  double amplitude, ref double real_part, ref double imaginary_part, ref double phase)
        {
            int i = 0;
            int t = 1;
            double Fsample;
            int Stepinperiod;
            int ti;
            if (freq < 1)
            {
                t = 1;
                // Below 1000 Hz there are 400 table samples per period, over 1 or 10 periods.
                Stepinperiod = 400;
                Fsample = 400;
            }
            else if (freq < 1000) 
            {
                t = 10;
                Stepinperiod = 400;
                Fsample = 400;
            }
            else
            {
                // For example, freq = 10000 gives 100 samples per period and floor(4000/100) = 40
                // periods.
                Fsample = 1000000 / freq;
                Stepinperiod = (int)Fsample;
                t = (int)Math.Floor(4000 / Fsample);
            }
            double pi = 3.14159265;
            ti = (Stepinperiod + 1) * t;
            double[] REF = new double[ti];
            double[] rREF = new double[ti];
            double[] fsin = new double[ti];
            double[] fcos = new double[ti];
            double angle;
            // Only from 1000 Hz up, the List_in tables are shifted back by a radian angle
            // proportional to freq; below that the shift is zero.
            angle = freq * pi / 180 * (freq < 1000 ? 0 : 0.00037);

            for (i = 0; i < Fsample * t; i++)
            {
                fsin[i] = Math.Sin(1.00 * i / Fsample * 2 * pi - angle);
                fcos[i] = Math.Cos(1.00 * i / Fsample * 2 * pi - angle);
                REF[i] = Math.Sin(1.00 * i / Fsample * 2 * pi);
                rREF[i] = Math.Cos(1.00 * i / Fsample * 2 * pi);
            }
            double sin1 = 0;
            double cos1 = 0;
            double sin2 = 0;
            double cos2 = 0;
            double cmp1 = 0;
            double cmp2 = 0;
            // Only whole periods are summed, so List_in and cmp must hold at least that many
            // samples.
            for (i = 0; i < count - count % Stepinperiod; i++)
            {
                sin1 = sin1 + fsin[i] * List_in[i];
                cos1 = cos1 + fcos[i] * List_in[i];
                sin2 = sin2 + REF[i] * cmp[i];
                cos2 = cos2 + rREF[i] * cmp[i];
            }
            double sct1 = sin1;
            double fcc1 = cos1;
            // This is the complex division (sin2 + i·cos2) / (sin1 + i·cos1). A zero List_in
            // projection yields NaN or infinity.
            real_part = (sin2 * sct1 + cos2 * fcc1) / (sct1 * sct1 + fcc1 * fcc1);
            imaginary_part = (cos2 * sct1 - sin2 * fcc1) / (sct1 * sct1 + fcc1 * fcc1);
            cmp1 = Math.Sqrt(real_part * real_part + imaginary_part * imaginary_part);
            if (Math.Abs(real_part) < 0.000001 * Math.Abs(imaginary_part))
            {
                if (imaginary_part * real_part > 0)
                    cmp2 = 90;
                else
                    cmp2 = -90;
            }
            else
            {
                // Adding 180 for a negative real part puts phase in (-90, 270); real -1, imaginary
                // 1 gives -45 + 180 = 135.
                cmp2 = Math.Atan(imaginary_part / real_part) * 180 / pi;
                if (real_part < 0) cmp2 += 180;
            }
            // Integer division makes this 1, so the next three divisions change nothing.
            double Nstep1 = 1/ 1;
            real_part /= Nstep1;
            imaginary_part /= Nstep1;
            cmp1 /= Nstep1;
            phase = cmp2;
            amplitude = cmp1;
        }

    }
}
