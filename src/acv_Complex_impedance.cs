/*
 * Estimates the amplitude, phase, and in-phase and quadrature parts of a sampled signal at one
 * frequency by summing its samples against sine and cosine tables. The results come back through
 * the ref parameters, normalised by half the number of samples summed.
 */
using System;
using System.Collections.Generic;

namespace SECMGUI 
{
    class acv_Complex_impedance 
    {
        public void complex_impedance(List<double> List_in,int count,List<double> cmp ,double freq ,
            ref double amplitude , ref double real_part,ref double imaginary_part,ref double phase)
        {
             int   k=1;             //counts of sampling period
             double per_s=500;
             int hz=500;       //active period 

            double hz_per_s=1000000 / freq; //1000000us per seconds

            // Below 1000 the tables span 10 periods of 400 samples. Above it, a period is 1000000
            // / freq samples and k periods fit in 4000: freq 2000 gives per_s 500, k 8 and a
            // buffer of 501 * 8 = 4008.
            if (freq < 1000)
            {
                k = 10;
                hz = 400;
                per_s = 400;
            }
             else
                {  
                    per_s =  hz_per_s;
                    hz = ((int)per_s);
                    k =  (int)Math.Floor( 4000 / per_s);
                }
             int i = 0;

            double PI = 3.14159265;

            int buffer_size  = (hz+1)*k;
            
            double[] sin2   = new double[buffer_size];
            double[] cos2   = new double[buffer_size];
            double[] sin1   = new double[buffer_size];
            double[] cos1   = new double[buffer_size];
            double shift = 0;
             
             shift = freq * PI / 180 * (freq<1000?0: 0.00037);

            for (i = 0; i < per_s * k; i++)
            {
                sin1[i] = Math.Sin(1.0 * i / per_s * 2 * PI - shift);
                cos1[i] = Math.Cos(1.0 * i / per_s * 2 * PI - shift);
                sin2[i] = Math.Sin(1.0 * i / per_s * 2 * PI );
                cos2[i] = Math.Cos(1.0 * i / per_s * 2 * PI);
				
            }

            double real_1 = 0;
            double imag_1 = 0;
            double real_2 = 0;
            double imag_2 = 0;
           

            double imp = 0;
            double ph  = 0;

            // Only a whole multiple of hz samples is summed, and that count must not exceed the
            // table length or either input list: count 950 with hz 400 sums 800.
            for (i = 0; i < count - count % hz; i++)
			{
                real_1 += sin1[i] * List_in[i];
                imag_1 += cos1[i] * List_in[i];
                real_2 += sin2[i] * cmp[i];
                imag_2 += cos2[i] * cmp[i];
			}

            imp = Math.Sqrt(real_1 * real_1 + imag_1 * imag_1);

            // When the real part is tiny next to the imaginary part, the phase is 90 or -90 by the
            // sign of their product. Otherwise Atan is shifted by 180 when the real part is
            // negative.
            if (Math.Abs(real_1) < 0.000001 * Math.Abs(imag_1))
			{
				if (imag_1 * real_1 > 0)
				{
					ph = 90;
				}
				else
				{
					ph = -90;
				}
			}
			else
			{
				ph = Math.Atan(imag_1 / real_1) * 180 / PI;

				if (real_1 < 0)
				{
					ph += 180;
				}
			}
            
             // A sine of amplitude A summed against a unit sine over N samples gives A * N / 2.
             double result1=(count - count % hz) / 2.0;
             real_1/=result1;
             imag_1/=result1;
             imp/=result1;
			
             real_part = real_1;
             imaginary_part = imag_1;
             phase = ph;
             amplitude = imp;
        }
    }
}
