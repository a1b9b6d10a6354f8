using System;

namespace JALVAREX
{
	/// <summary>
	/// Locates up to four derivative-threshold points on a forward/backward sweep, then the peaks
	/// and half-peaks between them. x is modified in place: after the turning point it is mirrored.
	/// </summary>
	internal class find_s_peak
	{
		public void find_peak(double[] x, double[] y, ref double[] peak_x, ref double[] peak_y, ref double[] half_peak)
		{
			// Decimation factor: every 10 raw points become one point, so inputs need well over 10
			// points per half sweep.
			int num = 10;
			double num2 = max_x(x);
			// Threshold as a fraction of the derivative range (max minus min); 0.01 means 1% of
			// that span.
			double num3 = 0.01;
			int num4 = 0;
			int num5 = 0;
			// From the first sample equal to the turning value onward, x is reflected about it,
			// e.g. turn 0.5, x 0.4 becomes 0.6, so the return sweep continues monotonically.
			while (num5 < x.Length)
			{
				if (x[num5] == num2)
				{
					num4 = 1;
				}
				if (num4 == 1)
				{
					x[num5] = num2 * 2.0 - x[num5];
				}
				num5++;
			}
			// Integer division drops the trailing x.Length % 10 samples; 105 points give 10
			// decimated points.
			double[] array = new double[x.Length / num];
			double[] array2 = new double[y.Length / num];
			int num6 = 0;
			int num7 = 0;
			// Takes the first x of each block of 10, while y below is the block mean.
			for (int i = 0; i < x.Length - x.Length % num; i += num)
			{
				array[num6] = x[i];
				num6++;
			}
			int num8 = 0;
			while (num8 < y.Length - y.Length % num)
			{
				double num9 = 0.0;
				for (int j = 0; j < num; j++)
				{
					num9 += y[num8 + j];
				}
				array2[num7] = num9 / (double)num;
				num7++;
				num8 += num;
			}
			// Derivatives have one fewer entry than the decimated data; array3 holds the x at the
			// right end of each difference.
			double[] array3 = new double[array.Length - 1];
			double[] array4 = new double[array2.Length - 1];
			int num10 = 0;
			int num11 = 0;
			for (int k = 1; k < array.Length; k++)
			{
				array3[num10] = array[k];
				num10++;
			}
			int num12 = 0;
			while (num12 < array2.Length - 1)
			{
				// Sweep direction is judged from x[1] against the middle sample, which is already
				// mirrored; the sign of dx is flipped so the slope is measured along the scan.
				if (x[1] > x[x.Length / 2])
				{
					array4[num11] = (array2[num12 + 1] - array2[num12]) / (array[num12] - array[num12 + 1]);
					num11++;
				}
				if (x[1] < x[x.Length / 2])
				{
					array4[num11] = (array2[num12 + 1] - array2[num12]) / (array[num12 + 1] - array[num12]);
					num11++;
				}
				num12++;
			}
			double[] array5 = new double[4];
			double[] array6 = new double[4];
			int num13 = 0;
			double num14 = dy_max(array4);
			double num15 = dy_min(array4);
			// Compares the start of the averaged current with its midpoint to decide whether the
			// first half rises or falls, which sets the sign each search looks for.
			if (array2[0] < array2[(array2.Length - 1) / 2])
			{
				// Each search skips 5 to 6 points next to the ends and the midpoint, so edge and
				// turning-point slopes are ignored.
				int l = 5;
				while (l < (array3.Length - 1) / 2)
				{
					if (array4[l] / (num14 - num15) > num3)
					{
						array5[num13] = array3[l];
						array6[num13] = array4[l];
						num13++;
						break;
					}
					l++;
				}
				// Second search runs backward from the midpoint, giving the last crossing of the
				// first half.
				for (int num16 = (array3.Length - 1) / 2 - 6; num16 > 0; num16--)
				{
					if (array4[num16] / (num14 - num15) > num3)
					{
						array5[num13] = array3[num16];
						array6[num13] = array4[num16];
						num13++;
						break;
					}
				}
				for (int m = (array3.Length - 1) / 2 + 5; m < array4.Length; m++)
				{
					if (array4[m] / (num14 - num15) < -1.0 * num3)
					{
						array5[num13] = array3[m];
						array6[num13] = array4[m];
						num13++;
						break;
					}
				}
				for (int num17 = array4.Length - 6; num17 > (array4.Length - 1) / 2; num17--)
				{
					if (array4[num17] / (num14 - num15) < -1.0 * num3)
					{
						array5[num13] = array3[num17];
						array6[num13] = array4[num17];
						num13++;
						break;
					}
				}
			}
			if (array2[0] > array2[(array2.Length - 1) / 2])
			{
				int num18 = 5;
				while (num18 < (array3.Length - 1) / 2)
				{
					if (array4[num18] / (num14 - num15) < -1.0 * num3)
					{
						array5[num13] = array3[num18];
						array6[num13] = array4[num18];
						num13++;
						break;
					}
					num18++;
				}
				for (int num19 = (array3.Length - 1) / 2 - 6; num19 > 0; num19--)
				{
					if (array4[num19] / (num14 - num15) < -1.0 * num3)
					{
						array5[num13] = array3[num19];
						array6[num13] = array4[num19];
						num13++;
						break;
					}
				}
				for (int num20 = (array3.Length - 1) / 2 + 5; num20 < array4.Length; num20++)
				{
					if (array4[num20] / (num14 - num15) > num3)
					{
						array5[num13] = array3[num20];
						array6[num13] = array4[num20];
						num13++;
						break;
					}
				}
				for (int num21 = array4.Length - 6; num21 > (array4.Length - 1) / 2; num21--)
				{
					if (array4[num21] / (num14 - num15) > num3)
					{
						array5[num13] = array3[num21];
						array6[num13] = array4[num21];
						num13++;
						break;
					}
				}
			}
			// Indices are stored at 0, 2, 4, 6; odd slots of peak_x and peak_y are filled with
			// slopes below, so both output arrays need at least 8 entries.
			int[] array7 = new int[8];
			int num22 = 0;
			for (int n = 0; n < x.Length; n++)
			{
				for (int num23 = 0; num23 < num13; num23++)
				{
					// Exact double match works because array5 values were copied from x itself; only
					// the num13 filled slots are compared.
					if (x[n] != array5[num23])
					{
						continue;
					}
					array7[num22] = n;
					if (x[0] < num2)
					{
						if (x[n] < num2)
						{
							peak_x[num22] = x[n];
							peak_y[num22] = y[n];
						}
						if (x[n] > num2)
						{
							// Undoes the mirror so the reported potential is the real one.
							peak_x[num22] = 2.0 * num2 - x[n];
							peak_y[num22] = y[n];
						}
					}
					if (x[0] > num2)
					{
						if (x[n] > num2)
						{
							peak_x[num22] = x[n];
							peak_y[num22] = y[n];
						}
						if (x[n] < num2)
						{
							peak_x[num22] = 2.0 * num2 - x[n];
							peak_y[num22] = y[n];
						}
					}
					num22 += 2;
				}
			}
			double[] array8 = new double[8];
			for (int num24 = 0; num24 < array7.Length; num24++)
			{
				// Slope over two raw samples before the point for slots 0 and 4, after the point
				// for 2 and 6; this needs index at least 2 and at most Length-3.
				if ((num24 == 0 || num24 == 4) && num24 < num22)
				{
					array8[num24] = (y[array7[num24]] - y[array7[num24] - 2]) / (x[array7[num24]] - x[array7[num24] - 2]);
					if (x[0] < num2)
					{
						if (x[array7[num24]] < num2)
						{
							peak_x[num24 + 1] = (peak_y[num24 + 1] = array8[num24]);
						}
						if (x[array7[num24]] > num2)
						{
							peak_x[num24 + 1] = (peak_y[num24 + 1] = -1.0 * array8[num24]);
						}
					}
					if (x[0] > num2)
					{
						if (x[array7[num24]] > num2)
						{
							peak_x[num24 + 1] = (peak_y[num24 + 1] = array8[num24]);
						}
						if (x[array7[num24]] < num2)
						{
							peak_x[num24 + 1] = (peak_y[num24 + 1] = -1.0 * array8[num24]);
						}
					}
				}
				if (num24 == 2 || num24 == 6)
				{
					array8[num24] = (y[array7[num24]] - y[array7[num24] + 2]) / (x[array7[num24]] - x[array7[num24] + 2]);
					if (x[0] < num2)
					{
						if (x[array7[num24]] < num2)
						{
							peak_x[num24 + 1] = (peak_y[num24 + 1] = array8[num24]);
						}
						if (x[array7[num24]] > num2)
						{
							peak_x[num24 + 1] = (peak_y[num24 + 1] = -1.0 * array8[num24]);
						}
					}
					if (x[0] > num2)
					{
						if (x[array7[num24]] > num2)
						{
							peak_x[num24 + 1] = (peak_y[num24 + 1] = array8[num24]);
						}
						if (x[array7[num24]] < num2)
						{
							peak_x[num24 + 1] = (peak_y[num24 + 1] = -1.0 * array8[num24]);
						}
					}
				}
			}
			// The tolerance for half-peak matching scales with the order of magnitude of the
			// derivative spread: truncated log10 of sigma, e.g. sigma 0.02 gives exponent -1,
			// tolerance 5e-4.
			double num25 = standard_y(array4);
			double num26 = Math.Log10(num25);
			double num27 = Math.Truncate(num26);
			double[] array9 = new double[2];
			// Half-peak targets are midpoints in current between the two points of each half
			// sweep.
			array9[0] = y[array7[0]] + (y[array7[2]] - y[array7[0]]) / 2.0;
			array9[1] = y[array7[6]] + (y[array7[4]] - y[array7[6]]) / 2.0;
			int num28 = 0;
			// First half of raw data is searched for the forward half-peak, indices past the
			// middle for the reverse one; the first sample within tolerance wins.
			while (num28 < y.Length / 2)
			{
				if (Math.Abs(array9[0] - y[num28]) < 5.0 * Math.Pow(10.0, num27 - 3.0))
				{
					if (x[0] < num2)
					{
						if (x[num28] < num2)
						{
							half_peak[0] = x[num28];
							half_peak[1] = y[num28];
						}
						if (x[num28] > num2)
						{
							half_peak[0] = 2.0 * num2 - x[num28];
							half_peak[1] = y[num28];
						}
					}
					if (x[0] <= num2)
					{
						break;
					}
					if (x[num28] > num2)
					{
						half_peak[0] = x[num28];
						half_peak[1] = y[num28];
					}
					if (x[num28] < num2)
					{
						half_peak[0] = 2.0 * num2 - x[num28];
						half_peak[1] = y[num28];
					}
					break;
				}
				num28++;
			}
			for (int num29 = y.Length / 2 + 1; num29 < y.Length; num29++)
			{
				if (!(Math.Abs(y[num29] - array9[1]) < 5.0 * Math.Pow(10.0, num27 - 3.0)))
				{
					continue;
				}
				if (x[0] < num2)
				{
					if (x[num29] < num2)
					{
						half_peak[2] = x[num29];
						half_peak[3] = y[num29];
					}
					if (x[num29] > num2)
					{
						half_peak[2] = 2.0 * num2 - x[num29];
						half_peak[3] = y[num29];
					}
				}
				if (x[0] <= num2)
				{
					break;
				}
				if (x[num29] > num2)
				{
					half_peak[2] = x[num29];
					half_peak[3] = y[num29];
				}
				if (x[num29] < num2)
				{
					half_peak[2] = 2.0 * num2 - x[num29];
					half_peak[3] = y[num29];
				}
				break;
			}
		}

		/// <summary>
		/// Returns the turning potential: the maximum for an increasing start, the minimum for a
		/// decreasing start.
		/// </summary>
		private double max_x(double[] x)
		{
			double num = x[0];
			if (x[1] < x[x.Length / 2])
			{
				for (int i = 0; i < x.Length; i++)
				{
					if (num <= x[i])
					{
						num = x[i];
					}
				}
			}
			if (x[1] > x[x.Length / 2])
			{
				for (int j = 0; j < x.Length; j++)
				{
					if (num >= x[j])
					{
						num = x[j];
					}
				}
			}
			return num;
		}

		private double dy_max(double[] dy)
		{
			double num = dy[0];
			for (int i = 0; i < dy.Length; i++)
			{
				if (num <= dy[i])
				{
					num = dy[i];
				}
			}
			return num;
		}

		private double dy_min(double[] dy)
		{
			double num = dy[0];
			for (int i = 0; i < dy.Length; i++)
			{
				if (num >= dy[i])
				{
					num = dy[i];
				}
			}
			return num;
		}

		/// <summary>
		/// Divides by n+1, not n or n-1, so the value is slightly below the usual standard
		/// deviation.
		/// </summary>
		private double standard_y(double[] dy)
		{
			double num = 0.0;
			double num2 = 0.0;
			for (int i = 0; i < dy.Length; i++)
			{
				num += dy[i];
			}
			double num3 = num / (double)dy.Length;
			for (int j = 0; j < dy.Length; j++)
			{
				num2 += Math.Pow(dy[j] - num3, 2.0);
			}
			return Math.Sqrt(num2 / (double)(dy.Length + 1));
		}
	}
}
