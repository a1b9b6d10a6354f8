/*
 * Stores thirteen strings, each written by one Set method and read back by its matching Get
 * method, with no checks, conversion or link between fields.
 */
using System.IO.Ports;

namespace SECMGUI
{
    public class TechData
    {
        /// <summary>
        /// Every field stays null until its setter runs, so a Get before the matching Set returns
        /// null.
        /// </summary>
        private string Tech;
        private string TechName;
        private string XAxis;
        private string YAxis;
        private string Y2Axis;
        private string ParaLink;
        private string Result1;
        private string Result2;
        private string X;
        private string Y;
        private string Z;
        /// <summary>
        /// Y22Axis and Result22 are kept apart from Y2Axis and Result2; setting one pair leaves the
        /// other unchanged.
        /// </summary>
        private string Y22Axis;
        private string Result22;
        /// <summary>
        /// Setters store the value as given, so passing null clears a previously stored value.
        /// </summary>
        public void SetY22Axis(string aY22Axis)
        {
            Y22Axis = aY22Axis;
        }
        public string GetY22Axis()
        {
            return(Y22Axis);
        }
        public void SetResult22(string aResult22)
        {
            Result22 = aResult22;
        }
        public string GetResult22()
        {
            return (Result22);
        }
        public void SetTech(string aTech)
        {
            Tech = aTech;
        }
        public string GetTech()
        {
            return Tech;
        }
        public void SetTechName(string aTechName)
        {
            TechName = aTechName;
        }
        public string GetTechName()
        {
            return TechName;
        }
        public void SetXAxis(string aXAxis)
        {
            XAxis = aXAxis;
        }
        public string GetXAxis()
        {
            return XAxis;
        }
        public void SetYAxis(string aYAxis)
        {
            YAxis = aYAxis;
        }
        public string GetYAxis()
        {
            return YAxis;
        }
        public void SetY2Axis(string aY2Axis)
        {
            Y2Axis = aY2Axis;
        }
        public string GetY2Axis()
        {
            return Y2Axis;
        }
        public void SetParaLink(string aParaLink)
        {
            ParaLink = aParaLink;
        }
        public string GetParaLink()
        {
            return ParaLink;
        }
        public void SetResult1(string aResult1)
        {
            Result1 = aResult1;
        }
        public string GetResult1()
        {
            return Result1;
        }
        public void SetResult2(string aResult2)
        {
            Result2 = aResult2;
        }
        public string GetResult2()
        {
            return Result2;
        }
        /// <summary>
        /// X, Y and Z are held as strings like the rest; nothing here parses them, so callers
        /// needing numbers must convert them.
        /// </summary>
        public void SetX(string aX)
        {
            X = aX;
        }
        public string GetX()
        {
            return X;
        }
        public void SetY(string aY)
        {
            Y = aY;
        }
        public string GetY()
        {
            return Y;
        }
        public void SetZ(string aZ)
        {
            Z = aZ;
        }
        public string GetZ()
        {
            return Z;
        }
    }
}
