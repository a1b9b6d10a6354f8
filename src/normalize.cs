/*
 * Rescales the first size values of List_in linearly into [-1, 1], writing into List_out at the
 * same indices; inputs 2, 4, 6 give -1, 0, 1.
 */
using System.Collections.Generic;

namespace SECMGUI
{
    class normalize
    {
        /// <summary>
        /// List_out must already hold size elements, as it is written by index; a range of at most
        /// 0.00001 sets every output to -1.
        /// </summary>
        normalize(List<double> List_in, int size, List<double> List_out)
        {
            double h = 1;
            double l = -1;
            double min = 0.00001;
            int i = 0;
            double maxvalue = 0.0, minvalue = 0.0;

            minvalue = List_in[0];
            maxvalue = List_in[0];
            for (i = 0; i < size; i++)
            {
                if (minvalue > List_in[i])
                {
                    minvalue = List_in[i];
                }
                if (maxvalue < List_in[i])
                {
                    maxvalue = List_in[i];
                }
            }
            for (i = 0; i < size; i++)
            {
                if (maxvalue - minvalue > min)
                {
                    List_out[i] = (List_in[i] - minvalue) / (maxvalue - minvalue) * (h - l) + l;
                }
                else
                {
                    List_out[i] = l;
                }
            }


        }
    }
}
