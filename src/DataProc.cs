using System;
using System.Collections.Generic;
using System.Linq;

namespace SECMGUI
{
    /// <summary>
    /// Helpers for curves sampled at a fixed step. Each returns a new list and leaves the input
    /// unchanged.
    /// </summary>
    class DataProc
    {
        /// <summary>
        /// 求在某一点的导数
        /// </summary>
        /// <param name="alist"></param>
        /// <param name="distance"></param>
        /// <returns></returns>
        public List<double> Derivatives(List<double> alist, double distance)
        {
            List<double> a = new List<double>(alist.Count);
            for (int i = 0; i < alist.Count - 1; i++)
            {
                a.Add((alist[i + 1] - alist[i]) / distance);
            }
            // The last point has no next one and keeps the step before it, so that every point
            // of the curve gets a value.
            if (a.Count > 0)
            {
                a.Add(a[a.Count - 1]);
            }
            return a;
        }
        /// <summary>
        /// 移动平滑
        /// </summary>
        /// <param name="alist"></param>
        /// <param name="distance">要平滑的数目</param>
        /// <returns></returns>
        public List<double> Smooth(List<double> alist, double distance)
        {
            List<double> a = new List<double>(alist.Count);
            // The half-width is truncated. A window of 5 gives num=2, so each middle point
            // averages 5 values.
            int num = (int)distance / 2;
            // The leading edge uses centred windows that shrink toward the start: point 0 averages
            // 1 value, point 1 averages 3 values.
            for (int i = 0; i < num; i++)
            {
                double sum = 0;
                for (int j = 0; j <= i + i; j++)
                {
                    sum += alist[j];
                }
                a.Add(sum / (2 * i + 1));
            }
            for (int i = num; i < alist.Count - num; i++)
            {
                double sum = 0;
                for (int j = i - num; j <= i + num; j++)
                {
                    sum += alist[j];
                }
                // The window holds 2 * num + 1 values: 5 for a count of 4 or 5.
                a.Add(sum / (2 * num + 1));
            }
            // The trailing edge mirrors the leading edge, so the output length equals the input
            // length when the list holds at least 2*num values.
            for (int i = num; i > 0; i--)
            {
                double sum = 0;
                for (int j = alist.Count - 2 * i + 1; j < alist.Count; j++)
                {
                    sum += alist[j];
                }
                a.Add(sum / (2 * i - 1));
            }
            return a;
        }
        /// <summary>
        /// 积分
        /// </summary>
        /// <param name="alist"></param>
        /// <returns></returns>
        public List<double> Integration(List<double> alist, double distance)
        {
            List<double> a = new List<double>(alist.Count);
            a.Add(0);
            for (int i = 1; i < alist.Count; i++)
            {
                a.Add(a[i - 1] + (alist[i - 1] + alist[i]) * distance * 0.5);
            }
            return a;
        }

    }
}
