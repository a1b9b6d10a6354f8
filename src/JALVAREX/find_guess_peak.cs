/*
 * Finds peaks in a sampled curve and, for each one, a flat point before it and a slope. find_peak
 * first unfolds a sweep that turns back in x: it mirrors every sample after the turning extreme
 * found by max_x, so x keeps increasing. It then keeps every span-th sample, takes first
 * differences and marks where the slope changes sign. Those marks are filtered by their spacing
 * and by their distance from the turning point. From each kept peak it searches backward for a
 * window that is flat by tangent_threshold and by second differences, rounded at a precision set
 * from standard_y. Results return through the ref arrays in groups of three, with mirrored x
 * values mapped back, and the caller's x array is changed in place.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace JALVAREX
{
   public class find_guess_peak
    {
        /// <summary>
        /// span must be at least 1, because an integer division by 0 throws, and x needs at least
        /// two samples. The reduced arrays need several samples, since index 1 of the reduced y is
        /// read unconditionally. If no slope sign change is found, the method returns before
        /// assigning peak_x and peak_y, so the caller's arrays are left as they were.
        /// </summary>
        public void find_peak(double[] x, double[] y, int span, double interval, int windowsize, double tangent_threshold, double peak_height, 
            ref double [] peak_x, ref double[] peak_y) 
        {
        
            // flip_data1 becomes 1 once the turning extreme is met before the last sample. It then
            // also selects the two-half sign-change search further down.
            int flip_data1 = 0, x_length = x.Length, y_length = y.Length;
            double[] dx_after1, dy_after1, peakx_row1, peaky_row1, zerox_row1, zeroy_row1, spanx_after, spany_after;

            ArrayList peakx_list = new ArrayList();
            ArrayList peaky_list = new ArrayList();
            ArrayList zerox_list = new ArrayList();
            ArrayList zeroy_list = new ArrayList();

            // Diagnostic console output only; nothing reads it back.
            Console.WriteLine("span:" + span);
            //flip data
            double x_flip = max_x(x);

            for (int i = 0; i < x.Length; i++)
            {
                // The test runs on the value before reflection, so the turning sample maps onto
                // x_flip itself and every later sample is mirrored. With x = 0, 0.5, 1, 0.5, 0 and
                // x_flip = 1, the tail becomes 1.5, 2, giving one increasing axis. If the extreme
                // is the last sample, nothing is mirrored.
                if (x[i] == x_flip)
                {
                    if (i != x.Length - 1)
                    {
                        flip_data1 = 1;
                    }
                }
                if (flip_data1 == 1)
                {
                    x[i] = x_flip * 2 - x[i];
                }
            }
            // Keeps every span-th sample. With 100 samples and span 10 the array has 10 slots, and
            // the loop fills all 10 (i stops at 90).
            spanx_after = new double[(x_length / span)];
            // Each array is reduced by its own length, so the reduced x and y pair up index for
            // index only when x and y are equally long.
            spany_after = new double[(y_length / span)];
            int counterx_temp = 0, countery_temp = 0;
            for (int i = 0; i <= x.Length - span; i += span)
            {
                spanx_after[counterx_temp] = x[i];
                counterx_temp++;
            }
            for (int j = 0; j <= y.Length - span; j += span)
            {
                spany_after[countery_temp] = y[j];
                countery_temp++;
            }
     
            // dx_after1 holds reduced x values shifted by one, not differences. dx_after1[k] is
            // spanx_after[k+1], the right end of the step whose y change is dy_after1[k].
            dx_after1 = new double[spanx_after.Length - 1];
            dy_after1 = new double[spany_after.Length - 1];
            int counterx_temprow1 = 0, countery_temprow1 = 0;

            for (int i = 1; i < spanx_after.Length; i++)
            {
                dx_after1[counterx_temprow1] = spanx_after[i];
                counterx_temprow1++;
            }
            // Both branches write the same first difference. Neither runs when x[1] equals
            // x[x.Length / 2], which leaves that entry at 0; x here is already unfolded.
            for (int j = 0; j < spany_after.Length - 1; j++)
            {
                if (x[1] > x[x.Length / 2])
                {
                    dy_after1[countery_temprow1] = spany_after[j + 1] - spany_after[j];
                    countery_temprow1++;
                }
                if (x[1] < x[x.Length / 2])
                {
                    dy_after1[countery_temprow1] = spany_after[j + 1] - spany_after[j];
                    countery_temprow1++;
                }
            }

            //zero
            if (spany_after[1] - spany_after[0] > 0)
            {
                // The direction of the search follows the first reduced step. A rising start looks
                // for rise-then-fall, and on an unfolded sweep the second half looks for the
                // opposite turn. A first step of exactly 0 enters neither block, so no sign
                // changes are found and the method returns early.
                if (flip_data1 == 1)
                {
                    // The halves split at the middle reduced index. For n = 20 reduced samples,
                    // the first loop tests 1..8 and the second tests 11..17, so 9 and 10 are never
                    // tested.
                    for (int i = 1; i < spanx_after.Length / 2 - 1; i++)
                    {
                        // This is a sign change across i, with dy_after1[i] itself ignored. For
                        // differences 0.2, 0.1, -0.1, -0.3, both i = 1 and i = 2 match, so one
                        // turn often yields neighbouring hits. The hit stores the step-end x and
                        // the difference, not y.
                        if (dy_after1[i - 1] > 0 && dy_after1[i + 1] < 0)
                        {
                            zerox_list.Add(dx_after1[i]);
                            zeroy_list.Add(dy_after1[i]);
                        }
                    }
                    for (int i = spanx_after.Length / 2 + 1; i < dx_after1.Length - 1; i++)
                    {
                        if (dy_after1[i - 1] < 0 && dy_after1[i + 1] > 0)
                        {
                            zerox_list.Add(dx_after1[i]);
                            zeroy_list.Add(dy_after1[i]);
                        }

                    }
                }
                else
                {
                    // The upper bound keeps i + 1 within dy_after1, which has n - 1 entries.
                    for (int i = 1; i < spanx_after.Length - 2; i++)
                    {
                        if (dy_after1[i - 1] > 0 && dy_after1[i + 1] < 0)
                        {
                            zerox_list.Add(dx_after1[i]);
                            zeroy_list.Add(dy_after1[i]);
                        }
                    }

                }

            }
            // A falling start mirrors the block above: fall-then-rise on the first half and
            // rise-then-fall on the unfolded half.
            if (spany_after[1] - spany_after[0] < 0)
            {
                if (flip_data1 == 1)
                {
                    for (int i = 1; i < spanx_after.Length / 2 - 1; i++)
                    {
                        if (dy_after1[i - 1] < 0 && dy_after1[i + 1] > 0)
                        {
                            zerox_list.Add(dx_after1[i]);
                            zeroy_list.Add(dy_after1[i]);
                        }
                    }
                    for (int i = spanx_after.Length / 2 + 1; i < dx_after1.Length - 1; i++)
                    {
                        if (dy_after1[i - 1] > 0 && dy_after1[i + 1] < 0)
                        {
                            zerox_list.Add(dx_after1[i]);
                            zeroy_list.Add(dy_after1[i]);
                        }
                    }
                }
                else
                {
                    for (int i = 1; i < spanx_after.Length - 2; i++)
                    {
                        if (dy_after1[i - 1] < 0 && dy_after1[i + 1] > 0)
                        {
                            zerox_list.Add(dx_after1[i]);
                            zeroy_list.Add(dy_after1[i]);
                        }
                    }
                }
            }
            Console.WriteLine("zero:" + zerox_list.Count);

            zerox_row1 = new double[zerox_list.Count];
            zeroy_row1 = new double[zeroy_list.Count];
            zerox_list.CopyTo(zerox_row1);
            zeroy_list.CopyTo(zeroy_row1);


            ArrayList peakx2_list = new ArrayList();
            ArrayList peaky2_list = new ArrayList();
            // Hits within 2 * span * interval of x_flip are dropped. A hit is kept only when the
            // next hit is no more than span * interval away, so in a run of close hits all but the
            // last survive. With span 10 and interval 0.001 the limit is 0.01: hits at 0.500,
            // 0.505 and 0.800 keep only 0.500, and the last hit is left to the passes below.
            for (int i = 0; i < zerox_row1.Length-1; i++)
            {
                   if(Math.Abs(zerox_row1[i] - x_flip)<2*span*interval)
                   {
                       continue;
                   }
                if(Math.Abs(zerox_row1[i] - zerox_row1[i + 1]) > span * interval)
                   {
                       continue;
                   }
                  peakx2_list.Add(zerox_row1[i]);
                  peaky2_list.Add(zeroy_row1[i]);
            }
               
            // With three or more hits, the first and last are added when they lie at least 5 *
            // span * interval from their single neighbour. With one or two hits, only the first is
            // added, without distance checks. With none, the method returns and the outputs stay
            // untouched.
            if (zerox_row1.Length > 2)
            {
                 if (Math.Abs(zerox_row1[0] - zerox_row1[1]) >= 5 * (span * interval))
                  {
                          peakx2_list.Add(zerox_row1[0]);
                          peaky2_list.Add(zeroy_row1[0]);
                  }
                if (Math.Abs(zerox_row1[zerox_row1.Length - 1] - zerox_row1[zerox_row1.Length - 2]) >= 5 * (span * interval))
                 {

                          peakx2_list.Add(zerox_row1[zerox_row1.Length - 1]);
                          peaky2_list.Add(zeroy_row1[zerox_row1.Length - 1]);
                 }
            }
            else if (zerox_row1.Length > 0)
            {
                peakx2_list.Add(zerox_row1[0]);
                peaky2_list.Add(zeroy_row1[0]);
            }
            else
            {
                return ;
            }

            Console.WriteLine("peak" + peakx2_list.Count);
                       
            // Interior hits (indices 1 to Length - 2) are added when they are at least 5 * span *
            // interval from both neighbours and not near x_flip. A hit whose gaps fall between 1
            // and 5 times span * interval is added by neither this pass nor the first.
            for (int i = 0; i < zerox_row1.Length - 2; i++)
            {
                if(Math.Abs(zerox_row1[i + 1] -x_flip)<2*span*interval )
                {
                 continue;
                }
                if (Math.Abs(zerox_row1[i] - zerox_row1[i + 1]) < 5 * span * interval)
                {
                    continue;
                }
                if (Math.Abs(zerox_row1[i + 1] - zerox_row1[i + 2]) < 5 * span * interval)
                {
                     continue;
                }
                peakx2_list.Add(zerox_row1[i + 1]);
                peaky2_list.Add(zeroy_row1[i + 1]);
            }

            // The list is not in x order, because endpoint and isolated hits were appended after
            // the clustered ones; the lookup below restores index order.
            peakx_row1 = new double[peakx2_list.Count];
            peaky_row1 = new double[peaky2_list.Count];
            peakx2_list.CopyTo(peakx_row1);
            peaky2_list.CopyTo(peaky_row1);

            //find peak2            
            ArrayList peakxfind_list = new ArrayList();
            ArrayList peakyfind_list = new ArrayList();
            ArrayList peakposition_list = new ArrayList();
            // Each kept hit is looked up among the reduced samples to recover its reduced index
            // and its real y, since the hit list held a difference. Exact == works because every
            // hit x was copied from spanx_after. A hit taken from dx_after1[i] lands at index i +
            // 1. The outer loop runs over spanx_after, so peaks come out in ascending index order.
            for (int j = 0; j < spanx_after.Length; j++)
            {
                for (int i = 0; i < peakx_row1.Length; i++)
                {
                    if (spanx_after [j] == peakx_row1[i])
                    {
                        peakxfind_list.Add(spanx_after[j]);
                        peakyfind_list.Add(spany_after[j]);
                        peakposition_list.Add(j);
                    }
                }
            }

            double[] peakxfind_row = new double[peakxfind_list.Count];
            double[] peakyfind_row = new double[peakyfind_list.Count];
            int[] peakposition_row = new int[peakposition_list.Count];

            peakxfind_list.CopyTo(peakxfind_row);
            peakyfind_list.CopyTo(peakyfind_row);
            peakposition_list.CopyTo(peakposition_row);
            
            // Printed only when a kept peak was matched.
            if (peakposition_list.Count > 0)
            {
                // Diagnostic print of the first matched peak's x.
                Console.WriteLine("peakx" + spanx_after[(int)(peakposition_list[0])]);
            }

            //judge if two peaks are neridded
            double[] dddx_after1 = new double[dx_after1.Length - 1];
            // These are second differences of the reduced y: dddy_after1_[k] = dy_after1[k+1] -
            // dy_after1[k], with n - 2 entries.
            double[] dddy_after1_ = new double[dy_after1.Length - 1];
            int counterx_dddtemprow1 = 0, countery_dddtemprow1 = 0;
            for (int i = 1; i < dx_after1.Length; i++)
            {
                dddx_after1[counterx_dddtemprow1] = dx_after1[i];
                counterx_dddtemprow1++;
            }
            // As with the first differences, an entry stays 0 when x[1] equals x[x.Length / 2].
            for (int j = 0; j < dy_after1.Length - 1; j++)
            {
                if (x[1] > x[x.Length / 2])
                {
                    dddy_after1_[countery_dddtemprow1] = dy_after1[j + 1] - dy_after1[j];
                    countery_dddtemprow1++;
                }
                if (x[1] < x[x.Length / 2])
                {
                    dddy_after1_[countery_dddtemprow1] = dy_after1[j + 1] - dy_after1[j];
                    countery_dddtemprow1++;
                }

            }
            // The spread of the second differences sets the rounding digits. For a spread of
            // 0.003, Log10 gives -2.52, which truncates to -2, so values are rounded to 1
            // decimal. A spread above 0.1 would give negative digits, so 0 is used then.
            // Rounding to more than 15 digits throws.
            double standard = standard_y(dddy_after1_);
            double y_lg = Math.Log10(standard);
            int round_interger = (int)Math.Truncate(y_lg);

            //judge the more peak
            ArrayList morepeakx_list = new ArrayList();
            ArrayList morepeaky_list = new ArrayList();
            // There is one slot per matched peak. Each slot receives the reduced index of that
            // peak's flat point, in peak order, and slots never filled stay 0.
            double[] position_extend = new double[peakposition_list.Count];

            int counter_extend = 0;
            // For the first peak, a window of windowsize steps slides backward from just before
            // the peak toward index 0. The first fully flat window wins, and its start i becomes
            // the flat point. With windowsize 5 and the peak at 12, the windows tried cover 7..11,
            // then 6..10, and so on.
            if (peakposition_row.Length > 0 && peakposition_row[0] > windowsize)
            {
                for (int i = (int)peakposition_row[0] - windowsize; i >= 0; i--)
                {
                    // The counters start at 1, so reaching windowsize + 1 means every one of the
                    // windowsize entries passed.
                    int counter_tangent = 1, counter_dddtemprow_zero = 1;                   
                    for (int k = i; k < i + windowsize; k++)
                    {
                        // A step counts as flat when its difference lies strictly inside plus or
                        // minus tangent_threshold.
                        if (dy_after1[k] < tangent_threshold && dy_after1[k] > (-1 * tangent_threshold))
                        {
                            counter_tangent = counter_tangent + 1;
                        }

                    }
                    for (int k = i; k < i + windowsize; k++)
                    {
                        // A second difference counts as zero when it rounds to 0 at the derived
                        // precision. At 1 decimal, 0.04 gives 0, but 0.05 gives 0.1 because
                        // midpoints round away from zero.
                        double temp = Math.Round(dddy_after1_[k], Math.Max(0, -1 * round_interger - 1), MidpointRounding.AwayFromZero);
                        if (temp == 0)
                        {
                            counter_dddtemprow_zero = counter_dddtemprow_zero + 1;
                        }

                    }
                    // If no window qualifies before index 0 is reached, nothing is recorded for
                    // this peak.
                    if (counter_tangent == windowsize + 1 && counter_dddtemprow_zero == windowsize + 1)
                    {
                        morepeakx_list.Add(spanx_after[i]);
                        morepeaky_list.Add(spany_after[i]);
                        position_extend[counter_extend] = i;
                        counter_extend++;
                        // break keeps the first qualifying window, the one nearest the peak.
                        break;
                    }
                }
            }

            // A first peak within windowsize of the start leaves no room for a window, so its own
            // index serves as its flat point.
            if (peakposition_row.Length > 0 && peakposition_row[0] <= windowsize)
            {
                morepeakx_list.Add(spanx_after[peakposition_row[0]]);
                morepeaky_list.Add(spany_after[peakposition_row[0]]);
                position_extend[counter_extend] = peakposition_row[0];
                counter_extend++;
            }
            // Later peaks search only between the previous peak and themselves, with i running
            // from pos[j+1] - windowsize down to pos[j] + 1. With peaks at 12 and 30 and
            // windowsize 5, windows start at 25, 24, ..., 13. Peaks closer than windowsize use
            // their own index.
            for (int j = 0; j < peakposition_row.Length - 1; j++)
            {
                if (peakposition_row[j + 1] - peakposition_row[j] > windowsize)
                {
                    for (int i = (int)peakposition_row[j + 1] - windowsize; i >= peakposition_row[j] + 1; i--)
                    {
                        int counter_tangent = 1, counter_dddtemprow_zero = 1;

                        for (int k = i; k < i + windowsize; k++)
                        {
                            if (dy_after1[k] < tangent_threshold && dy_after1[k] > (-1 * tangent_threshold))
                            {
                                counter_tangent = counter_tangent + 1;
                            }
                        }
                        for (int k = i; k < i + windowsize; k++)
                        {
                            double temp = Math.Round(dddy_after1_[k], Math.Max(0, -1 * round_interger - 1), MidpointRounding.AwayFromZero);
                            if (temp == 0)
                            {
                                counter_dddtemprow_zero = counter_dddtemprow_zero + 1;
                            }

                        }
                        if (counter_tangent == windowsize + 1 && counter_dddtemprow_zero == windowsize + 1)
                        {
                            morepeakx_list.Add(spanx_after[i]);
                            morepeaky_list.Add(spany_after[i]);
                            position_extend[counter_extend] = i;
                            counter_extend++;
                            break;
                        }

                    }
                }
                if (peakposition_row[j + 1] - peakposition_row[j] <= windowsize)
                {
                    morepeakx_list.Add(spanx_after[peakposition_row[j + 1]]);
                    morepeaky_list.Add(spany_after[peakposition_row[j + 1]]);
                    position_extend[counter_extend] = peakposition_row[j + 1];
                    counter_extend++;
                }
            }

            // These arrays are sized by the peak count, so when fewer flat points were found, the
            // trailing entries stay 0.
            double[] morepeakx_row = new double[peakxfind_row.Length];
            double[] morepeaky_row = new double[peakyfind_row.Length];
            morepeakx_list.CopyTo(morepeakx_row);
            morepeaky_list.CopyTo(morepeaky_row);

            // Only nonzero indices are counted, so both an unfilled slot and a flat point at
            // reduced index 0 are left out. The loops below use this count as the number of paired
            // entries.
            int length_position_extend_count = 0;
            for (int i = 0; i < position_extend.Length; i++)
            {
                if (position_extend[i] != 0)
                {
                    length_position_extend_count++;
                }
            }

            // A slope stays 0 for any entry whose peak fails the height test below.
            double[] peak_height_row = new double[length_position_extend_count];

            for (int i = 0; i < length_position_extend_count; i++)
            {
                // The slope is computed only when the peak rises or falls more than peak_height
                // from its flat point.
                if (Math.Abs(peakyfind_row[i] - morepeaky_row[i]) > peak_height)
                {
                    // The slope is taken from five reduced steps before the flat point to the flat
                    // point itself. Closer to the start, the first reduced sample is used instead.
                    peak_height_row[i] = (morepeaky_row[i] - spany_after[Math.Max(0, (int)position_extend[i] - 5)]) / (morepeakx_row[i] - spanx_after[Math.Max(0, (int)position_extend[i] - 5)]);
                }
            }

            // There are three slots per peak: 3m holds the peak, 3m + 1 the flat point and 3m + 2
            // the slope.
            peak_x = new double[peakxfind_row.Length * 3];
            peak_y = new double[peakyfind_row.Length * 3];

            // counter1 walks the peak slots (0, 3, 6, ...) and counter2 walks the flat-point slots
            // (1, 4, 7, ...). Each advances only when it writes, so peaks failing the height test
            // leave no gap, and unused trailing slots stay 0.
            int counter1 = 0, counter2 = 1;

            for (int j = 0; j < peakxfind_row.Length; j++)
            {

                if (Math.Abs(peakyfind_row[j] - morepeaky_row[j]) > peak_height)
                {
                    // Points on the unfolded half are mapped back with 2 * x_flip - x, undoing the
                    // earlier reflection: 1.5 with x_flip 1 returns to 0.5. A point exactly at
                    // x_flip passes neither test and is not written.
                    if (peakxfind_row[j] < x_flip)
                    {

                        peak_x[counter1] = peakxfind_row[j];
                        peak_y[counter1] = peakyfind_row[j];
                        counter1 = counter1 + 3;
                    }
                    if (peakxfind_row[j] > x_flip)
                    {
                        peak_x[counter1] = 2 * x_flip - peakxfind_row[j];
                        peak_y[counter1] = peakyfind_row[j];
                        counter1 = counter1 + 3;
                    }
                }
            }


            // Entry j of the flat points is paired with peak j by index.
            for (int j = 0; j < length_position_extend_count; j++)
            {

                if (Math.Abs(peakyfind_row[j] - morepeaky_row[j]) > peak_height)
                {
                    if (morepeakx_row[j] < x_flip)
                    {
                        peak_x[counter2] = morepeakx_row[j];
                        peak_y[counter2] = morepeaky_row[j];
                        counter2 = counter2 + 1;
                        // The slope is written to the third slot of both arrays.
                        peak_x[counter2] = peak_height_row[j];
                        peak_y[counter2] = peak_height_row[j];
                        counter2 = counter2 + 2;

                    }
                    if (morepeakx_row[j] > x_flip)
                    {
                        peak_x[counter2] = 2 * x_flip - morepeakx_row[j];
                        peak_y[counter2] = morepeaky_row[j];
                        counter2 = counter2 + 1;
                        // Mirroring reverses the direction of x, so the slope's sign is flipped to
                        // match the original coordinates, and both arrays get the negated value.
                        peak_x[counter2] = peak_y[counter2] = -1 * peak_height_row[j];
                        counter2 = counter2 + 2;
                    }
                }
            }
        }
        /// <summary>
        /// Returns the sweep's turning extreme: the maximum when x[1] is below the middle sample,
        /// the minimum when it is above, and x[0] when they are equal. For 0, 0.5, 1, 0.5, 0 it
        /// returns 1.
        /// </summary>
        private double max_x(double[] x)
        {
            double x_max = x[0];


            if (x[1] < x[x.Length / 2])
            {
                for (int i = 0; i < x.Length; i++)
                {

                    if (x_max <= x[i])
                    {
                        x_max = x[i];
                    }
                }
            }
            if (x[1] > x[x.Length / 2])
            {
                for (int i = 0; i < x.Length; i++)
                {
                    if (x_max >= x[i])
                    {
                        x_max = x[i];
                    }
                }

            }
            return x_max;
        }

        //calculate standard variance
        private double standard_y(double[] ddy)
        {
            double avg_ddy = 0.0, variance = 0.0;


            for (int i = 0; i < ddy.Length; i++)
            {
                avg_ddy = avg_ddy + ddy[i];
            }
            double avg = avg_ddy / ddy.Length;
            for (int i = 0; i < ddy.Length; i++)
            {
                variance = variance + Math.Pow((ddy[i] - avg), 2);
            }
            // The summed squared deviations are divided by Length + 1 before the square root. For
            // 1, 2, 3 the mean is 2, the squares sum to 2, and 2 / 4 = 0.5 gives about 0.707. An
            // empty array skips both loops and returns 0.
            double standard_variance = Math.Sqrt(variance / (ddy.Length + 1));
            return standard_variance;
        }

    }
}
