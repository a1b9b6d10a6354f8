/*
 * Locates the edges of the peak on each half of a forward-and-back sweep, plus the half-height
 * points between them. The sweep is straightened by reflecting the return half about its turning
 * x; y is then averaged in blocks of ten and differentiated. Slopes above or below one percent of
 * the slope range mark up to four edge points. Those points, their local slopes and the
 * half-height points are written in the original x, with points on the reflected side mapped back,
 * but the caller's x array itself is left in reflected form.
 */
using System;

namespace JALVAREX
{
	internal class find_s_peak
	{
		/// <summary>
		/// peak_x and peak_y need at least 8 entries: even slots hold edge points in x order, and
		/// each odd slot holds the slope of the edge before it, stored in both arrays. half_peak
		/// needs 4 entries: x and y for the first half, then x and y for the second.
		/// </summary>
		public void find_peak(double[] x, double[] y, ref double[] peak_x, ref double[] peak_y, ref double[] half_peak)
		{
			int span = 10;
			// x_flip is the sweep's turning x: the maximum when x rises over the first half, and
			// the minimum when it falls.
			double x_flip = max_x(x);
			double threshold_ratio = 0.01;
			int flip_data = 0;
			int x_index = 0;
			// From the first exact match of x_flip onward, each x becomes 2*x_flip - x, so the
			// return half keeps moving the same way. With x_flip 0.5, a return value of 0.4
			// becomes 0.6, and the turning point itself stays 0.5.
			while (x_index < x.Length)
			{
				if (x[x_index] == x_flip)
				{
					flip_data = 1;
				}
				if (flip_data == 1)
				{
					x[x_index] = x_flip * 2.0 - x[x_index];
				}
				x_index++;
			}
			// Decimation drops trailing samples that do not fill a block of ten. For example, 105
			// samples give 10 points, with x taken from the first sample of each block and y from
			// the block mean.
			double[] spanx_after = new double[x.Length / span];
			double[] spany_after = new double[y.Length / span];
			int spanx_count = 0;
			int spany_count = 0;
			for (int i = 0; i < x.Length - x.Length % span; i += span)
			{
				spanx_after[spanx_count] = x[i];
				spanx_count++;
			}
			int block_start = 0;
			while (block_start < y.Length - y.Length % span)
			{
				double block_sum = 0.0;
				for (int j = 0; j < span; j++)
				{
					block_sum += y[block_start + j];
				}
				spany_after[spany_count] = block_sum / (double)span;
				spany_count++;
				block_start += span;
			}
			// Derivatives have one fewer entry than the decimated data; x_at_dy holds the x at the
			// right end of each difference.
			double[] x_at_dy = new double[spanx_after.Length - 1];
			double[] dy_after = new double[spany_after.Length - 1];
			int x_at_dy_count = 0;
			int dy_count = 0;
			for (int k = 1; k < spanx_after.Length; k++)
			{
				x_at_dy[x_at_dy_count] = spanx_after[k];
				x_at_dy_count++;
			}
			int span_index = 0;
			// The denominator is the step taken in the direction of travel, so a positive dy means
			// y rises along the sweep whichever way x runs. If x[1] equals x[x.Length / 2],
			// neither branch runs and dy_after keeps its zeros.
			while (span_index < spany_after.Length - 1)
			{
				if (x[1] > x[x.Length / 2])
				{
					dy_after[dy_count] = (spany_after[span_index + 1] - spany_after[span_index]) / (spanx_after[span_index] - spanx_after[span_index + 1]);
					dy_count++;
				}
				if (x[1] < x[x.Length / 2])
				{
					dy_after[dy_count] = (spany_after[span_index + 1] - spany_after[span_index]) / (spanx_after[span_index + 1] - spanx_after[span_index]);
					dy_count++;
				}
				span_index++;
			}
			double[] threshold_x = new double[4];
			double[] threshold_dy = new double[4];
			int threshold_count = 0;
			double max_dy = dy_max(dy_after);
			double min_dy = dy_min(dy_after);
			// A first block below the middle block means the curve rises through the first half,
			// so the edges are sought as positive slopes there and negative slopes in the second
			// half. The next branch mirrors the signs, and if the two blocks are equal, no edge is
			// found. Each search starts five or six points in from where it begins and stops at
			// the first slope whose ratio to max_dy - min_dy passes 0.01.
			if (spany_after[0] < spany_after[(spany_after.Length - 1) / 2])
			{
				int first_half_forward = 5;
				while (first_half_forward < (x_at_dy.Length - 1) / 2)
				{
					if (dy_after[first_half_forward] / (max_dy - min_dy) > threshold_ratio)
					{
						threshold_x[threshold_count] = x_at_dy[first_half_forward];
						threshold_dy[threshold_count] = dy_after[first_half_forward];
						threshold_count++;
						break;
					}
					first_half_forward++;
				}
				// Searching back from the middle finds the last qualifying slope before it, while
				// the forward search from index 5 finds the first.
				for (int first_half_backward = (x_at_dy.Length - 1) / 2 - 6; first_half_backward > 0; first_half_backward--)
				{
					if (dy_after[first_half_backward] / (max_dy - min_dy) > threshold_ratio)
					{
						threshold_x[threshold_count] = x_at_dy[first_half_backward];
						threshold_dy[threshold_count] = dy_after[first_half_backward];
						threshold_count++;
						break;
					}
				}
				for (int second_half_forward = (x_at_dy.Length - 1) / 2 + 5; second_half_forward < dy_after.Length; second_half_forward++)
				{
					if (dy_after[second_half_forward] / (max_dy - min_dy) < -1.0 * threshold_ratio)
					{
						threshold_x[threshold_count] = x_at_dy[second_half_forward];
						threshold_dy[threshold_count] = dy_after[second_half_forward];
						threshold_count++;
						break;
					}
				}
				for (int second_half_backward = dy_after.Length - 6; second_half_backward > (dy_after.Length - 1) / 2; second_half_backward--)
				{
					if (dy_after[second_half_backward] / (max_dy - min_dy) < -1.0 * threshold_ratio)
					{
						threshold_x[threshold_count] = x_at_dy[second_half_backward];
						threshold_dy[threshold_count] = dy_after[second_half_backward];
						threshold_count++;
						break;
					}
				}
			}
			if (spany_after[0] > spany_after[(spany_after.Length - 1) / 2])
			{
				int first_half_forward = 5;
				while (first_half_forward < (x_at_dy.Length - 1) / 2)
				{
					if (dy_after[first_half_forward] / (max_dy - min_dy) < -1.0 * threshold_ratio)
					{
						threshold_x[threshold_count] = x_at_dy[first_half_forward];
						threshold_dy[threshold_count] = dy_after[first_half_forward];
						threshold_count++;
						break;
					}
					first_half_forward++;
				}
				for (int first_half_backward = (x_at_dy.Length - 1) / 2 - 6; first_half_backward > 0; first_half_backward--)
				{
					if (dy_after[first_half_backward] / (max_dy - min_dy) < -1.0 * threshold_ratio)
					{
						threshold_x[threshold_count] = x_at_dy[first_half_backward];
						threshold_dy[threshold_count] = dy_after[first_half_backward];
						threshold_count++;
						break;
					}
				}
				for (int second_half_forward = (x_at_dy.Length - 1) / 2 + 5; second_half_forward < dy_after.Length; second_half_forward++)
				{
					if (dy_after[second_half_forward] / (max_dy - min_dy) > threshold_ratio)
					{
						threshold_x[threshold_count] = x_at_dy[second_half_forward];
						threshold_dy[threshold_count] = dy_after[second_half_forward];
						threshold_count++;
						break;
					}
				}
				for (int second_half_backward = dy_after.Length - 6; second_half_backward > (dy_after.Length - 1) / 2; second_half_backward--)
				{
					if (dy_after[second_half_backward] / (max_dy - min_dy) > threshold_ratio)
					{
						threshold_x[threshold_count] = x_at_dy[second_half_backward];
						threshold_dy[threshold_count] = dy_after[second_half_backward];
						threshold_count++;
						break;
					}
				}
			}
			// Each edge is located in the raw x by exact equality and takes the next even slot, so
			// slots follow position in x rather than search order, and a repeated x value takes
			// extra slots.
			int[] threshold_index = new int[8];
			int next_slot = 0;
			for (int n = 0; n < x.Length; n++)
			{
				for (int threshold_slot = 0; threshold_slot < threshold_count; threshold_slot++)
				{
					// Exact double match works because threshold_x values were copied from x itself; only
					// the threshold_count filled slots are compared.
					if (x[n] != threshold_x[threshold_slot])
					{
						continue;
					}
					threshold_index[next_slot] = n;
					// Points past the turning x are mapped back with 2*x_flip - x; for a point
					// exactly at x_flip, its slot is still consumed but nothing is written.
					if (x[0] < x_flip)
					{
						if (x[n] < x_flip)
						{
							peak_x[next_slot] = x[n];
							peak_y[next_slot] = y[n];
						}
						if (x[n] > x_flip)
						{
							peak_x[next_slot] = 2.0 * x_flip - x[n];
							peak_y[next_slot] = y[n];
						}
					}
					if (x[0] > x_flip)
					{
						if (x[n] > x_flip)
						{
							peak_x[next_slot] = x[n];
							peak_y[next_slot] = y[n];
						}
						if (x[n] < x_flip)
						{
							peak_x[next_slot] = 2.0 * x_flip - x[n];
							peak_y[next_slot] = y[n];
						}
					}
					next_slot += 2;
				}
			}
			double[] threshold_slope = new double[8];
			for (int slot = 0; slot < threshold_index.Length; slot++)
			{
				// Slots 0 and 4 measure the slope back to the sample two before, and slots 2 and 6
				// measure it forward to the sample two after. The result goes to the following odd
				// slot and is negated on the reflected side, because the reflection reversed the
				// sign of dx.
				if ((slot == 0 || slot == 4) && slot < next_slot)
				{
					threshold_slope[slot] = (y[threshold_index[slot]] - y[threshold_index[slot] - 2]) / (x[threshold_index[slot]] - x[threshold_index[slot] - 2]);
					if (x[0] < x_flip)
					{
						if (x[threshold_index[slot]] < x_flip)
						{
							peak_x[slot + 1] = (peak_y[slot + 1] = threshold_slope[slot]);
						}
						if (x[threshold_index[slot]] > x_flip)
						{
							peak_x[slot + 1] = (peak_y[slot + 1] = -1.0 * threshold_slope[slot]);
						}
					}
					if (x[0] > x_flip)
					{
						if (x[threshold_index[slot]] > x_flip)
						{
							peak_x[slot + 1] = (peak_y[slot + 1] = threshold_slope[slot]);
						}
						if (x[threshold_index[slot]] < x_flip)
						{
							peak_x[slot + 1] = (peak_y[slot + 1] = -1.0 * threshold_slope[slot]);
						}
					}
				}
				if (slot == 2 || slot == 6)
				{
					threshold_slope[slot] = (y[threshold_index[slot]] - y[threshold_index[slot] + 2]) / (x[threshold_index[slot]] - x[threshold_index[slot] + 2]);
					if (x[0] < x_flip)
					{
						if (x[threshold_index[slot]] < x_flip)
						{
							peak_x[slot + 1] = (peak_y[slot + 1] = threshold_slope[slot]);
						}
						if (x[threshold_index[slot]] > x_flip)
						{
							peak_x[slot + 1] = (peak_y[slot + 1] = -1.0 * threshold_slope[slot]);
						}
					}
					if (x[0] > x_flip)
					{
						if (x[threshold_index[slot]] > x_flip)
						{
							peak_x[slot + 1] = (peak_y[slot + 1] = threshold_slope[slot]);
						}
						if (x[threshold_index[slot]] < x_flip)
						{
							peak_x[slot + 1] = (peak_y[slot + 1] = -1.0 * threshold_slope[slot]);
						}
					}
				}
			}
			// The match tolerance scales with the spread of the slopes: a standard of 0.0042 gives
			// log10 -2.38, which truncates toward zero to -2, so the tolerance is 5 * 10^-5.
			double standard = standard_y(dy_after);
			double y_lg = Math.Log10(standard);
			double exponent = Math.Truncate(y_lg);
			double[] half_peak_target = new double[2];
			// The targets are the midpoints in y between slots 0 and 2, and between slots 6 and 4.
			half_peak_target[0] = y[threshold_index[0]] + (y[threshold_index[2]] - y[threshold_index[0]]) / 2.0;
			half_peak_target[1] = y[threshold_index[6]] + (y[threshold_index[4]] - y[threshold_index[6]]) / 2.0;
			// The first sample in the first half of y that lies within tolerance of the first
			// target is taken, but when x[0] equals x_flip, the loop stops there without writing.
			// The second loop does the same over the second half for the other target, and if
			// nothing matches, half_peak keeps its earlier values.
			int forward_sweep_index = 0;
			while (forward_sweep_index < y.Length / 2)
			{
				if (Math.Abs(half_peak_target[0] - y[forward_sweep_index]) < 5.0 * Math.Pow(10.0, exponent - 3.0))
				{
					if (x[0] < x_flip)
					{
						if (x[forward_sweep_index] < x_flip)
						{
							half_peak[0] = x[forward_sweep_index];
							half_peak[1] = y[forward_sweep_index];
						}
						if (x[forward_sweep_index] > x_flip)
						{
							half_peak[0] = 2.0 * x_flip - x[forward_sweep_index];
							half_peak[1] = y[forward_sweep_index];
						}
					}
					if (x[0] <= x_flip)
					{
						break;
					}
					if (x[forward_sweep_index] > x_flip)
					{
						half_peak[0] = x[forward_sweep_index];
						half_peak[1] = y[forward_sweep_index];
					}
					if (x[forward_sweep_index] < x_flip)
					{
						half_peak[0] = 2.0 * x_flip - x[forward_sweep_index];
						half_peak[1] = y[forward_sweep_index];
					}
					break;
				}
				forward_sweep_index++;
			}
			for (int reverse_sweep_index = y.Length / 2 + 1; reverse_sweep_index < y.Length; reverse_sweep_index++)
			{
				if (!(Math.Abs(y[reverse_sweep_index] - half_peak_target[1]) < 5.0 * Math.Pow(10.0, exponent - 3.0)))
				{
					continue;
				}
				if (x[0] < x_flip)
				{
					if (x[reverse_sweep_index] < x_flip)
					{
						half_peak[2] = x[reverse_sweep_index];
						half_peak[3] = y[reverse_sweep_index];
					}
					if (x[reverse_sweep_index] > x_flip)
					{
						half_peak[2] = 2.0 * x_flip - x[reverse_sweep_index];
						half_peak[3] = y[reverse_sweep_index];
					}
				}
				if (x[0] <= x_flip)
				{
					break;
				}
				if (x[reverse_sweep_index] > x_flip)
				{
					half_peak[2] = x[reverse_sweep_index];
					half_peak[3] = y[reverse_sweep_index];
				}
				if (x[reverse_sweep_index] < x_flip)
				{
					half_peak[2] = 2.0 * x_flip - x[reverse_sweep_index];
					half_peak[3] = y[reverse_sweep_index];
				}
				break;
			}
		}

		/// <summary>
		/// Returns x[0] when x[1] equals x[x.Length / 2], and needs at least two samples.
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
				for (int j = 0; j < x.Length; j++)
				{
					if (x_max >= x[j])
					{
						x_max = x[j];
					}
				}
			}
			return x_max;
		}

		private double dy_max(double[] dy)
		{
			double max_dy = dy[0];
			for (int i = 0; i < dy.Length; i++)
			{
				if (max_dy <= dy[i])
				{
					max_dy = dy[i];
				}
			}
			return max_dy;
		}

		private double dy_min(double[] dy)
		{
			double min_dy = dy[0];
			for (int i = 0; i < dy.Length; i++)
			{
				if (min_dy >= dy[i])
				{
					min_dy = dy[i];
				}
			}
			return min_dy;
		}

		/// <summary>
		/// Square root of the summed squared deviations from the mean, divided by the count plus
		/// one.
		/// </summary>
		private double standard_y(double[] dy)
		{
			double sum = 0.0;
			double squared_sum = 0.0;
			for (int i = 0; i < dy.Length; i++)
			{
				sum += dy[i];
			}
			double avg = sum / (double)dy.Length;
			for (int j = 0; j < dy.Length; j++)
			{
				squared_sum += Math.Pow(dy[j] - avg, 2.0);
			}
			return Math.Sqrt(squared_sum / (double)(dy.Length + 1));
		}
	}
}
