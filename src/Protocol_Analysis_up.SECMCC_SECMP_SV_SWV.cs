/*
 * Packs per-technique setup values into a shared Data_stream byte buffer, and unpacks the
 * instrument's reply buffers back into parameter structs and lists of data points. Each technique
 * (SECMCC, SECMP, SV, SWV) has the same three steps. First an encoder copies each field's
 * BitConverter bytes to a fixed offset. Next a parameter decoder reads 4-byte floats from fixed
 * offsets. Last a data decoder reads a float count at byte 4, then walks 12-byte records of three
 * floats from byte 8. All offsets and widths come from the _start and _len constants of the
 * partial class, so the wire layout is defined there, not here. Byte order is whatever
 * BitConverter uses on the running machine, and no method checks the buffer length before
 * indexing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using ZedGraph;
using System.IO.Ports;

namespace SECMGUI
{
    partial class Protocol_Analysis_up
    {
        /// <summary>
        /// Writes every SECMCC field into en_output.buffer by converting the value with
        /// BitConverter.GetBytes and copying the first _len bytes to the field's _start offset.
        /// Bytes not covered by any field's range keep whatever the buffer already held, so the
        /// caller owns clearing or sizing the buffer. The fields are written in sequence, so if two
        /// ranges ever overlap, the later field's bytes win.
        /// </summary>
        public void encode_SECMCC_struct(SECMCC_struct up, ref Data_stream en_output)
        {
            // temp is reassigned for each field. Each GetBytes call returns a new array sized to
            // that field's type, for example 4 bytes for a float or int and 8 for a double.
            byte[] temp;
            int j;

            // Copying only _len bytes means the constant, not the field type, decides how many
            // bytes go on the wire. A _len larger than the GetBytes result throws
            // IndexOutOfRangeException, and a smaller one keeps only the low-address bytes.
            temp = BitConverter.GetBytes(up.TechCode);
            // Worked case: for a float TechCode with SECMCC_TechCode_len 4 and
            // SECMCC_TechCode_start s, bytes s through s+3 receive the float's four bytes in
            // BitConverter order.
            for (j = 0; j < SECMCC_TechCode_len; j++)
                en_output.buffer[SECMCC_TechCode_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.Size);
            for (j = 0; j < SECMCC_Size_len; j++)
                en_output.buffer[SECMCC_Size_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.DummyResistor);
            for (j = 0; j < SECMCC_DummyResistor_len; j++)
                en_output.buffer[SECMCC_DummyResistor_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.IrPara);
            for (j = 0; j < SECMCC_IrPara_len; j++)
                en_output.buffer[SECMCC_IrPara_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.PotentialFilter);
            for (j = 0; j < SECMCC_PotentialFilter_len; j++)
                en_output.buffer[SECMCC_PotentialFilter_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.We1ConvFilter);
            for (j = 0; j < SECMCC_We1ConvFilter_len; j++)
                en_output.buffer[SECMCC_We1ConvFilter_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.We1SignalFilter);
            for (j = 0; j < SECMCC_We1SignalFilter_len; j++)
                en_output.buffer[SECMCC_We1SignalFilter_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.We2ConvFilter);
            for (j = 0; j < SECMCC_We2ConvFilter_len; j++)
                en_output.buffer[SECMCC_We2ConvFilter_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.We2SignalFilter);
            for (j = 0; j < SECMCC_We2SignalFilter_len; j++)
                en_output.buffer[SECMCC_We2SignalFilter_start + j] = temp[j];
            // Mode and switch-like fields such as We2Mode go through the same GetBytes path, so
            // their wire width depends on their declared type together with the _len constant.
            temp = BitConverter.GetBytes(up.We2Mode);
            for (j = 0; j < SECMCC_We2Mode_len; j++)
                en_output.buffer[SECMCC_We2Mode_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.ConstantPotential);
            for (j = 0; j < SECMCC_ConstantPotential_len; j++)
                en_output.buffer[SECMCC_ConstantPotential_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.DifferencePotential);
            for (j = 0; j < SECMCC_DifferencePotential_len; j++)
                en_output.buffer[SECMCC_DifferencePotential_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.We2Sensitivity);
            for (j = 0; j < SECMCC_We2Sensitivity_len; j++)
                en_output.buffer[SECMCC_We2Sensitivity_start + j] = temp[j];
            // SwapWe1We2 is copied like any numeric field. If it is a bool, GetBytes yields one
            // byte (1 or 0), so a _len above 1 would overrun temp.
            temp = BitConverter.GetBytes(up.SwapWe1We2);
            for (j = 0; j < SECMCC_SwapWe1We2_len; j++)
                en_output.buffer[SECMCC_SwapWe1We2_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.ProbePotential);
            for (j = 0; j < SECMCC_ProbePotential_len; j++)
                en_output.buffer[SECMCC_ProbePotential_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.Sensitivity);
            for (j = 0; j < SECMCC_Sensitivity_len; j++)
                en_output.buffer[SECMCC_Sensitivity_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.ProbePotentialPulseOn);
            for (j = 0; j < SECMCC_ProbePotentialPulseOn_len; j++)
                en_output.buffer[SECMCC_ProbePotentialPulseOn_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.PulsePotential);
            for (j = 0; j < SECMCC_PulsePotential_len; j++)
                en_output.buffer[SECMCC_PulsePotential_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.PulseWidth);
            for (j = 0; j < SECMCC_PulseWidth_len; j++)
                en_output.buffer[SECMCC_PulseWidth_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.DelayTime);
            for (j = 0; j < SECMCC_DelayTime_len; j++)
                en_output.buffer[SECMCC_DelayTime_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.ConstantCurrent);
            for (j = 0; j < SECMCC_ConstantCurrent_len; j++)
                en_output.buffer[SECMCC_ConstantCurrent_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.CurrentTolerance);
            for (j = 0; j < SECMCC_CurrentTolerance_len; j++)
                en_output.buffer[SECMCC_CurrentTolerance_start + j] = temp[j];
            // The Z-feedback limits (MaxZIncrement, MaxZDistance) sit after the current settings
            // in this encoder's field sequence. Their buffer positions are fixed only by their
            // _start constants.
            temp = BitConverter.GetBytes(up.MaxZIncrement);
            for (j = 0; j < SECMCC_MaxZIncrement_len; j++)
                en_output.buffer[SECMCC_MaxZIncrement_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.MaxZDistance);
            for (j = 0; j < SECMCC_MaxZDistance_len; j++)
                en_output.buffer[SECMCC_MaxZDistance_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.MotorSelection);
            for (j = 0; j < SECMCC_MotorSelection_len; j++)
                en_output.buffer[SECMCC_MotorSelection_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.LongTravelDirection);
            for (j = 0; j < SECMCC_LongTravelDirection_len; j++)
                en_output.buffer[SECMCC_LongTravelDirection_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.XDistance);
            for (j = 0; j < SECMCC_XDistance_len; j++)
                en_output.buffer[SECMCC_XDistance_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.YDistance);
            for (j = 0; j < SECMCC_YDistance_len; j++)
                en_output.buffer[SECMCC_YDistance_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.MotoSpeed);
            for (j = 0; j < SECMCC_MotoSpeed_len; j++)
                en_output.buffer[SECMCC_MotoSpeed_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.DistanceIncrement);
            for (j = 0; j < SECMCC_DistanceIncrement_len; j++)
                en_output.buffer[SECMCC_DistanceIncrement_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.IncrementInterval);
            for (j = 0; j < SECMCC_IncrementInterval_len; j++)
                en_output.buffer[SECMCC_IncrementInterval_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.QuietTime);
            for (j = 0; j < SECMCC_QuietTime_len; j++)
                en_output.buffer[SECMCC_QuietTime_start + j] = temp[j];
            // Last field written. The method returns nothing and adds no length or checksum, so
            // any framing around the payload must be done elsewhere.
            temp = BitConverter.GetBytes(up.BackToInitialPosition);
            for (j = 0; j < SECMCC_BackToInitialPosition_len; j++)
                en_output.buffer[SECMCC_BackToInitialPosition_start + j] = temp[j];
        }

        /// <summary>
        /// Fills the caller's SECMCC_parameter_struct by reading thirteen 4-byte floats from fixed
        /// offsets in the reply buffer. Because the struct is passed by ref, the assignments land
        /// in the caller's variable; fields this method does not read keep their earlier values.
        /// </summary>
        public void decode_SECMCC_paramter_struct(ref SECMCC_parameter_struct secmcc_para, Data_stream secmcc_stream)
        {
            // Every value, including codes and the length, is decoded as a float with
            // BitConverter.ToSingle, so an integer the device sent as raw int bytes would come out
            // as an unrelated float. ToSingle throws if the offset plus 4 runs past the buffer
            // end.
            secmcc_para.techcode = BitConverter.ToSingle(secmcc_stream.buffer, secmcc_para_techcode_start);
            secmcc_para.result = BitConverter.ToSingle(secmcc_stream.buffer, secmcc_para_result_start);
            secmcc_para.Xmax = BitConverter.ToSingle(secmcc_stream.buffer, secmcc_para_Xmax_start);
            secmcc_para.Xmin = BitConverter.ToSingle(secmcc_stream.buffer, secmcc_para_Xmin_start);
            // Datalength is stored as a float like its neighbours. Any caller that uses it as a
            // count has to convert and truncate it itself.
            secmcc_para.Datalength = BitConverter.ToSingle(secmcc_stream.buffer, secmcc_para_Datalength_start);
            secmcc_para.Ymax = BitConverter.ToSingle(secmcc_stream.buffer, secmcc_para_Ymax_start);
            secmcc_para.Ymin = BitConverter.ToSingle(secmcc_stream.buffer, secmcc_para_Ymin_start);
            secmcc_para.timeout = BitConverter.ToSingle(secmcc_stream.buffer, secmcc_para_timeout_start);
            // After the X and Y ranges, this block also carries a Z value and a Z range (secm_z,
            // Zmax, Zmin) and the X and Y step sizes. The SV and SWV parameter decoders do not
            // read these fields.
            secmcc_para.secm_z = BitConverter.ToSingle(secmcc_stream.buffer, secmcc_para_secm_z_start);
            secmcc_para.Zmax = BitConverter.ToSingle(secmcc_stream.buffer, secmcc_para_Zmax_start);
            secmcc_para.Zmin = BitConverter.ToSingle(secmcc_stream.buffer, secmcc_para_Zmin_start);
            secmcc_para.x_inc = BitConverter.ToSingle(secmcc_stream.buffer, secmcc_para_x_inc_start);
            secmcc_para.y_inc = BitConverter.ToSingle(secmcc_stream.buffer, secmcc_para_y_inc_start);
        }

        /// <summary>
        /// Appends the SECMCC points in a data reply to secmcc_input as (X, Y, Z) triples. It
        /// returns false without touching the list when the count at byte 4 equals zero (positive
        /// or negative zero), and true otherwise. The list is appended to, not cleared, so calling
        /// twice with the same list doubles the points.
        /// </summary>
        public bool decode_SECMCC_data(ref List<SECMCC_data_struct> secmcc_input, SECMCC_data_stream stream)
        {
            float secmcc_data_num;
            int i;
            SECMCC_data_struct per_output;

            // The count is read as a float from byte 4; bytes 0 to 3 are not read by this method.
            // Records start right after the count, at byte 8.
            secmcc_data_num = BitConverter.ToSingle(stream.buffer, 4);
            if (secmcc_data_num == 0)
                return false;
            // The bound n*4+4 treats n as the number of floats, not records. Worked cases: n=9
            // gives bound 40, so i takes 8, 20 and 32, three records reading bytes 8 to 43. n=3
            // gives bound 16, one record. n=1 gives bound 8, no records, yet the method still
            // returns true. A negative n also adds nothing. The (int) cast truncates, so 9.7
            // behaves like 9.
            for (i = 8; i < (int)secmcc_data_num * 4 + 4; i += 12)
            {
                // A fresh struct per record keeps each list entry independent of the previous
                // iteration's values.
                per_output = new SECMCC_data_struct();
                per_output.Xaxis = BitConverter.ToSingle(stream.buffer, i);
                per_output.Yaxis = BitConverter.ToSingle(stream.buffer, i + 4);
                // The third float of each 12-byte SECMCC record is Z, whereas SECMP, SV and SWV
                // records store a current in that slot.
                per_output.Zaxis = BitConverter.ToSingle(stream.buffer, i + 8);
                // Points are appended in buffer order, so list index k matches record k in the
                // reply.
                secmcc_input.Add(per_output);
            }
            // True means a non-zero count was read, not that any point was added or that the
            // buffer held n floats. ToSingle throws if a record runs past the buffer end.
            return true;
        }
        /// <summary>
        /// Same pattern as the SECMCC encoder: each field goes through BitConverter.GetBytes, and
        /// _len bytes are copied at _start into en_output.buffer. The SECMP field set is shorter:
        /// after the shared cell and filter settings it goes straight to motor and scan settings.
        /// It has no probe-potential, pulse, constant-current or Z-feedback fields.
        /// </summary>
        public void encode_SECMP_struct(SECMP_struct up, ref Data_stream en_output)
        {
            byte[] temp;
            int j;

            // The SECMP_ constants are separate from the SECMCC_ ones, so changing one technique's
            // layout does not move the other's fields.
            temp = BitConverter.GetBytes(up.TechCode);
            for (j = 0; j < SECMP_TechCode_len; j++)
                en_output.buffer[SECMP_TechCode_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.Size);
            for (j = 0; j < SECMP_Size_len; j++)
                en_output.buffer[SECMP_Size_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.DummyResistor);
            for (j = 0; j < SECMP_DummyResistor_len; j++)
                en_output.buffer[SECMP_DummyResistor_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.IrPara);
            for (j = 0; j < SECMP_IrPara_len; j++)
                en_output.buffer[SECMP_IrPara_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.PotentialFilter);
            for (j = 0; j < SECMP_PotentialFilter_len; j++)
                en_output.buffer[SECMP_PotentialFilter_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.We1ConvFilter);
            for (j = 0; j < SECMP_We1ConvFilter_len; j++)
                en_output.buffer[SECMP_We1ConvFilter_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.We1SignalFilter);
            for (j = 0; j < SECMP_We1SignalFilter_len; j++)
                en_output.buffer[SECMP_We1SignalFilter_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.We2ConvFilter);
            for (j = 0; j < SECMP_We2ConvFilter_len; j++)
                en_output.buffer[SECMP_We2ConvFilter_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.We2SignalFilter);
            for (j = 0; j < SECMP_We2SignalFilter_len; j++)
                en_output.buffer[SECMP_We2SignalFilter_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.We2Mode);
            for (j = 0; j < SECMP_We2Mode_len; j++)
                en_output.buffer[SECMP_We2Mode_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.ConstantPotential);
            for (j = 0; j < SECMP_ConstantPotential_len; j++)
                en_output.buffer[SECMP_ConstantPotential_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.DifferencePotential);
            for (j = 0; j < SECMP_DifferencePotential_len; j++)
                en_output.buffer[SECMP_DifferencePotential_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.We2Sensitivity);
            for (j = 0; j < SECMP_We2Sensitivity_len; j++)
                en_output.buffer[SECMP_We2Sensitivity_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.SwapWe1We2);
            for (j = 0; j < SECMP_SwapWe1We2_len; j++)
                en_output.buffer[SECMP_SwapWe1We2_start + j] = temp[j];
            // From here on the fields are motor selection, travel direction, X and Y distances,
            // speed and stepping. They use the same names as in SECMCC but are placed by the
            // SECMP_ offsets.
            temp = BitConverter.GetBytes(up.MotorSelection);
            for (j = 0; j < SECMP_MotorSelection_len; j++)
                en_output.buffer[SECMP_MotorSelection_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.LongTravelDirection);
            for (j = 0; j < SECMP_LongTravelDirection_len; j++)
                en_output.buffer[SECMP_LongTravelDirection_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.XDistance);
            for (j = 0; j < SECMP_XDistance_len; j++)
                en_output.buffer[SECMP_XDistance_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.YDistance);
            for (j = 0; j < SECMP_YDistance_len; j++)
                en_output.buffer[SECMP_YDistance_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.MotoSpeed);
            for (j = 0; j < SECMP_MotoSpeed_len; j++)
                en_output.buffer[SECMP_MotoSpeed_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.DistanceIncrement);
            for (j = 0; j < SECMP_DistanceIncrement_len; j++)
                en_output.buffer[SECMP_DistanceIncrement_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.IncrementInterval);
            for (j = 0; j < SECMP_IncrementInterval_len; j++)
                en_output.buffer[SECMP_IncrementInterval_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.QuietTime);
            for (j = 0; j < SECMP_QuietTime_len; j++)
                en_output.buffer[SECMP_QuietTime_start + j] = temp[j];
            // Final field; untouched buffer bytes keep their previous contents, as in every
            // encoder here.
            temp = BitConverter.GetBytes(up.BackToInitialPosition);
            for (j = 0; j < SECMP_BackToInitialPosition_len; j++)
                en_output.buffer[SECMP_BackToInitialPosition_start + j] = temp[j];
        }

        /// <summary>
        /// Reads the same thirteen float fields as the SECMCC parameter decoder, but at the
        /// secmp_para_ offsets. The ref struct is updated in place, and a too-short buffer makes
        /// ToSingle throw partway through, leaving earlier fields already assigned.
        /// </summary>
        public void decode_SECMP_paramter_struct(ref SECMP_parameter_struct secmp_para, Data_stream secmp_stream)
        {
            // Fields are assigned one by one in this order, so an exception on a later offset
            // leaves a mix of new and old values in secmp_para.
            secmp_para.techcode = BitConverter.ToSingle(secmp_stream.buffer, secmp_para_techcode_start);
            secmp_para.result = BitConverter.ToSingle(secmp_stream.buffer, secmp_para_result_start);
            secmp_para.Xmax = BitConverter.ToSingle(secmp_stream.buffer, secmp_para_Xmax_start);
            secmp_para.Xmin = BitConverter.ToSingle(secmp_stream.buffer, secmp_para_Xmin_start);
            secmp_para.Datalength = BitConverter.ToSingle(secmp_stream.buffer, secmp_para_Datalength_start);
            secmp_para.Ymax = BitConverter.ToSingle(secmp_stream.buffer, secmp_para_Ymax_start);
            secmp_para.Ymin = BitConverter.ToSingle(secmp_stream.buffer, secmp_para_Ymin_start);
            secmp_para.timeout = BitConverter.ToSingle(secmp_stream.buffer, secmp_para_timeout_start);
            secmp_para.secm_z = BitConverter.ToSingle(secmp_stream.buffer, secmp_para_secm_z_start);
            secmp_para.Zmax = BitConverter.ToSingle(secmp_stream.buffer, secmp_para_Zmax_start);
            secmp_para.Zmin = BitConverter.ToSingle(secmp_stream.buffer, secmp_para_Zmin_start);
            secmp_para.x_inc = BitConverter.ToSingle(secmp_stream.buffer, secmp_para_x_inc_start);
            secmp_para.y_inc = BitConverter.ToSingle(secmp_stream.buffer, secmp_para_y_inc_start);
        }

        /// <summary>
        /// Appends SECMP points to secmp_input as (X, Y, current) triples. It uses the same
        /// count-at-byte-4 and 12-byte-record walk as the SECMCC data decoder, including the false
        /// return only for a zero count and the fact that the list is never cleared.
        /// </summary>
        public bool decode_SECMP_data(ref List<SECMP_data_struct> secmp_input, SECMP_data_stream stream)
        {
            float secmp_data_num;
            int i;
            SECMP_data_struct per_output;

            // A count of exactly zero is the only case that returns false. A fractional count
            // between 0 and 1, such as 0.5, passes this test but truncates to 0 in the loop bound,
            // so nothing is added and true is returned.
            secmp_data_num = BitConverter.ToSingle(stream.buffer, 4);
            if (secmp_data_num == 0)
                return false;
            // With n=6 the bound is 28, so i is 8 and 20: two records, one per three floats. If n
            // is not a multiple of 3, the last record can read past the 4*n bytes the count
            // covers. For example, n=5 reads up to byte 31.
            for (i = 8; i < (int)secmp_data_num * 4 + 4; i += 12)
            {
                per_output = new SECMP_data_struct();
                per_output.Xaxis = BitConverter.ToSingle(stream.buffer, i);
                per_output.Yaxis = BitConverter.ToSingle(stream.buffer, i + 4);
                // The third float goes into current_1; SECMP_data_struct gets no Z value from this
                // decoder.
                per_output.current_1 = BitConverter.ToSingle(stream.buffer, i + 8);
                secmp_input.Add(per_output);
            }
            return true;
        }
        /// <summary>
        /// Encodes the SV setup. It shares the first fourteen cell and filter fields with the other
        /// encoders, then adds the sweep fields and finally QuietTime and Sensitivity, each at its
        /// SV_ offset. There are no motor or scan fields in this layout.
        /// </summary>
        public void encode_SV_struct(SV_struct up, ref Data_stream en_output)
        {
            byte[] temp;
            int j;

            temp = BitConverter.GetBytes(up.TechCode);
            for (j = 0; j < SV_TechCode_len; j++)
                en_output.buffer[SV_TechCode_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.Size);
            for (j = 0; j < SV_Size_len; j++)
                en_output.buffer[SV_Size_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.DummyResistor);
            for (j = 0; j < SV_DummyResistor_len; j++)
                en_output.buffer[SV_DummyResistor_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.IrPara);
            for (j = 0; j < SV_IrPara_len; j++)
                en_output.buffer[SV_IrPara_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.PotentialFilter);
            for (j = 0; j < SV_PotentialFilter_len; j++)
                en_output.buffer[SV_PotentialFilter_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.We1ConvFilter);
            for (j = 0; j < SV_We1ConvFilter_len; j++)
                en_output.buffer[SV_We1ConvFilter_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.We1SignalFilter);
            for (j = 0; j < SV_We1SignalFilter_len; j++)
                en_output.buffer[SV_We1SignalFilter_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.We2ConvFilter);
            for (j = 0; j < SV_We2ConvFilter_len; j++)
                en_output.buffer[SV_We2ConvFilter_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.We2SignalFilter);
            for (j = 0; j < SV_We2SignalFilter_len; j++)
                en_output.buffer[SV_We2SignalFilter_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.We2Mode);
            for (j = 0; j < SV_We2Mode_len; j++)
                en_output.buffer[SV_We2Mode_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.ConstantPotential);
            for (j = 0; j < SV_ConstantPotential_len; j++)
                en_output.buffer[SV_ConstantPotential_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.DifferencePotential);
            for (j = 0; j < SV_DifferencePotential_len; j++)
                en_output.buffer[SV_DifferencePotential_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.We2Sensitivity);
            for (j = 0; j < SV_We2Sensitivity_len; j++)
                en_output.buffer[SV_We2Sensitivity_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.SwapWe1We2);
            for (j = 0; j < SV_SwapWe1We2_len; j++)
                en_output.buffer[SV_SwapWe1We2_start + j] = temp[j];
            // The sweep is described by initial, final and increment potentials plus the step
            // period. No relation between them, such as increment sign or range, is checked before
            // they are written.
            temp = BitConverter.GetBytes(up.InitialPotential);
            for (j = 0; j < SV_InitialPotential_len; j++)
                en_output.buffer[SV_InitialPotential_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.FinalPotential);
            for (j = 0; j < SV_FinalPotential_len; j++)
                en_output.buffer[SV_FinalPotential_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.IncrementPotential);
            for (j = 0; j < SV_IncrementPotential_len; j++)
                en_output.buffer[SV_IncrementPotential_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.StepPeriod);
            for (j = 0; j < SV_StepPeriod_len; j++)
                en_output.buffer[SV_StepPeriod_start + j] = temp[j];
            // SweepSegments is copied with the same byte-copy loop regardless of whether it is an
            // integer or a float; the _len constant decides how many of its bytes are sent.
            temp = BitConverter.GetBytes(up.SweepSegments);
            for (j = 0; j < SV_SweepSegments_len; j++)
                en_output.buffer[SV_SweepSegments_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.QuietTime);
            for (j = 0; j < SV_QuietTime_len; j++)
                en_output.buffer[SV_QuietTime_start + j] = temp[j];
            // Sensitivity comes last here, while in the SECMCC encoder it is placed right after
            // ProbePotential. Field order in this method does not matter, only the _start offsets
            // do.
            temp = BitConverter.GetBytes(up.Sensitivity);
            for (j = 0; j < SV_Sensitivity_len; j++)
                en_output.buffer[SV_Sensitivity_start + j] = temp[j];
        }

        /// <summary>
        /// Reads eight float fields for SV: the common header values plus Y2max, with no Ymin, Z or
        /// increment fields. The caller's struct is updated through ref.
        /// </summary>
        public void decode_SV_paramter_struct(ref SV_parameter_struct sv_para, Data_stream sv_stream)
        {
            sv_para.techcode = BitConverter.ToSingle(sv_stream.buffer, sv_para_techcode_start);
            sv_para.result = BitConverter.ToSingle(sv_stream.buffer, sv_para_result_start);
            sv_para.Xmax = BitConverter.ToSingle(sv_stream.buffer, sv_para_Xmax_start);
            sv_para.Xmin = BitConverter.ToSingle(sv_stream.buffer, sv_para_Xmin_start);
            sv_para.Datalength = BitConverter.ToSingle(sv_stream.buffer, sv_para_Datalength_start);
            sv_para.Ymax = BitConverter.ToSingle(sv_stream.buffer, sv_para_Ymax_start);
            // Y2max is read where the SECM decoders read Ymin, but its offset comes from its own
            // constant, not from position in this list.
            sv_para.Y2max = BitConverter.ToSingle(sv_stream.buffer, sv_para_Y2max_start);
            sv_para.timeout = BitConverter.ToSingle(sv_stream.buffer, sv_para_timeout_start);
        }

        /// <summary>
        /// Appends SV points to sv_input as (potential, current_1, current_2) triples. It returns
        /// false only when the count at byte 4 is zero and never clears the list.
        /// </summary>
        public bool decode_SV_data(ref List<SV_data_struct> sv_input, SV_data_stream stream)
        {
            float sv_data_num;
            int i;
            SV_data_struct per_output;

            // The count is a float, compared against zero exactly. A NaN count is not equal to
            // zero, so it passes this test, and its int conversion then decides the loop.
            sv_data_num = BitConverter.ToSingle(stream.buffer, 4);
            if (sv_data_num == 0)
                return false;
            // Three floats per record: with n=12 the bound is 52, so i runs 8, 20, 32, 44 and four
            // points are added.
            for (i = 8; i < (int)sv_data_num * 4 + 4; i += 12)
            {
                per_output = new SV_data_struct();
                // The first float of each record is the potential, followed by the two currents.
                per_output.potential = BitConverter.ToSingle(stream.buffer, i);
                per_output.current_1 = BitConverter.ToSingle(stream.buffer, i + 4);
                per_output.current_2 = BitConverter.ToSingle(stream.buffer, i + 8);
                sv_input.Add(per_output);
            }
            return true;
        }
        /// <summary>
        /// Encodes the SWV setup. It has the same shared leading fields and sweep potentials as SV,
        /// but adds amplitude, frequency and sample width in place of StepPeriod and SweepSegments,
        /// then QuietTime and Sensitivity. Each value's BitConverter bytes go to its SWV_ offset.
        /// </summary>
        public void encode_SWV_struct(SWV_struct up, ref Data_stream en_output)
        {
            byte[] temp;
            int j;

            temp = BitConverter.GetBytes(up.TechCode);
            for (j = 0; j < SWV_TechCode_len; j++)
                en_output.buffer[SWV_TechCode_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.Size);
            for (j = 0; j < SWV_Size_len; j++)
                en_output.buffer[SWV_Size_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.DummyResistor);
            for (j = 0; j < SWV_DummyResistor_len; j++)
                en_output.buffer[SWV_DummyResistor_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.IrPara);
            for (j = 0; j < SWV_IrPara_len; j++)
                en_output.buffer[SWV_IrPara_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.PotentialFilter);
            for (j = 0; j < SWV_PotentialFilter_len; j++)
                en_output.buffer[SWV_PotentialFilter_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.We1ConvFilter);
            for (j = 0; j < SWV_We1ConvFilter_len; j++)
                en_output.buffer[SWV_We1ConvFilter_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.We1SignalFilter);
            for (j = 0; j < SWV_We1SignalFilter_len; j++)
                en_output.buffer[SWV_We1SignalFilter_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.We2ConvFilter);
            for (j = 0; j < SWV_We2ConvFilter_len; j++)
                en_output.buffer[SWV_We2ConvFilter_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.We2SignalFilter);
            for (j = 0; j < SWV_We2SignalFilter_len; j++)
                en_output.buffer[SWV_We2SignalFilter_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.We2Mode);
            for (j = 0; j < SWV_We2Mode_len; j++)
                en_output.buffer[SWV_We2Mode_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.ConstantPotential);
            for (j = 0; j < SWV_ConstantPotential_len; j++)
                en_output.buffer[SWV_ConstantPotential_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.DifferencePotential);
            for (j = 0; j < SWV_DifferencePotential_len; j++)
                en_output.buffer[SWV_DifferencePotential_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.We2Sensitivity);
            for (j = 0; j < SWV_We2Sensitivity_len; j++)
                en_output.buffer[SWV_We2Sensitivity_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.SwapWe1We2);
            for (j = 0; j < SWV_SwapWe1We2_len; j++)
                en_output.buffer[SWV_SwapWe1We2_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.InitialPotential);
            for (j = 0; j < SWV_InitialPotential_len; j++)
                en_output.buffer[SWV_InitialPotential_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.FinalPotential);
            for (j = 0; j < SWV_FinalPotential_len; j++)
                en_output.buffer[SWV_FinalPotential_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.IncrementPotential);
            for (j = 0; j < SWV_IncrementPotential_len; j++)
                en_output.buffer[SWV_IncrementPotential_start + j] = temp[j];
            // Amplitude, Frequency and SampleWidth are written without range checks, so whatever
            // values the caller set are sent as-is.
            temp = BitConverter.GetBytes(up.Amplitude);
            for (j = 0; j < SWV_Amplitude_len; j++)
                en_output.buffer[SWV_Amplitude_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.Frequency);
            for (j = 0; j < SWV_Frequency_len; j++)
                en_output.buffer[SWV_Frequency_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.SampleWidth);
            for (j = 0; j < SWV_SampleWidth_len; j++)
                en_output.buffer[SWV_SampleWidth_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.QuietTime);
            for (j = 0; j < SWV_QuietTime_len; j++)
                en_output.buffer[SWV_QuietTime_start + j] = temp[j];
            temp = BitConverter.GetBytes(up.Sensitivity);
            for (j = 0; j < SWV_Sensitivity_len; j++)
                en_output.buffer[SWV_Sensitivity_start + j] = temp[j];
        }

        /// <summary>
        /// Reads the same eight float fields as the SV parameter decoder, at the swv_para_ offsets,
        /// into the caller's struct by ref. Unread fields of swv_para keep their prior values.
        /// </summary>
        public void decode_SWV_paramter_struct(ref SWV_parameter_struct swv_para, Data_stream swv_stream)
        {
            swv_para.techcode = BitConverter.ToSingle(swv_stream.buffer, swv_para_techcode_start);
            swv_para.result = BitConverter.ToSingle(swv_stream.buffer, swv_para_result_start);
            swv_para.Xmax = BitConverter.ToSingle(swv_stream.buffer, swv_para_Xmax_start);
            swv_para.Xmin = BitConverter.ToSingle(swv_stream.buffer, swv_para_Xmin_start);
            swv_para.Datalength = BitConverter.ToSingle(swv_stream.buffer, swv_para_Datalength_start);
            swv_para.Ymax = BitConverter.ToSingle(swv_stream.buffer, swv_para_Ymax_start);
            // timeout is the last field read. It is decoded as a float like everything else in the
            // block, so converting it to a time span is up to the caller.
            swv_para.Y2max = BitConverter.ToSingle(swv_stream.buffer, swv_para_Y2max_start);
            swv_para.timeout = BitConverter.ToSingle(swv_stream.buffer, swv_para_timeout_start);
        }

        /// <summary>
        /// Appends SWV points to swv_input as (potential, current_1, current_2) triples. It follows
        /// the same count and record rules as the SV data decoder: false only for a zero count,
        /// true otherwise, even when no record is added.
        /// </summary>
        public bool decode_SWV_data(ref List<SWV_data_struct> swv_input, SWV_data_stream stream)
        {
            float swv_data_num;
            int i;
            SWV_data_struct per_output;

            // As with the other data decoders, the count is taken from byte 4; the method never
            // looks at bytes 0 to 3.
            swv_data_num = BitConverter.ToSingle(stream.buffer, 4);
            if (swv_data_num == 0)
                return false;
            // With n=3k the loop adds exactly k records. ToSingle throws ArgumentException or
            // ArgumentOutOfRangeException if a record's bytes extend past the buffer end, and
            // points added before the throw stay in the list.
            for (i = 8; i < (int)swv_data_num * 4 + 4; i += 12)
            {
                per_output = new SWV_data_struct();
                // The record layout matches SV: potential first, then the two currents.
                per_output.potential = BitConverter.ToSingle(stream.buffer, i);
                per_output.current_1 = BitConverter.ToSingle(stream.buffer, i + 4);
                per_output.current_2 = BitConverter.ToSingle(stream.buffer, i + 8);
                swv_input.Add(per_output);
            }
            return true;
        }
    }
}
