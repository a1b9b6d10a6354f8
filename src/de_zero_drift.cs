/*
 * Subtracts the mean of the first in_size input values from each of them, writing each result to
 * the same position in List_out.
 */
using System.Collections.Generic;

namespace SECMGUI
{
    class de_zero_drift
    {
        de_zero_drift (List<double> List_in, int in_size, List<double> List_out)
	{
		int i;
        double sum = 0;

        for (i = 0; i < in_size; i++)
                  sum += List_in[i];
        sum /= in_size;

		for (i = 0; i < in_size; i++)
			List_out[i] = List_in[i] - sum;
	}
    }
}
