/*
 * Converts between typed settings or result structures and raw byte buffers for the four technique
 * groups named PSCA, PSCCC, PSCP and SECMA. The encoders copy each setting's bytes into the
 * caller's buffer at a fixed start offset and length taken from this class's _start and _len
 * constants. The parameter decoders read every header value as a 4-byte float from fixed offsets.
 * The data decoders read a float count at byte 4, walk fixed-size records from byte 8, and append
 * one struct per record to the caller's list. The methods keep no state of their own besides those
 * offset constants, and none of them calls another.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace SECMGUI
{
    partial class Protocol_Analysis_up
    {
        #region----PSCA----
        //解析PSCA返回的数据
        public Boolean decode_PSCA_data(
        ref List<PSCA_data_struct> psca_input,
        PSCA_data_stream stream)
        {
            // The count is a float read in the byte order BitConverter uses on this machine. The
            // loop below truncates it to int, so 7.9 acts as 7. Bytes 0 to 3 of the stream are not
            // read by this method.
            float Datalength = BitConverter.ToSingle(stream.buffer, 4);
            // Only an exact zero returns false, and it leaves the list untouched. Any other value
            // returns true, including a negative one, although a negative count makes the bound
            // below 8 so no record is read.
            if (Datalength == 0) return false;
            // Records are 28 bytes apart, starting at byte 8, while i stays below Datalength*4+4.
            // With Datalength 7 the bound is 32, so one record is read at i = 8 and the loop stops
            // at i = 36. Reading that record's last value at +24 takes bytes 32 to 35. ToSingle
            // throws if fewer than 4 bytes remain at an offset, so the buffer must reach past the
            // last record's final value.
            for (int i = 8; i < (int)Datalength * 4 + 4; i = i + 28)
            {
                // A fresh record is made for every step, so no point shares an instance with
                // another. Any member not assigned below keeps its default.
                PSCA_data_struct data = new PSCA_data_struct();
                data.Xaxis = BitConverter.ToSingle(stream.buffer, i);
                data.Yaxis = BitConverter.ToSingle(stream.buffer, i + 4);
                data.Zaxis = BitConverter.ToSingle(stream.buffer, i + 8);
                // Offsets +12 and +20 are skipped, so five of the seven floats in each record are
                // kept: current_1 comes from +16 and current_2 from +24.
                data.current_1 = BitConverter.ToSingle(stream.buffer, i + 16);
                data.current_2 = BitConverter.ToSingle(stream.buffer, i + 24);
                // Points are appended after whatever the list already holds. The method never
                // clears it, so a caller reusing one list across calls accumulates points from
                // every buffer.
                psca_input.Add(data);
            }
            // True means only that the count was nonzero, not that any record was actually read.
            return true;
        }
        #endregion

        #region----PSCCC----
        //封装PSCCC_struct
        public void encode_PSCCC_struct(
        PSCCC_struct up,
        ref Data_stream en_output)
        {
            int i;
            // The 4-byte array allocated here is replaced by the first GetBytes result, so its
            // size sets no limit. Each later assignment likewise points at a new array sized to
            // that field's type.
            byte[] array = new byte[4];
            // Each pair of lines converts one field with BitConverter.GetBytes and copies its
            // first _len bytes into en_output.buffer starting at that field's _start offset. A
            // _len larger than the field type's byte count throws IndexOutOfRangeException; a
            // smaller one silently drops the trailing bytes.
            array = BitConverter.GetBytes(up.TechCode);
            // Only the bytes inside each start to start+len range are written, and the rest of the
            // buffer keeps its earlier contents. Fields are written in source order, so if two
            // ranges overlapped, the later field would win.
            for (i = 0; i < PSCCC_TechCode_len; i++) { en_output.buffer[PSCCC_TechCode_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.Size);
            for (i = 0; i < PSCCC_Size_len; i++) { en_output.buffer[PSCCC_Size_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.DummyResistor);
            for (i = 0; i < PSCCC_DummyResistor_len; i++) { en_output.buffer[PSCCC_DummyResistor_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.IrPara);
            for (i = 0; i < PSCCC_IrPara_len; i++) { en_output.buffer[PSCCC_IrPara_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.PotentialFilter);
            for (i = 0; i < PSCCC_PotentialFilter_len; i++) { en_output.buffer[PSCCC_PotentialFilter_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.We1ConvFilter);
            for (i = 0; i < PSCCC_We1ConvFilter_len; i++) { en_output.buffer[PSCCC_We1ConvFilter_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.We1SignalFilter);
            for (i = 0; i < PSCCC_We1SignalFilter_len; i++) { en_output.buffer[PSCCC_We1SignalFilter_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.We2ConvFilter);
            for (i = 0; i < PSCCC_We2ConvFilter_len; i++) { en_output.buffer[PSCCC_We2ConvFilter_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.We2SignalFilter);
            for (i = 0; i < PSCCC_We2SignalFilter_len; i++) { en_output.buffer[PSCCC_We2SignalFilter_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.We2Mode);
            for (i = 0; i < PSCCC_We2Mode_len; i++) { en_output.buffer[PSCCC_We2Mode_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.ConstantPotential);
            for (i = 0; i < PSCCC_ConstantPotential_len; i++) { en_output.buffer[PSCCC_ConstantPotential_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.DifferencePotential);
            for (i = 0; i < PSCCC_DifferencePotential_len; i++) { en_output.buffer[PSCCC_DifferencePotential_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.We2Sensitivity);
            for (i = 0; i < PSCCC_We2Sensitivity_len; i++) { en_output.buffer[PSCCC_We2Sensitivity_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.SwapWe1We2);
            for (i = 0; i < PSCCC_SwapWe1We2_len; i++) { en_output.buffer[PSCCC_SwapWe1We2_start + i] = array[i]; }
            // ProbePotential through MaxZDistance have no counterpart in the PSCP encoder, which
            // goes straight from SwapWe1We2 to MotorSelection. Here they are placed by PSCCC's own
            // offsets, so adding or moving one needs only its matching _start and _len pair.
            array = BitConverter.GetBytes(up.ProbePotential);
            for (i = 0; i < PSCCC_ProbePotential_len; i++) { en_output.buffer[PSCCC_ProbePotential_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.Sensitivity);
            for (i = 0; i < PSCCC_Sensitivity_len; i++) { en_output.buffer[PSCCC_Sensitivity_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.ProbePotentialPulseOn);
            for (i = 0; i < PSCCC_ProbePotentialPulseOn_len; i++) { en_output.buffer[PSCCC_ProbePotentialPulseOn_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.PulsePotential);
            for (i = 0; i < PSCCC_PulsePotential_len; i++) { en_output.buffer[PSCCC_PulsePotential_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.PulseWidth);
            for (i = 0; i < PSCCC_PulseWidth_len; i++) { en_output.buffer[PSCCC_PulseWidth_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.DelayTime);
            for (i = 0; i < PSCCC_DelayTime_len; i++) { en_output.buffer[PSCCC_DelayTime_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.ConstantCurrent);
            for (i = 0; i < PSCCC_ConstantCurrent_len; i++) { en_output.buffer[PSCCC_ConstantCurrent_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.CurrentTolerance);
            for (i = 0; i < PSCCC_CurrentTolerance_len; i++) { en_output.buffer[PSCCC_CurrentTolerance_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.MaxZIncrement);
            for (i = 0; i < PSCCC_MaxZIncrement_len; i++) { en_output.buffer[PSCCC_MaxZIncrement_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.MaxZDistance);
            for (i = 0; i < PSCCC_MaxZDistance_len; i++) { en_output.buffer[PSCCC_MaxZDistance_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.MotorSelection);
            for (i = 0; i < PSCCC_MotorSelection_len; i++) { en_output.buffer[PSCCC_MotorSelection_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.ScanDirection);
            for (i = 0; i < PSCCC_ScanDirection_len; i++) { en_output.buffer[PSCCC_ScanDirection_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.ScanDistance);
            for (i = 0; i < PSCCC_ScanDistance_len; i++) { en_output.buffer[PSCCC_ScanDistance_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.DistanceIncrement);
            for (i = 0; i < PSCCC_DistanceIncrement_len; i++) { en_output.buffer[PSCCC_DistanceIncrement_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.IncrementInterval);
            for (i = 0; i < PSCCC_IncrementInterval_len; i++) { en_output.buffer[PSCCC_IncrementInterval_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.QuietTime);
            // The method returns nothing and checks nothing. A buffer too short for any start+len
            // range throws partway through, after the earlier fields have already been written
            // into it.
            for (i = 0; i < PSCCC_QuietTime_len; i++) { en_output.buffer[PSCCC_QuietTime_start + i] = array[i]; }
        }
        //解析PSCCC_返回的参数
        public void decode_PSCCC_paramter_struct(
        ref PSCCC_parameter_struct psccc_para,
        Data_stream psccc_stream)
        {
            // Every value, techcode and result included, is read as a 4-byte float from its
            // psccc_para_*_start offset. The reads are independent, so their order does not
            // matter. Datalength is only stored here; the data decoder takes its own count from
            // byte 4 of its separate stream.
            psccc_para.techcode = BitConverter.ToSingle(psccc_stream.buffer, psccc_para_techcode_start);
            psccc_para.result = BitConverter.ToSingle(psccc_stream.buffer, psccc_para_result_start);
            psccc_para.Datalength = BitConverter.ToSingle(psccc_stream.buffer, psccc_para_Datalength_start);
            psccc_para.Ymax = BitConverter.ToSingle(psccc_stream.buffer, psccc_para_Ymax_start);
            psccc_para.Y2max = BitConverter.ToSingle(psccc_stream.buffer, psccc_para_Y2max_start);
            psccc_para.timeout = BitConverter.ToSingle(psccc_stream.buffer, psccc_para_timeout_start);
            psccc_para.secm_x = BitConverter.ToSingle(psccc_stream.buffer, psccc_para_secm_x_start);
            psccc_para.secm_y = BitConverter.ToSingle(psccc_stream.buffer, psccc_para_secm_y_start);
            psccc_para.secm_z = BitConverter.ToSingle(psccc_stream.buffer, psccc_para_secm_z_start);
        }
        //解析PSCCC返回的数据
        public Boolean decode_PSCCC_data(
        ref List<PSCCC_data_struct> psccc_input,
        PSCCC_data_stream stream)
        {
            // As in the PSCA decoder, the float count at byte 4 is truncated to int, and an exact
            // zero returns false without touching the list.
            float Datalength = BitConverter.ToSingle(stream.buffer, 4);
            if (Datalength == 0) return false;
            // Records here are 12 bytes holding X, Y and Z back to back with no skipped values.
            // Datalength 6 gives a bound of 28, so points are read at i = 8 and i = 20, and the
            // loop stops at 32.
            for (int i = 8; i < (int)Datalength * 4 + 4; i = i + 12)
            {
                PSCCC_data_struct data = new PSCCC_data_struct();
                data.Xaxis = BitConverter.ToSingle(stream.buffer, i);
                data.Yaxis = BitConverter.ToSingle(stream.buffer, i + 4);
                data.Zaxis = BitConverter.ToSingle(stream.buffer, i + 8);
                // The point is appended to the caller's list, which is never cleared here, so
                // earlier contents stay ahead of the new points.
                psccc_input.Add(data);
            }
            return true;
        }
        #endregion 

        #region----PSCP 2----
        //封装PSCP_struct
        public void encode_PSCP_struct(
        PSCP_struct up,
        ref Data_stream en_output)
        {
            int i;
            byte[] array = new byte[4];
            // Follows the same copy scheme as the PSCCC encoder, but every offset and length comes
            // from the PSCP_* constants instead.
            array = BitConverter.GetBytes(up.TechCode);
            for (i = 0; i < PSCP_TechCode_len; i++) { en_output.buffer[PSCP_TechCode_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.Size);
            for (i = 0; i < PSCP_Size_len; i++) { en_output.buffer[PSCP_Size_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.DummyResistor);
            for (i = 0; i < PSCP_DummyResistor_len; i++) { en_output.buffer[PSCP_DummyResistor_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.IrPara);
            for (i = 0; i < PSCP_IrPara_len; i++) { en_output.buffer[PSCP_IrPara_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.PotentialFilter);
            for (i = 0; i < PSCP_PotentialFilter_len; i++) { en_output.buffer[PSCP_PotentialFilter_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.We1ConvFilter);
            for (i = 0; i < PSCP_We1ConvFilter_len; i++) { en_output.buffer[PSCP_We1ConvFilter_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.We1SignalFilter);
            for (i = 0; i < PSCP_We1SignalFilter_len; i++) { en_output.buffer[PSCP_We1SignalFilter_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.We2ConvFilter);
            for (i = 0; i < PSCP_We2ConvFilter_len; i++) { en_output.buffer[PSCP_We2ConvFilter_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.We2SignalFilter);
            for (i = 0; i < PSCP_We2SignalFilter_len; i++) { en_output.buffer[PSCP_We2SignalFilter_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.We2Mode);
            for (i = 0; i < PSCP_We2Mode_len; i++) { en_output.buffer[PSCP_We2Mode_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.ConstantPotential);
            for (i = 0; i < PSCP_ConstantPotential_len; i++) { en_output.buffer[PSCP_ConstantPotential_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.DifferencePotential);
            for (i = 0; i < PSCP_DifferencePotential_len; i++) { en_output.buffer[PSCP_DifferencePotential_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.We2Sensitivity);
            for (i = 0; i < PSCP_We2Sensitivity_len; i++) { en_output.buffer[PSCP_We2Sensitivity_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.SwapWe1We2);
            for (i = 0; i < PSCP_SwapWe1We2_len; i++) { en_output.buffer[PSCP_SwapWe1We2_start + i] = array[i]; }
            // MotorSelection through QuietTime mirror the tail of the PSCCC encoder, but they are
            // written at PSCP's own constants rather than PSCCC's.
            array = BitConverter.GetBytes(up.MotorSelection);
            for (i = 0; i < PSCP_MotorSelection_len; i++) { en_output.buffer[PSCP_MotorSelection_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.ScanDirection);
            for (i = 0; i < PSCP_ScanDirection_len; i++) { en_output.buffer[PSCP_ScanDirection_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.ScanDistance);
            for (i = 0; i < PSCP_ScanDistance_len; i++) { en_output.buffer[PSCP_ScanDistance_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.DistanceIncrement);
            for (i = 0; i < PSCP_DistanceIncrement_len; i++) { en_output.buffer[PSCP_DistanceIncrement_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.IncrementInterval);
            for (i = 0; i < PSCP_IncrementInterval_len; i++) { en_output.buffer[PSCP_IncrementInterval_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.QuietTime);
            // A too-short buffer throws here just as in the other encoders, leaving the fields
            // already copied in place.
            for (i = 0; i < PSCP_QuietTime_len; i++) { en_output.buffer[PSCP_QuietTime_start + i] = array[i]; }
        }
        //解析PSCP返回的参数
        public void decode_PSCP_paramter_struct(
        ref PSCP_parameter_struct pscp_para,
        Data_stream pscp_stream)
        {
            // Reads the same nine float fields as the PSCCC parameter decoder, using the
            // pscp_para_*_start offsets. Values are stored as read, with no range or consistency
            // checks.
            pscp_para.techcode = BitConverter.ToSingle(pscp_stream.buffer, pscp_para_techcode_start);
            pscp_para.result = BitConverter.ToSingle(pscp_stream.buffer, pscp_para_result_start);
            pscp_para.Datalength = BitConverter.ToSingle(pscp_stream.buffer, pscp_para_Datalength_start);
            pscp_para.Ymax = BitConverter.ToSingle(pscp_stream.buffer, pscp_para_Ymax_start);
            pscp_para.Y2max = BitConverter.ToSingle(pscp_stream.buffer, pscp_para_Y2max_start);
            pscp_para.timeout = BitConverter.ToSingle(pscp_stream.buffer, pscp_para_timeout_start);
            pscp_para.secm_x = BitConverter.ToSingle(pscp_stream.buffer, pscp_para_secm_x_start);
            pscp_para.secm_y = BitConverter.ToSingle(pscp_stream.buffer, pscp_para_secm_y_start);
            pscp_para.secm_z = BitConverter.ToSingle(pscp_stream.buffer, pscp_para_secm_z_start);
        }
        //解析PSCP返回的数据
        public Boolean decode_PSCP_data(
        ref List<PSCP_data_struct> pscp_input,
        PSCP_data_stream stream)
        {
            float Datalength = BitConverter.ToSingle(stream.buffer, 4);
            // An exact zero count returns false and adds nothing to the list. Any other count,
            // even one too small to reach a record, returns true.
            if (Datalength == 0) return false;
            // Records are 28 bytes (seven floats) as for PSCA, with the WE1 and WE2 values at +16
            // and +24, so Datalength 14 gives a bound of 60 and two points, at i = 8 and i = 36.
            for (int i = 8; i < (int)Datalength * 4 + 4; i = i + 28)
            {
                PSCP_data_struct data = new PSCP_data_struct();
                data.Xaxis = BitConverter.ToSingle(stream.buffer, i);
                data.Yaxis = BitConverter.ToSingle(stream.buffer, i + 4);
                data.Zaxis = BitConverter.ToSingle(stream.buffer, i + 8);
                data.current_1 = BitConverter.ToSingle(stream.buffer, i + 16);
                data.current_2 = BitConverter.ToSingle(stream.buffer, i + 24);
                // Appended after existing entries; the caller clears the list if it wants only
                // this buffer's points.
                pscp_input.Add(data);
            }
            return true;
        }
        #endregion

        #region----SECMA----
        //封装SECMA_struct
        public void encode_SECMA_struct(
        SECMA_struct up,
        ref Data_stream en_output)
        {
            int i;
            byte[] array = new byte[4];
            // Uses the same per-field copy scheme with the SECMA_* offsets and lengths. The field
            // set differs from the other encoders after DelayTime.
            array = BitConverter.GetBytes(up.TechCode);
            for (i = 0; i < SECMA_TechCode_len; i++) { en_output.buffer[SECMA_TechCode_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.Size);
            for (i = 0; i < SECMA_Size_len; i++) { en_output.buffer[SECMA_Size_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.DummyResistor);
            for (i = 0; i < SECMA_DummyResistor_len; i++) { en_output.buffer[SECMA_DummyResistor_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.IrPara);
            for (i = 0; i < SECMA_IrPara_len; i++) { en_output.buffer[SECMA_IrPara_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.PotentialFilter);
            for (i = 0; i < SECMA_PotentialFilter_len; i++) { en_output.buffer[SECMA_PotentialFilter_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.We1ConvFilter);
            for (i = 0; i < SECMA_We1ConvFilter_len; i++) { en_output.buffer[SECMA_We1ConvFilter_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.We1SignalFilter);
            for (i = 0; i < SECMA_We1SignalFilter_len; i++) { en_output.buffer[SECMA_We1SignalFilter_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.We2ConvFilter);
            for (i = 0; i < SECMA_We2ConvFilter_len; i++) { en_output.buffer[SECMA_We2ConvFilter_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.We2SignalFilter);
            for (i = 0; i < SECMA_We2SignalFilter_len; i++) { en_output.buffer[SECMA_We2SignalFilter_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.We2Mode);
            for (i = 0; i < SECMA_We2Mode_len; i++) { en_output.buffer[SECMA_We2Mode_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.ConstantPotential);
            for (i = 0; i < SECMA_ConstantPotential_len; i++) { en_output.buffer[SECMA_ConstantPotential_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.DifferencePotential);
            for (i = 0; i < SECMA_DifferencePotential_len; i++) { en_output.buffer[SECMA_DifferencePotential_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.We2Sensitivity);
            for (i = 0; i < SECMA_We2Sensitivity_len; i++) { en_output.buffer[SECMA_We2Sensitivity_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.SwapWe1We2);
            for (i = 0; i < SECMA_SwapWe1We2_len; i++) { en_output.buffer[SECMA_SwapWe1We2_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.ProbePotential);
            for (i = 0; i < SECMA_ProbePotential_len; i++) { en_output.buffer[SECMA_ProbePotential_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.Sensitivity);
            for (i = 0; i < SECMA_Sensitivity_len; i++) { en_output.buffer[SECMA_Sensitivity_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.ProbePotentialPulseOn);
            for (i = 0; i < SECMA_ProbePotentialPulseOn_len; i++) { en_output.buffer[SECMA_ProbePotentialPulseOn_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.PulsePotential);
            for (i = 0; i < SECMA_PulsePotential_len; i++) { en_output.buffer[SECMA_PulsePotential_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.PulseWidth);
            for (i = 0; i < SECMA_PulseWidth_len; i++) { en_output.buffer[SECMA_PulseWidth_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.DelayTime);
            for (i = 0; i < SECMA_DelayTime_len; i++) { en_output.buffer[SECMA_DelayTime_start + i] = array[i]; }
            // StopCurrentMode, HighAbsoluteCurrent and LowAbsoluteCurrent take the place of
            // PSCCC's ConstantCurrent, CurrentTolerance and Z-limit fields.
            array = BitConverter.GetBytes(up.StopCurrentMode);
            for (i = 0; i < SECMA_StopCurrentMode_len; i++) { en_output.buffer[SECMA_StopCurrentMode_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.HighAbsoluteCurrent);
            for (i = 0; i < SECMA_HighAbsoluteCurrent_len; i++) { en_output.buffer[SECMA_HighAbsoluteCurrent_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.LowAbsoluteCurrent);
            for (i = 0; i < SECMA_LowAbsoluteCurrent_len; i++) { en_output.buffer[SECMA_LowAbsoluteCurrent_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.MotorSelection);
            for (i = 0; i < SECMA_MotorSelection_len; i++) { en_output.buffer[SECMA_MotorSelection_start + i] = array[i]; }
            // LongTravelDirection, XDistance, YDistance and MotoSpeed stand where the PSCCC and
            // PSCP encoders write ScanDirection and ScanDistance.
            array = BitConverter.GetBytes(up.LongTravelDirection);
            for (i = 0; i < SECMA_LongTravelDirection_len; i++) { en_output.buffer[SECMA_LongTravelDirection_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.XDistance);
            for (i = 0; i < SECMA_XDistance_len; i++) { en_output.buffer[SECMA_XDistance_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.YDistance);
            for (i = 0; i < SECMA_YDistance_len; i++) { en_output.buffer[SECMA_YDistance_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.MotoSpeed);
            for (i = 0; i < SECMA_MotoSpeed_len; i++) { en_output.buffer[SECMA_MotoSpeed_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.DistanceIncrement);
            for (i = 0; i < SECMA_DistanceIncrement_len; i++) { en_output.buffer[SECMA_DistanceIncrement_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.IncrementInterval);
            for (i = 0; i < SECMA_IncrementInterval_len; i++) { en_output.buffer[SECMA_IncrementInterval_start + i] = array[i]; }
            array = BitConverter.GetBytes(up.QuietTime);
            for (i = 0; i < SECMA_QuietTime_len; i++) { en_output.buffer[SECMA_QuietTime_start + i] = array[i]; }
            // BackToInitialPosition is written after QuietTime and has no counterpart in the other
            // encoders in this class.
            array = BitConverter.GetBytes(up.BackToInitialPosition);
            for (i = 0; i < SECMA_BackToInitialPosition_len; i++) { en_output.buffer[SECMA_BackToInitialPosition_start + i] = array[i]; }
        }
        //解析SECMA_返回的参数
        public void decode_SECMA_paramter_struct(
        ref SECMA_parameter_struct secma_para,
        Data_stream secma_stream)
        {
            // Thirteen values are each read as a 4-byte float. Unlike the PSCCC and PSCP headers,
            // this one carries X, Y and Z extremes plus x_inc and y_inc, and it has only secm_z of
            // the three position values. The source order of the reads need not match the order of
            // the offsets in the buffer.
            secma_para.techcode = BitConverter.ToSingle(secma_stream.buffer, secma_para_techcode_start);
            secma_para.result = BitConverter.ToSingle(secma_stream.buffer, secma_para_result_start);
            secma_para.Xmax = BitConverter.ToSingle(secma_stream.buffer, secma_para_Xmax_start);
            secma_para.Xmin = BitConverter.ToSingle(secma_stream.buffer, secma_para_Xmin_start);
            secma_para.Datalength = BitConverter.ToSingle(secma_stream.buffer, secma_para_Datalength_start);
            secma_para.Ymax = BitConverter.ToSingle(secma_stream.buffer, secma_para_Ymax_start);
            secma_para.Ymin = BitConverter.ToSingle(secma_stream.buffer, secma_para_Ymin_start);
            secma_para.timeout = BitConverter.ToSingle(secma_stream.buffer, secma_para_timeout_start);
            secma_para.secm_z = BitConverter.ToSingle(secma_stream.buffer, secma_para_secm_z_start);
            secma_para.Zmax = BitConverter.ToSingle(secma_stream.buffer, secma_para_Zmax_start);
            secma_para.Zmin = BitConverter.ToSingle(secma_stream.buffer, secma_para_Zmin_start);
            secma_para.x_inc = BitConverter.ToSingle(secma_stream.buffer, secma_para_x_inc_start);
            secma_para.y_inc = BitConverter.ToSingle(secma_stream.buffer, secma_para_y_inc_start);
        }
        //解析SECMA返回的数据
        public Boolean decode_SECMA_data(
        ref List<SECMA_data_struct> secma_input,
        SECMA_data_stream stream)
        {
            // Takes the count from byte 4, truncated to int by the loop, exactly as the other data
            // decoders do.
            float Datalength = BitConverter.ToSingle(stream.buffer, 4);
            // An exact zero count returns false before any record is read.
            if (Datalength == 0) return false;
            // Records are 12 bytes holding X, Y and then current_1 at +8, with no Z value.
            // Datalength 9 gives a bound of 40, so points are read at i = 8, 20 and 32, and the
            // loop stops at 44.
            for (int i = 8; i < (int)Datalength * 4 + 4; i = i + 12)
            {
                SECMA_data_struct data = new SECMA_data_struct();
                data.Xaxis = BitConverter.ToSingle(stream.buffer, i);
                data.Yaxis = BitConverter.ToSingle(stream.buffer, i + 4);
                data.current_1 = BitConverter.ToSingle(stream.buffer, i + 8);
                // Appended to the caller's list without clearing it, the same as the other data
                // decoders.
                secma_input.Add(data);
            }
            // True means the count was nonzero; a negative count still returns true having read
            // nothing.
            return true;
        }
        #endregion
    }
}
