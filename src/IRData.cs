/*
 * Stores one scan's iR measurement values in private fields that are reached only through matching
 * get/set method pairs. No method checks, derives or links values, so setters accept any float,
 * including negative or NaN, and any consistency between fields is left to callers.
 */
namespace SECMGUI
{
    // the iR meatsurement data of each scan
    public class IRData
    {
        /// <summary>
        /// Until set, each float field reads 0 and each bool reads false, because the class has no
        /// constructor or field initializers.
        /// </summary>
        float irr; //current inhibition ratio
        float persent_back;
        float rc; // current rc
        float potential;
        float amplitude;
        float persent_go;
        float overshoot;
        float sensitivity;
        float irr_manual; // 30 s later
        /// <summary>
        /// is_once and is_manual are plain flags. Setting either one changes neither irr nor
        /// irr_manual, so callers decide which ratio to use.
        /// </summary>
        bool is_once; //only get one set of ir data
        bool is_manual; // using manual irr
        float irPara; // this used to calculate IRR

        public float getPotential()
        {
            return potential;
        }

        public void setPotential(float aPotential)
        {
            potential = aPotential;
        }

        public float getAmplitude()
        {
            return amplitude;
        }


        public void setAmplitude(float aAmplitude)
        {
            amplitude = aAmplitude;
        }

        public float getPersent_go()
        {
            return persent_go;
        }

        public void setPersent_go(float aPersent_go)
        {
            persent_go = aPersent_go;
        }

        public float getPersent_back()
        {
            return persent_back;
        }

        public void setPersent_back(float aPersent_back)
        {
            persent_back = aPersent_back;
        }

        public float getOvershoot()
        {
            return overshoot;
        }

        public void setOvershoot(float aOvershoot)
        {
            overshoot = aOvershoot;
        }

        public float getSensitivity()
        {
            return sensitivity;
        }

        public void setSensitivity(float aSensitivity)
        {
            sensitivity = aSensitivity;
        }

        public float getIrr_manual()
        {
            return irr_manual;
        }

        public void setIrr_manual(float aIrr_manual)
        {
            irr_manual = aIrr_manual;
        }

        public bool getIsOnce()
        {
            return is_once;
        }

        public void setIsOnce(bool aIsOnce)
        {
            is_once = aIsOnce;
        }

        /// <summary>
        /// getIsMannual and setIsMannual are the only way to read or write is_manual.
        /// </summary>
        public bool getIsMannual()
        {
            return is_manual;
        }

        public void setIsMannual(bool aIsMannual)
        {
            is_manual = aIsMannual;
        }

        public float getIrr()
        {
            return irr;
        }
        /// <summary>
        /// Writing irr leaves irr_manual, rc and irPara unchanged, since every field is stored on
        /// its own.
        /// </summary>
        public void setIrr(float aIrr)
        {
            irr = aIrr;
        }
        public float getRc()
        {
            return rc;
        }
        public void setRc(float aRc)
        {
            rc = aRc;
        }
        public float getIrPara()
        {
            return irPara;
        }

        /// <summary>
        /// Setting irPara only stores the value, and irr keeps its old value until setIrr is
        /// called.
        /// </summary>
        public void setIrPara(float aIrPara)
        {
            irPara = aIrPara;
        }
    }

}
