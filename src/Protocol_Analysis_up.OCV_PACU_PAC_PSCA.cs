/*
 * Converts between in-memory parameter records and byte buffers for four measurement modes, named
 * OCV, PACU, PAC and PSCA. Each encode method copies every field of a settings record into fixed
 * slots of a Data_stream buffer, with slot positions and widths taken from paired _start and _len
 * members of the class. Each decode_*_paramter_struct reads 4-byte floats at fixed offsets into a
 * result header record, and each decode_*_data turns a sample buffer into a list of points. No
 * state is kept between calls, so the methods can run in any order, but every buffer must cover
 * each offset touched or indexing and BitConverter throw. Byte order is the running machine's,
 * since BitConverter is used with no conversion.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace SECMGUI
{
    partial class Protocol_Analysis_up
    {
        /// <summary>
        /// Writes each field of up into en_output.buffer in place. The buffer is neither allocated
        /// nor cleared here, so bytes outside the listed slots keep whatever the caller left there.
        /// For each field, BitConverter.GetBytes yields the value's bytes in machine order, and the
        /// loop copies the first _len of them starting at _start. A _len larger than the value's
        /// byte count throws IndexOutOfRangeException; a smaller one keeps only the leading bytes,
        /// which are the low-order bytes on a little-endian machine.
        /// </summary>
        public void encode_OCV_struct(OCV_struct up, ref Data_stream en_output)
        {
            // start is reused as the counter for every copy loop, and each for-initializer resets
            // it to zero, so its value between loops never matters.
            int start = 0;
            // Worked example of one copy: if the start member were 8 and the length member 4, the
            // loop would write temp_up[0..3] to buffer[8] through buffer[11].
            byte[] temp_up = BitConverter.GetBytes(up.TechCode);
            // The loop bound comes from the length member, not from temp_up.Length, so the two
            // must agree for the field's type or the copy either overruns temp_up or drops bytes.
            for (start = 0; start < OCV_TechCode_len; start++)
            {
                en_output.buffer[OCV_TechCode_start + start] = temp_up[start];
            }

            // temp_up is replaced by a new array for each field; nothing from the previous field's
            // bytes carries over.
            temp_up = BitConverter.GetBytes(up.Size);
            for (start = 0; start < OCV_Size_len; start++)
            {
                en_output.buffer[OCV_Size_start + start] = temp_up[start];
            }

            // Slots are addressed by absolute offset, not by a running cursor, so the order of
            // these blocks does not shape the layout; if two slots were ever to overlap, the block
            // written later would win.
            temp_up = BitConverter.GetBytes(up.DummyResistor);
            for (start = 0; start < OCV_DummyResistor_len; start++)
            {
                en_output.buffer[OCV_DummyResistor_start + start] = temp_up[start];
            }

            // Each block follows the same read-convert-copy pattern. Adding a field to the layout
            // means adding a block with its own start and length members; the position of the new
            // block in this method does not matter.
            temp_up = BitConverter.GetBytes(up.IrPara);
            for (start = 0; start < OCV_IrPara_len; start++)
            {
                en_output.buffer[OCV_IrPara_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.PotentialFilter);
            for (start = 0; start < OCV_PotentialFilter_len; start++)
            {
                en_output.buffer[OCV_PotentialFilter_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.We1ConvFilter);
            for (start = 0; start < OCV_We1ConvFilter_len; start++)
            {
                en_output.buffer[OCV_We1ConvFilter_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.We1SignalFilter);
            for (start = 0; start < OCV_We1SignalFilter_len; start++)
            {
                en_output.buffer[OCV_We1SignalFilter_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.We2ConvFilter);
            for (start = 0; start < OCV_We2ConvFilter_len; start++)
            {
                en_output.buffer[OCV_We2ConvFilter_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.We2SignalFilter);
            for (start = 0; start < OCV_We2SignalFilter_len; start++)
            {
                en_output.buffer[OCV_We2SignalFilter_start + start] = temp_up[start];
            }

            // We2Mode through SwapWe1We2 are also written by the PACU, PAC and PSCA encoders, each
            // to its own mode-specific offsets.
            temp_up = BitConverter.GetBytes(up.We2Mode);
            for (start = 0; start < OCV_We2Mode_len; start++)
            {
                en_output.buffer[OCV_We2Mode_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.ConstantPotential);
            for (start = 0; start < OCV_ConstantPotential_len; start++)
            {
                en_output.buffer[OCV_ConstantPotential_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.DifferencePotential);
            for (start = 0; start < OCV_DifferencePotential_len; start++)
            {
                en_output.buffer[OCV_DifferencePotential_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.We2Sensitivity);
            for (start = 0; start < OCV_We2Sensitivity_len; start++)
            {
                en_output.buffer[OCV_We2Sensitivity_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.SwapWe1We2);
            for (start = 0; start < OCV_SwapWe1We2_len; start++)
            {
                en_output.buffer[OCV_SwapWe1We2_start + start] = temp_up[start];
            }

            // RunTime, SampleInterval, HighLimitPotential and LowLimitPotential are the fields
            // only this OCV encoder writes; everything above them is shared with the other three
            // encoders.
            temp_up = BitConverter.GetBytes(up.RunTime);
            for (start = 0; start < OCV_RunTime_len; start++)
            {
                en_output.buffer[OCV_RunTime_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.SampleInterval);
            for (start = 0; start < OCV_SampleInterval_len; start++)
            {
                en_output.buffer[OCV_SampleInterval_start + start] = temp_up[start];
            }

            // HighLimitPotential and LowLimitPotential are copied as given; no check here that the
            // high value exceeds the low one.
            temp_up = BitConverter.GetBytes(up.HighLimitPotential);
            for (start = 0; start < OCV_HighLimitPotential_len; start++)
            {
                en_output.buffer[OCV_HighLimitPotential_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.LowLimitPotential);
            for (start = 0; start < OCV_LowLimitPotential_len; start++)
            {
                en_output.buffer[OCV_LowLimitPotential_start + start] = temp_up[start];
            }
        }

        /// <summary>
        /// Fills the OCV result header from ocv_stream.buffer, reading a 4-byte float at each fixed
        /// offset. ToSingle throws when an offset plus four runs past the end of the buffer. Only
        /// the eight fields assigned here change, so any other members of ocv_para keep their
        /// earlier values. This header carries Xmax and Xmin, while the other three modes carry
        /// secm_x, secm_y and secm_z instead. Datalength arrives as a float, like every other
        /// field.
        /// </summary>
        public void decode_OCV_paramter_struct(ref OCV_parameter_struct ocv_para, Data_stream ocv_stream)
        {
            // techcode and result are read back as floats; callers that compare them with
            // whole-number codes rely on those values being exact in single precision.
            ocv_para.techcode = BitConverter.ToSingle(ocv_stream.buffer, ocv_para_techcode_start);
            ocv_para.result = BitConverter.ToSingle(ocv_stream.buffer, ocv_para_result_start);
            ocv_para.Xmax = BitConverter.ToSingle(ocv_stream.buffer, ocv_para_Xmax_start);
            ocv_para.Xmin = BitConverter.ToSingle(ocv_stream.buffer, ocv_para_Xmin_start);
            ocv_para.Datalength = BitConverter.ToSingle(ocv_stream.buffer, ocv_para_Datalength_start);
            ocv_para.Ymax = BitConverter.ToSingle(ocv_stream.buffer, ocv_para_Ymax_start);
            ocv_para.Y2max = BitConverter.ToSingle(ocv_stream.buffer, ocv_para_Y2max_start);
            ocv_para.timeout = BitConverter.ToSingle(ocv_stream.buffer, ocv_para_timeout_start);
        }

        /// <summary>
        /// Appends one OCV_data_struct per 12-byte record to ocv_input and returns true, or returns
        /// false and adds nothing when the count field is exactly zero. The list is never cleared
        /// here, so a caller wanting only this buffer's points must clear it first. A negative
        /// count yields a negative loop bound, which adds no records yet still returns true.
        /// </summary>
        public Boolean decode_OCV_data(ref List<OCV_data_struct> ocv_input, OCV_data_stream stream)
        {
            Boolean state;
            float length;
            int p;
            OCV_data_struct ocv;

            // Bytes 0 to 3 of the buffer are not read here; the float at offset 4 is taken as the
            // count that sets how far the record loop runs.
            length = BitConverter.ToSingle(stream.buffer, 4);
            // An exact float comparison: only a stored 0.0 or -0.0 takes this branch, so a tiny
            // nonzero count falls through to the loop.
            if (length == 0.0)
            {
                state = false;
            }
            else
            {
                // The count is truncated to int before the multiply, and records begin at byte 8.
                // For example, a count of 6 (or 6.7) gives a bound of 28, so p takes 8 and 20 and
                // yields two records; the second reads bytes 20 to 31. The bound therefore limits
                // only where a record may start, and the buffer must extend to the end of the last
                // record.
                for (p = 8; p < (int)length * 4 + 4; p = p + 12)
                {
                    // A fresh record is built on each pass, so no list entry is reused when the
                    // next record is filled.
                    ocv = new OCV_data_struct();
                    // Each OCV record is three consecutive floats: time at p, current_1 at p + 4
                    // and current_2 at p + 8, which matches the stride of 12.
                    ocv.time = BitConverter.ToSingle(stream.buffer, p);
                    ocv.current_1 = BitConverter.ToSingle(stream.buffer, p + 4);
                    ocv.current_2 = BitConverter.ToSingle(stream.buffer, p + 8);

                    // Records are added in buffer order, so list order follows byte position.
                    ocv_input.Add(ocv);
                }

                state = true;
            }

            return state;
        }

        /// <summary>
        /// Serialises a PACU settings record with the same in-place, per-slot copy used for OCV,
        /// but with the PACU_ start and length members. The first fourteen fields match the OCV
        /// encoder's head. After them come probe, pulse, stop-current and motor-approach fields
        /// instead of OCV's run-time and limit fields. Bytes outside these slots are left
        /// untouched.
        /// </summary>
        public void encode_PACU_struct(PACU_struct up, ref Data_stream en_output)
        {
            // start is reset by every loop initializer, as in the OCV encoder.
            int start = 0;
            byte[] temp_up = BitConverter.GetBytes(up.TechCode);
            for (start = 0; start < PACU_TechCode_len; start++)
            {
                en_output.buffer[PACU_TechCode_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.Size);
            for (start = 0; start < PACU_Size_len; start++)
            {
                en_output.buffer[PACU_Size_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.DummyResistor);
            for (start = 0; start < PACU_DummyResistor_len; start++)
            {
                en_output.buffer[PACU_DummyResistor_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.IrPara);
            for (start = 0; start < PACU_IrPara_len; start++)
            {
                en_output.buffer[PACU_IrPara_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.PotentialFilter);
            for (start = 0; start < PACU_PotentialFilter_len; start++)
            {
                en_output.buffer[PACU_PotentialFilter_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.We1ConvFilter);
            for (start = 0; start < PACU_We1ConvFilter_len; start++)
            {
                en_output.buffer[PACU_We1ConvFilter_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.We1SignalFilter);
            for (start = 0; start < PACU_We1SignalFilter_len; start++)
            {
                en_output.buffer[PACU_We1SignalFilter_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.We2ConvFilter);
            for (start = 0; start < PACU_We2ConvFilter_len; start++)
            {
                en_output.buffer[PACU_We2ConvFilter_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.We2SignalFilter);
            for (start = 0; start < PACU_We2SignalFilter_len; start++)
            {
                en_output.buffer[PACU_We2SignalFilter_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.We2Mode);
            for (start = 0; start < PACU_We2Mode_len; start++)
            {
                en_output.buffer[PACU_We2Mode_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.ConstantPotential);
            for (start = 0; start < PACU_ConstantPotential_len; start++)
            {
                en_output.buffer[PACU_ConstantPotential_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.DifferencePotential);
            for (start = 0; start < PACU_DifferencePotential_len; start++)
            {
                en_output.buffer[PACU_DifferencePotential_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.We2Sensitivity);
            for (start = 0; start < PACU_We2Sensitivity_len; start++)
            {
                en_output.buffer[PACU_We2Sensitivity_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.SwapWe1We2);
            for (start = 0; start < PACU_SwapWe1We2_len; start++)
            {
                en_output.buffer[PACU_SwapWe1We2_start + start] = temp_up[start];
            }

            // ProbePotential through LowAbsoluteCurrent are shared by the PACU, PAC and PSCA
            // encoders. Of the three, only PSCA leaves out the two stop-current ratios.
            temp_up = BitConverter.GetBytes(up.ProbePotential);
            for (start = 0; start < PACU_ProbePotential_len; start++)
            {
                en_output.buffer[PACU_ProbePotential_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.Sensitivity);
            for (start = 0; start < PACU_Sensitivity_len; start++)
            {
                en_output.buffer[PACU_Sensitivity_start + start] = temp_up[start];
            }

            // ProbePotentialPulseOn, PulsePotential, PulseWidth and DelayTime go to their own PACU
            // slots; no relation between pulse width and delay time is checked here.
            temp_up = BitConverter.GetBytes(up.ProbePotentialPulseOn);
            for (start = 0; start < PACU_ProbePotentialPulseOn_len; start++)
            {
                en_output.buffer[PACU_ProbePotentialPulseOn_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.PulsePotential);
            for (start = 0; start < PACU_PulsePotential_len; start++)
            {
                en_output.buffer[PACU_PulsePotential_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.PulseWidth);
            for (start = 0; start < PACU_PulseWidth_len; start++)
            {
                en_output.buffer[PACU_PulseWidth_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.DelayTime);
            for (start = 0; start < PACU_DelayTime_len; start++)
            {
                en_output.buffer[PACU_DelayTime_start + start] = temp_up[start];
            }

            // StopCurrentMode is written alongside both the ratio limits and the absolute current
            // limits, so every limit reaches the buffer whichever mode the value selects.
            temp_up = BitConverter.GetBytes(up.StopCurrentMode);
            for (start = 0; start < PACU_StopCurrentMode_len; start++)
            {
                en_output.buffer[PACU_StopCurrentMode_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.HighStopCurrentRatio);
            for (start = 0; start < PACU_HighStopCurrentRatio_len; start++)
            {
                en_output.buffer[PACU_HighStopCurrentRatio_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.LowStopCurrentRatio);
            for (start = 0; start < PACU_LowStopCurrentRatio_len; start++)
            {
                en_output.buffer[PACU_LowStopCurrentRatio_start + start] = temp_up[start];
            }

            // HighAbsoluteCurrent and LowAbsoluteCurrent are copied without ordering checks, as
            // with the OCV potential limits.
            temp_up = BitConverter.GetBytes(up.HighAbsoluteCurrent);
            for (start = 0; start < PACU_HighAbsoluteCurrent_len; start++)
            {
                en_output.buffer[PACU_HighAbsoluteCurrent_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.LowAbsoluteCurrent);
            for (start = 0; start < PACU_LowAbsoluteCurrent_len; start++)
            {
                en_output.buffer[PACU_LowAbsoluteCurrent_start + start] = temp_up[start];
            }

            // MotorSelection through QuietTime describe the approach motion; ApproachMode and
            // WithDrawDistance appear only in the PACU and PAC encoders.
            temp_up = BitConverter.GetBytes(up.MotorSelection);
            for (start = 0; start < PACU_MotorSelection_len; start++)
            {
                en_output.buffer[PACU_MotorSelection_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.ApproachMode);
            for (start = 0; start < PACU_ApproachMode_len; start++)
            {
                en_output.buffer[PACU_ApproachMode_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.DistanceIncrement);
            for (start = 0; start < PACU_DistanceIncrement_len; start++)
            {
                en_output.buffer[PACU_DistanceIncrement_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.WithDrawDistance);
            for (start = 0; start < PACU_WithDrawDistance_len; start++)
            {
                en_output.buffer[PACU_WithDrawDistance_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.IncrementInterval);
            for (start = 0; start < PACU_IncrementInterval_len; start++)
            {
                en_output.buffer[PACU_IncrementInterval_start + start] = temp_up[start];
            }

            // QuietTime is the last PACU field written; if the buffer is too short for its start
            // plus length, indexing throws, but only after all earlier slots have already been
            // filled.
            temp_up = BitConverter.GetBytes(up.QuietTime);
            for (start = 0; start < PACU_QuietTime_len; start++)
            {
                en_output.buffer[PACU_QuietTime_start + start] = temp_up[start];
            }
        }

        /// <summary>
        /// Fills the PACU result header with nine 4-byte floats read at fixed offsets. It has no
        /// Xmax or Xmin, unlike OCV, and adds the secm_x, secm_y and secm_z coordinates. Members
        /// not assigned keep their prior values, and an offset closer than four bytes to the buffer
        /// end throws.
        /// </summary>
        public void decode_PACU_paramter_struct(ref PACU_parameter_struct pacu_para, Data_stream pacu_stream)
        {
            pacu_para.techcode = BitConverter.ToSingle(pacu_stream.buffer, pacu_para_techcode_start);
            pacu_para.result = BitConverter.ToSingle(pacu_stream.buffer, pacu_para_result_start);
            pacu_para.Datalength = BitConverter.ToSingle(pacu_stream.buffer, pacu_para_Datalength_start);
            pacu_para.Ymax = BitConverter.ToSingle(pacu_stream.buffer, pacu_para_Ymax_start);
            pacu_para.Y2max = BitConverter.ToSingle(pacu_stream.buffer, pacu_para_Y2max_start);
            pacu_para.timeout = BitConverter.ToSingle(pacu_stream.buffer, pacu_para_timeout_start);
            // The three secm coordinates are read as independent floats at separate offsets, so
            // each offset must be correct on its own.
            pacu_para.secm_x = BitConverter.ToSingle(pacu_stream.buffer, pacu_para_secm_x_start);
            pacu_para.secm_y = BitConverter.ToSingle(pacu_stream.buffer, pacu_para_secm_y_start);
            pacu_para.secm_z = BitConverter.ToSingle(pacu_stream.buffer, pacu_para_secm_z_start);
        }

        /// <summary>
        /// Turns a PACU sample buffer into list entries using a 28-byte stride, seven float slots
        /// per record, of which three are read. The zero-count rule, the truncating cast, the
        /// appending without clearing and the true-on-negative-count behaviour are the same as in
        /// decode_OCV_data.
        /// </summary>
        public Boolean decode_PACU_data(ref List<PACU_data_struct> pacu_input, PACU_data_stream stream)
        {
            Boolean state;
            float length;
            int p;
            PACU_data_struct pacu;

            // As in the OCV decoder, the count float sits at offset 4 and bytes 0 to 3 are not
            // read.
            length = BitConverter.ToSingle(stream.buffer, 4);
            if (length == 0.0)
            {
                state = false;
            }
            else
            {
                // Worked example: a count of 14 gives a bound of 14 * 4 + 4 = 60, so p takes 8 and
                // 36 and stops at 64, giving two records. The second record's last read covers
                // bytes 60 to 63, past the bound, so again the bound only limits where a record
                // may start.
                for (p = 8; p < (int)length * 4 + 4; p = p + 28)
                {
                    pacu = new PACU_data_struct();
                    // Within each 28-byte record only the slots at +8, +16 and +24 are read, into
                    // Zaxis, current_1 and current_2; the floats at +0, +4, +12 and +20 are
                    // skipped.
                    pacu.Zaxis = BitConverter.ToSingle(stream.buffer, p + 8);
                    pacu.current_1 = BitConverter.ToSingle(stream.buffer, p + 16);
                    pacu.current_2 = BitConverter.ToSingle(stream.buffer, p + 24);

                    // The list grows by one entry per record start, so the number added equals how
                    // many multiples of 28 past 8 stay below the bound.
                    pacu_input.Add(pacu);
                }

                state = true;
            }

            return state;
        }

        /// <summary>
        /// Serialises a PAC settings record with the same field list and order as the PACU encoder,
        /// but with the PAC_ start and length members. The two layouts can therefore differ in
        /// position or width while this code stays the same. The buffer is filled in place and not
        /// cleared.
        /// </summary>
        public void encode_PAC_struct(PAC_struct up, ref Data_stream en_output)
        {
            // start is reset by each loop initializer, so the shared counter carries nothing from
            // one field to the next.
            int start = 0;
            byte[] temp_up = BitConverter.GetBytes(up.TechCode);
            for (start = 0; start < PAC_TechCode_len; start++)
            {
                en_output.buffer[PAC_TechCode_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.Size);
            for (start = 0; start < PAC_Size_len; start++)
            {
                en_output.buffer[PAC_Size_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.DummyResistor);
            for (start = 0; start < PAC_DummyResistor_len; start++)
            {
                en_output.buffer[PAC_DummyResistor_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.IrPara);
            for (start = 0; start < PAC_IrPara_len; start++)
            {
                en_output.buffer[PAC_IrPara_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.PotentialFilter);
            for (start = 0; start < PAC_PotentialFilter_len; start++)
            {
                en_output.buffer[PAC_PotentialFilter_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.We1ConvFilter);
            for (start = 0; start < PAC_We1ConvFilter_len; start++)
            {
                en_output.buffer[PAC_We1ConvFilter_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.We1SignalFilter);
            for (start = 0; start < PAC_We1SignalFilter_len; start++)
            {
                en_output.buffer[PAC_We1SignalFilter_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.We2ConvFilter);
            for (start = 0; start < PAC_We2ConvFilter_len; start++)
            {
                en_output.buffer[PAC_We2ConvFilter_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.We2SignalFilter);
            for (start = 0; start < PAC_We2SignalFilter_len; start++)
            {
                en_output.buffer[PAC_We2SignalFilter_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.We2Mode);
            for (start = 0; start < PAC_We2Mode_len; start++)
            {
                en_output.buffer[PAC_We2Mode_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.ConstantPotential);
            for (start = 0; start < PAC_ConstantPotential_len; start++)
            {
                en_output.buffer[PAC_ConstantPotential_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.DifferencePotential);
            for (start = 0; start < PAC_DifferencePotential_len; start++)
            {
                en_output.buffer[PAC_DifferencePotential_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.We2Sensitivity);
            for (start = 0; start < PAC_We2Sensitivity_len; start++)
            {
                en_output.buffer[PAC_We2Sensitivity_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.SwapWe1We2);
            for (start = 0; start < PAC_SwapWe1We2_len; start++)
            {
                en_output.buffer[PAC_SwapWe1We2_start + start] = temp_up[start];
            }

            // ProbePotential onward mirrors the PACU sequence field for field, through QuietTime.
            temp_up = BitConverter.GetBytes(up.ProbePotential);
            for (start = 0; start < PAC_ProbePotential_len; start++)
            {
                en_output.buffer[PAC_ProbePotential_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.Sensitivity);
            for (start = 0; start < PAC_Sensitivity_len; start++)
            {
                en_output.buffer[PAC_Sensitivity_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.ProbePotentialPulseOn);
            for (start = 0; start < PAC_ProbePotentialPulseOn_len; start++)
            {
                en_output.buffer[PAC_ProbePotentialPulseOn_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.PulsePotential);
            for (start = 0; start < PAC_PulsePotential_len; start++)
            {
                en_output.buffer[PAC_PulsePotential_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.PulseWidth);
            for (start = 0; start < PAC_PulseWidth_len; start++)
            {
                en_output.buffer[PAC_PulseWidth_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.DelayTime);
            for (start = 0; start < PAC_DelayTime_len; start++)
            {
                en_output.buffer[PAC_DelayTime_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.StopCurrentMode);
            for (start = 0; start < PAC_StopCurrentMode_len; start++)
            {
                en_output.buffer[PAC_StopCurrentMode_start + start] = temp_up[start];
            }

            // HighStopCurrentRatio and LowStopCurrentRatio are present here as in PACU; PSCA
            // leaves them out.
            temp_up = BitConverter.GetBytes(up.HighStopCurrentRatio);
            for (start = 0; start < PAC_HighStopCurrentRatio_len; start++)
            {
                en_output.buffer[PAC_HighStopCurrentRatio_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.LowStopCurrentRatio);
            for (start = 0; start < PAC_LowStopCurrentRatio_len; start++)
            {
                en_output.buffer[PAC_LowStopCurrentRatio_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.HighAbsoluteCurrent);
            for (start = 0; start < PAC_HighAbsoluteCurrent_len; start++)
            {
                en_output.buffer[PAC_HighAbsoluteCurrent_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.LowAbsoluteCurrent);
            for (start = 0; start < PAC_LowAbsoluteCurrent_len; start++)
            {
                en_output.buffer[PAC_LowAbsoluteCurrent_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.MotorSelection);
            for (start = 0; start < PAC_MotorSelection_len; start++)
            {
                en_output.buffer[PAC_MotorSelection_start + start] = temp_up[start];
            }

            // ApproachMode, DistanceIncrement and WithDrawDistance set the motion step for
            // approach; these values are copied as given.
            temp_up = BitConverter.GetBytes(up.ApproachMode);
            for (start = 0; start < PAC_ApproachMode_len; start++)
            {
                en_output.buffer[PAC_ApproachMode_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.DistanceIncrement);
            for (start = 0; start < PAC_DistanceIncrement_len; start++)
            {
                en_output.buffer[PAC_DistanceIncrement_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.WithDrawDistance);
            for (start = 0; start < PAC_WithDrawDistance_len; start++)
            {
                en_output.buffer[PAC_WithDrawDistance_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.IncrementInterval);
            for (start = 0; start < PAC_IncrementInterval_len; start++)
            {
                en_output.buffer[PAC_IncrementInterval_start + start] = temp_up[start];
            }

            // QuietTime closes the PAC layout; its slot must lie inside en_output.buffer, or the
            // copy throws after every earlier field has already been written.
            temp_up = BitConverter.GetBytes(up.QuietTime);
            for (start = 0; start < PAC_QuietTime_len; start++)
            {
                en_output.buffer[PAC_QuietTime_start + start] = temp_up[start];
            }
        }

        /// <summary>
        /// Fills the PAC result header with the same nine-float set as PACU, using the pac_para_
        /// offsets. It throws if any offset is within four bytes of the buffer end, and leaves
        /// unassigned members as they were.
        /// </summary>
        public void decode_PAC_paramter_struct(ref PAC_parameter_struct pac_para, Data_stream pac_stream)
        {
            pac_para.techcode = BitConverter.ToSingle(pac_stream.buffer, pac_para_techcode_start);
            pac_para.result = BitConverter.ToSingle(pac_stream.buffer, pac_para_result_start);
            pac_para.Datalength = BitConverter.ToSingle(pac_stream.buffer, pac_para_Datalength_start);
            pac_para.Ymax = BitConverter.ToSingle(pac_stream.buffer, pac_para_Ymax_start);
            pac_para.Y2max = BitConverter.ToSingle(pac_stream.buffer, pac_para_Y2max_start);
            pac_para.timeout = BitConverter.ToSingle(pac_stream.buffer, pac_para_timeout_start);
            // secm_x, secm_y and secm_z are read at their own offsets, as in the PACU header.
            pac_para.secm_x = BitConverter.ToSingle(pac_stream.buffer, pac_para_secm_x_start);
            pac_para.secm_y = BitConverter.ToSingle(pac_stream.buffer, pac_para_secm_y_start);
            pac_para.secm_z = BitConverter.ToSingle(pac_stream.buffer, pac_para_secm_z_start);
        }

        /// <summary>
        /// Decodes PAC samples with the same 28-byte stride and the same +8, +16 and +24 slots as
        /// decode_PACU_data, appending to pac_input. It returns false only when the count float at
        /// offset 4 equals zero.
        /// </summary>
        public Boolean decode_PAC_data(ref List<PAC_data_struct> pac_input, PAC_data_stream stream)
        {
            Boolean state;
            float length;
            int p;
            PAC_data_struct pac;

            length = BitConverter.ToSingle(stream.buffer, 4);
            if (length == 0.0)
            {
                state = false;
            }
            else
            {
                // Same bound as the PACU decoder: a count of 14 yields records at p = 8 and p =
                // 36, and the loop stops at p = 64.
                for (p = 8; p < (int)length * 4 + 4; p = p + 28)
                {
                    pac = new PAC_data_struct();
                    // Only Zaxis and the two currents are taken from each record; the remaining
                    // four slots are skipped.
                    pac.Zaxis = BitConverter.ToSingle(stream.buffer, p + 8);
                    pac.current_1 = BitConverter.ToSingle(stream.buffer, p + 16);
                    pac.current_2 = BitConverter.ToSingle(stream.buffer, p + 24);

                    pac_input.Add(pac);
                }

                state = true;
            }

            return state;
        }

        /// <summary>
        /// Serialises a PSCA settings record through the PSCA_ start and length members. It shares
        /// the common head and the probe and pulse fields with PACU and PAC. It leaves out the
        /// stop-current ratios, ApproachMode and WithDrawDistance, and adds ScanDirection and
        /// ScanDistance. The buffer is written in place, and untouched bytes keep their old
        /// contents.
        /// </summary>
        public void encode_PSCA_struct(PSCA_struct up, ref Data_stream en_output)
        {
            // As in the other encoders, start is reset by every loop, so its value between blocks
            // does not matter.
            int start = 0;
            byte[] temp_up = BitConverter.GetBytes(up.TechCode);
            for (start = 0; start < PSCA_TechCode_len; start++)
            {
                en_output.buffer[PSCA_TechCode_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.Size);
            for (start = 0; start < PSCA_Size_len; start++)
            {
                en_output.buffer[PSCA_Size_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.DummyResistor);
            for (start = 0; start < PSCA_DummyResistor_len; start++)
            {
                en_output.buffer[PSCA_DummyResistor_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.IrPara);
            for (start = 0; start < PSCA_IrPara_len; start++)
            {
                en_output.buffer[PSCA_IrPara_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.PotentialFilter);
            for (start = 0; start < PSCA_PotentialFilter_len; start++)
            {
                en_output.buffer[PSCA_PotentialFilter_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.We1ConvFilter);
            for (start = 0; start < PSCA_We1ConvFilter_len; start++)
            {
                en_output.buffer[PSCA_We1ConvFilter_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.We1SignalFilter);
            for (start = 0; start < PSCA_We1SignalFilter_len; start++)
            {
                en_output.buffer[PSCA_We1SignalFilter_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.We2ConvFilter);
            for (start = 0; start < PSCA_We2ConvFilter_len; start++)
            {
                en_output.buffer[PSCA_We2ConvFilter_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.We2SignalFilter);
            for (start = 0; start < PSCA_We2SignalFilter_len; start++)
            {
                en_output.buffer[PSCA_We2SignalFilter_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.We2Mode);
            for (start = 0; start < PSCA_We2Mode_len; start++)
            {
                en_output.buffer[PSCA_We2Mode_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.ConstantPotential);
            for (start = 0; start < PSCA_ConstantPotential_len; start++)
            {
                en_output.buffer[PSCA_ConstantPotential_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.DifferencePotential);
            for (start = 0; start < PSCA_DifferencePotential_len; start++)
            {
                en_output.buffer[PSCA_DifferencePotential_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.We2Sensitivity);
            for (start = 0; start < PSCA_We2Sensitivity_len; start++)
            {
                en_output.buffer[PSCA_We2Sensitivity_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.SwapWe1We2);
            for (start = 0; start < PSCA_SwapWe1We2_len; start++)
            {
                en_output.buffer[PSCA_SwapWe1We2_start + start] = temp_up[start];
            }

            // ProbePotential through StopCurrentMode match the PACU and PAC sequence.
            temp_up = BitConverter.GetBytes(up.ProbePotential);
            for (start = 0; start < PSCA_ProbePotential_len; start++)
            {
                en_output.buffer[PSCA_ProbePotential_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.Sensitivity);
            for (start = 0; start < PSCA_Sensitivity_len; start++)
            {
                en_output.buffer[PSCA_Sensitivity_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.ProbePotentialPulseOn);
            for (start = 0; start < PSCA_ProbePotentialPulseOn_len; start++)
            {
                en_output.buffer[PSCA_ProbePotentialPulseOn_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.PulsePotential);
            for (start = 0; start < PSCA_PulsePotential_len; start++)
            {
                en_output.buffer[PSCA_PulsePotential_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.PulseWidth);
            for (start = 0; start < PSCA_PulseWidth_len; start++)
            {
                en_output.buffer[PSCA_PulseWidth_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.DelayTime);
            for (start = 0; start < PSCA_DelayTime_len; start++)
            {
                en_output.buffer[PSCA_DelayTime_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.StopCurrentMode);
            for (start = 0; start < PSCA_StopCurrentMode_len; start++)
            {
                en_output.buffer[PSCA_StopCurrentMode_start + start] = temp_up[start];
            }

            // Here HighAbsoluteCurrent follows StopCurrentMode directly, because this layout has
            // no ratio fields; the absolute limits are the only current limits written for PSCA.
            temp_up = BitConverter.GetBytes(up.HighAbsoluteCurrent);
            for (start = 0; start < PSCA_HighAbsoluteCurrent_len; start++)
            {
                en_output.buffer[PSCA_HighAbsoluteCurrent_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.LowAbsoluteCurrent);
            for (start = 0; start < PSCA_LowAbsoluteCurrent_len; start++)
            {
                en_output.buffer[PSCA_LowAbsoluteCurrent_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.MotorSelection);
            for (start = 0; start < PSCA_MotorSelection_len; start++)
            {
                en_output.buffer[PSCA_MotorSelection_start + start] = temp_up[start];
            }

            // ScanDirection and ScanDistance exist only in this encoder; they go to their own
            // slots and are copied without range checks.
            temp_up = BitConverter.GetBytes(up.ScanDirection);
            for (start = 0; start < PSCA_ScanDirection_len; start++)
            {
                en_output.buffer[PSCA_ScanDirection_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.ScanDistance);
            for (start = 0; start < PSCA_ScanDistance_len; start++)
            {
                en_output.buffer[PSCA_ScanDistance_start + start] = temp_up[start];
            }

            // DistanceIncrement and IncrementInterval appear in PACU, PAC and PSCA, each at
            // mode-specific offsets, so changing one layout does not move the others.
            temp_up = BitConverter.GetBytes(up.DistanceIncrement);
            for (start = 0; start < PSCA_DistanceIncrement_len; start++)
            {
                en_output.buffer[PSCA_DistanceIncrement_start + start] = temp_up[start];
            }

            temp_up = BitConverter.GetBytes(up.IncrementInterval);
            for (start = 0; start < PSCA_IncrementInterval_len; start++)
            {
                en_output.buffer[PSCA_IncrementInterval_start + start] = temp_up[start];
            }

            // QuietTime is the final PSCA field; a slot past the end of the buffer throws only
            // after all earlier fields have been written.
            temp_up = BitConverter.GetBytes(up.QuietTime);
            for (start = 0; start < PSCA_QuietTime_len; start++)
            {
                en_output.buffer[PSCA_QuietTime_start + start] = temp_up[start];
            }
        }

        /// <summary>
        /// Fills the PSCA result header with the same nine-float set as PACU and PAC, using the
        /// psca_para_ offsets. Reads throw when an offset plus four exceeds the buffer length, and
        /// members not assigned here keep their earlier values.
        /// </summary>
        public void decode_PSCA_paramter_struct(ref PSCA_parameter_struct psca_para, Data_stream psca_stream)
        {
            psca_para.techcode = BitConverter.ToSingle(psca_stream.buffer, psca_para_techcode_start);
            psca_para.result = BitConverter.ToSingle(psca_stream.buffer, psca_para_result_start);
            psca_para.Datalength = BitConverter.ToSingle(psca_stream.buffer, psca_para_Datalength_start);
            psca_para.Ymax = BitConverter.ToSingle(psca_stream.buffer, psca_para_Ymax_start);
            psca_para.Y2max = BitConverter.ToSingle(psca_stream.buffer, psca_para_Y2max_start);
            psca_para.timeout = BitConverter.ToSingle(psca_stream.buffer, psca_para_timeout_start);
            // The scan coordinates secm_x, secm_y and secm_z are read last, each at its own
            // offset, and nothing checks that they fall within any range.
            psca_para.secm_x = BitConverter.ToSingle(psca_stream.buffer, psca_para_secm_x_start);
            psca_para.secm_y = BitConverter.ToSingle(psca_stream.buffer, psca_para_secm_y_start);
            psca_para.secm_z = BitConverter.ToSingle(psca_stream.buffer, psca_para_secm_z_start);
        }
    }
}
