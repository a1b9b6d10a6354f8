/*
 * Converts measurement-technique settings structs into raw byte buffers held in Data_stream
 * objects, and parses buffers that come back into parameter structs and lists of sample records.
 * Each encode_*_struct method turns every field of its settings struct into bytes with
 * BitConverter. It copies a fixed number of those bytes to a fixed offset of a buffer the caller
 * supplies, using the class's *_len and *_start constants. Each decode_*_paramter_struct method
 * reads eight single-precision values from fixed offsets, and decode_TPA_data and decode_TP_data
 * turn a float count plus a run of floats into three-float sample records. encode_send_command and
 * decode_send_command handle a single command value at the start of a buffer. Byte order follows
 * the host platform throughout, since BitConverter is used without any swapping.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace SECMGUI
{
    partial class Protocol_Analysis_up
    {
        /// <summary>
        /// Writes each TPA_struct field into en_output.buffer at its TPA_*_start offset, copying
        /// TPA_*_len bytes of that field's BitConverter image. The buffer is written in place
        /// rather than allocated, so it must already exist and cover every start+len range.
        /// Otherwise an IndexOutOfRangeException stops the encode partway, with the earlier fields
        /// already written. Bytes outside these ranges keep whatever they held before. The order of
        /// the statements only matters if two ranges overlap, in which case the later field wins.
        /// </summary>
        public void encode_TPA_struct(TPA_struct up, ref Data_stream en_output)
        {
            int n;
            // GetBytes returns the field in host byte order, sized by the field's declared type.
            // The loop copies only the first TPA_TechCode_len bytes: on a little-endian host, a
            // length shorter than the type drops the high-order bytes, and a longer length indexes
            // past bufferTPA and throws. For example, a float field yields four bytes, and a
            // length of 4 copies all of them.
            byte[] bufferTPA = BitConverter.GetBytes(up.TechCode);
            for (n = 0; n < TPA_TechCode_len; ++n)
            {
                // The destination index is start plus n, so this field fills bytes
                // TPA_TechCode_start through TPA_TechCode_start + TPA_TechCode_len - 1.
                en_output.buffer[TPA_TechCode_start + n] = bufferTPA[n];
            }

            // Each GetBytes call returns a new array, so reusing bufferTPA never exposes leftover
            // bytes from the previous field; a length longer than the new image throws instead.
            bufferTPA = BitConverter.GetBytes(up.Size);
            for (n = 0; n < TPA_Size_len; ++n)
            {
                en_output.buffer[TPA_Size_start + n] = bufferTPA[n];
            }

            bufferTPA = BitConverter.GetBytes(up.DummyResistor);
            for (n = 0; n < TPA_DummyResistor_len; ++n)
            {
                en_output.buffer[TPA_DummyResistor_start + n] = bufferTPA[n];
            }
 
            bufferTPA = BitConverter.GetBytes(up.IrPara);
            for (n = 0; n < TPA_IrPara_len; ++n)
            {
                en_output.buffer[TPA_IrPara_start + n] = bufferTPA[n];
            }

            bufferTPA = BitConverter.GetBytes(up.PotentialFilter);
            for (n = 0; n < TPA_PotentialFilter_len; ++n)
            {
                en_output.buffer[TPA_PotentialFilter_start + n] = bufferTPA[n];
            }

            bufferTPA = BitConverter.GetBytes(up.We1ConvFilter);
            for (n = 0; n < TPA_We1ConvFilter_len; ++n)
            {
                en_output.buffer[TPA_We1ConvFilter_start + n] = bufferTPA[n];
            }

            bufferTPA = BitConverter.GetBytes(up.We1SignalFilter);
            for (n = 0; n < TPA_We1SignalFilter_len; ++n)
            {
                en_output.buffer[TPA_We1SignalFilter_start + n] = bufferTPA[n];
            }

            bufferTPA = BitConverter.GetBytes(up.We2ConvFilter);
            for (n = 0; n < TPA_We2ConvFilter_len; ++n)
            {
                en_output.buffer[TPA_We2ConvFilter_start + n] = bufferTPA[n];
            }

            bufferTPA = BitConverter.GetBytes(up.We2SignalFilter);
            for (n = 0; n < TPA_We2SignalFilter_len; ++n)
            {
                en_output.buffer[TPA_We2SignalFilter_start + n] = bufferTPA[n];
            }

            bufferTPA = BitConverter.GetBytes(up.We2Mode);
            for (n = 0; n < TPA_We2Mode_len; ++n)
            {
                en_output.buffer[TPA_We2Mode_start + n] = bufferTPA[n];
            }

            bufferTPA = BitConverter.GetBytes(up.ConstantPotential);
            for (n = 0; n < TPA_ConstantPotential_len; ++n)
            {
                en_output.buffer[TPA_ConstantPotential_start + n] = bufferTPA[n];
            }

            bufferTPA = BitConverter.GetBytes(up.DifferencePotential);
            for (n = 0; n < TPA_DifferencePotential_len; ++n)
            {
                en_output.buffer[TPA_DifferencePotential_start + n] = bufferTPA[n];
            }

            bufferTPA = BitConverter.GetBytes(up.We2Sensitivity);
            for (n = 0; n < TPA_We2Sensitivity_len; ++n)
            {
                en_output.buffer[TPA_We2Sensitivity_start + n] = bufferTPA[n];
            }

            bufferTPA = BitConverter.GetBytes(up.SwapWe1We2);
            for (n = 0; n < TPA_SwapWe1We2_len; ++n)
            {
                en_output.buffer[TPA_SwapWe1We2_start + n] = bufferTPA[n];
            }

            // TechCode through SwapWe1We2 are the same fourteen fields, in the same order, that
            // the TP, ACV and SHACV encoders write first with their own constants. From here the
            // field lists differ by technique.
            bufferTPA = BitConverter.GetBytes(up.InitialPotential);
            for (n = 0; n < TPA_InitialPotential_len; ++n)
            {
                en_output.buffer[TPA_InitialPotential_start + n] = bufferTPA[n];
            }

            bufferTPA = BitConverter.GetBytes(up.FinalPotential);
            for (n = 0; n < TPA_FinalPotential_len; ++n)
            {
                en_output.buffer[TPA_FinalPotential_start + n] = bufferTPA[n];
            }

            bufferTPA = BitConverter.GetBytes(up.FirstPulsePotential);
            for (n = 0; n < TPA_FirstPulsePotential_len; ++n)
            {
                en_output.buffer[TPA_FirstPulsePotential_start + n] = bufferTPA[n];
            }

            bufferTPA = BitConverter.GetBytes(up.FirstPulseWidth);
            for (n = 0; n < TPA_FirstPulseWidth_len; ++n)
            {
                en_output.buffer[TPA_FirstPulseWidth_start + n] = bufferTPA[n];
            }

            bufferTPA = BitConverter.GetBytes(up.SecondPulsePotential);
            for (n = 0; n < TPA_SecondPulsePotential_len; ++n)
            {
                en_output.buffer[TPA_SecondPulsePotential_start + n] = bufferTPA[n];
            }

            bufferTPA = BitConverter.GetBytes(up.SecondPulseWidth);
            for (n = 0; n < TPA_SecondPulseWidth_len; ++n)
            {
                en_output.buffer[TPA_SecondPulseWidth_start + n] = bufferTPA[n];
            }

            bufferTPA = BitConverter.GetBytes( up.ThirdPulsePotential);
            for (n = 0; n < TPA_ThirdPulsePotential_len; ++n)
            {
                en_output.buffer[TPA_ThirdPulsePotential_start + n] = bufferTPA[n];
            }

            bufferTPA = BitConverter.GetBytes(up.ThirdPulseWidth);
            for (n = 0; n < TPA_ThirdPulseWidth_len; ++n)
            {
                en_output.buffer[TPA_ThirdPulseWidth_start + n] = bufferTPA[n];
            }

            bufferTPA = BitConverter.GetBytes(up.IncrementPotential);
            for (n = 0; n < TPA_IncrementPotential_len; ++n)
            {
                en_output.buffer[TPA_IncrementPotential_start + n] = bufferTPA[n];
            }

            bufferTPA = BitConverter.GetBytes(up.NumberOfCycles);
            for (n = 0; n < TPA_NumberOfCycles_len; ++n)
            {
                en_output.buffer[TPA_NumberOfCycles_start + n] = bufferTPA[n];
            }

            // QuietTime and Sensitivity are written last here, while in the ACV and SHACV encoders
            // they come before SamplePreCycles in statement order; their byte positions come only
            // from the constants.
            bufferTPA = BitConverter.GetBytes(up.QuietTime);
            for (n = 0; n < TPA_QuietTime_len; ++n)
            {
                en_output.buffer[TPA_QuietTime_start + n] = bufferTPA[n];
            }
            
            bufferTPA = BitConverter.GetBytes(up.Sensitivity);
            for (n = 0; n < TPA_Sensitivity_len; ++n)
            {
                en_output.buffer[TPA_Sensitivity_start + n] = bufferTPA[n];
            }
        }

        /// <summary>
        /// Reads eight 4-byte single-precision values from the tpa_para_* offsets into tpa_para, so
        /// techcode and Datalength also arrive as floats. Each offset must leave four bytes before
        /// the end of the buffer. If not, or if the buffer is null, BitConverter.ToSingle throws an
        /// ArgumentException or one of its subclasses, and the fields assigned before that point
        /// stay changed. The reads do not depend on each other, so their order does not affect the
        /// result.
        /// </summary>
        public void decode_TPA_paramter_struct(ref TPA_parameter_struct tpa_para, Data_stream tpa_stream)
        {
            tpa_para.techcode = BitConverter.ToSingle(tpa_stream.buffer, tpa_para_techcode_start);
            tpa_para.result = BitConverter.ToSingle(tpa_stream.buffer, tpa_para_result_start);
            tpa_para.Xmax = BitConverter.ToSingle(tpa_stream.buffer, tpa_para_Xmax_start);
            tpa_para.Xmin = BitConverter.ToSingle(tpa_stream.buffer, tpa_para_Xmin_start);
            tpa_para.Datalength = BitConverter.ToSingle(tpa_stream.buffer, tpa_para_Datalength_start);
            tpa_para.Ymax = BitConverter.ToSingle(tpa_stream.buffer, tpa_para_Ymax_start);
            tpa_para.Y2max = BitConverter.ToSingle(tpa_stream.buffer, tpa_para_Y2max_start);
            tpa_para.timeout = BitConverter.ToSingle(tpa_stream.buffer, tpa_para_timeout_start);
        }

        /// <summary>
        /// Reads a float count at byte 4 and then three-float samples starting at byte 8. One
        /// TPA_data_struct per sample is appended to tpa_input, and the list is never cleared, so
        /// repeated calls accumulate entries. The method returns false, leaving the list untouched,
        /// only when the count is exactly zero. Otherwise it returns true, even when no sample was
        /// read.
        /// </summary>
        public bool decode_TPA_data(ref List<TPA_data_struct> tpa_input, TPA_data_stream stream)
        {
            Single dlen;
            // The count is stored as a float; bytes 0 to 3 are not read by this method.
            dlen = BitConverter.ToSingle(stream.buffer, 4);

            if (dlen == 0)
                return false;

            // The bound grows by four bytes for each unit of dlen, and each pass consumes 12
            // bytes, so the loop reads ceil((dlen*4 - 4) / 12) samples. For dlen = 6 the bound is
            // 28: i = 8 reads bytes 8 to 19, i = 20 reads bytes 20 to 31, and i = 32 stops the
            // loop, giving two samples. For dlen = 1 the bound is 8 and nothing is read. A
            // negative count also reads nothing, and a fractional count is truncated by the int
            // cast.
            for (int i = 8; i < ((int)dlen * 4 + 4); i = i + 12)
            {
                // A fresh instance is created on each pass, so every list entry gets its own
                // potential and current values.
                TPA_data_struct a = new TPA_data_struct();
                a.potential = BitConverter.ToSingle(stream.buffer, i);
                a.current_1 = BitConverter.ToSingle(stream.buffer, i + 4);
                a.current_2 = BitConverter.ToSingle(stream.buffer, i + 8);
                tpa_input.Add(a);
            }
            return true;
        }

        /// <summary>
        /// Writes each TP_struct field into the existing en_output.buffer at its TP_*_start offset,
        /// copying TP_*_len bytes of the host-order BitConverter image, the same way the TPA
        /// encoder does. It shares its first fourteen fields with the TPA layout but uses its own
        /// offset and length constants. A buffer encoded here therefore follows the TP constants,
        /// not the TPA ones.
        /// </summary>
        public void encode_TP_struct(TP_struct up, ref Data_stream en_output)
        {
            int n;
            byte[] bufferTP = BitConverter.GetBytes(up.TechCode);
            for (n = 0; n < TP_TechCode_len; ++n)
            {
                en_output.buffer[TP_TechCode_start + n] = bufferTP[n];
            }

            bufferTP = BitConverter.GetBytes(up.Size);
            for (n = 0; n < TP_Size_len; ++n)
            {
                en_output.buffer[TP_Size_start + n] = bufferTP[n];
            }

            bufferTP = BitConverter.GetBytes(up.DummyResistor);
            for (n = 0; n < TP_DummyResistor_len; ++n)
            {
                en_output.buffer[TP_DummyResistor_start + n] = bufferTP[n];
            }

            bufferTP = BitConverter.GetBytes(up.IrPara);
            for (n = 0; n < TP_IrPara_len; ++n)
            {
                en_output.buffer[TP_IrPara_start + n] = bufferTP[n];
            }

            bufferTP = BitConverter.GetBytes(up.PotentialFilter);
            for (n = 0; n < TP_PotentialFilter_len; ++n)
            {
                en_output.buffer[TP_PotentialFilter_start + n] = bufferTP[n];
            }

            bufferTP = BitConverter.GetBytes(up.We1ConvFilter);
            for (n = 0; n < TP_We1ConvFilter_len; ++n)
            {
                en_output.buffer[TP_We1ConvFilter_start + n] = bufferTP[n];
            }

            bufferTP = BitConverter.GetBytes(up.We1SignalFilter);
            for (n = 0; n < TP_We1SignalFilter_len; ++n)
            {
                en_output.buffer[TP_We1SignalFilter_start + n] = bufferTP[n];
            }

            bufferTP = BitConverter.GetBytes(up.We2ConvFilter);
            for (n = 0; n < TP_We2ConvFilter_len; ++n)
            {
                en_output.buffer[TP_We2ConvFilter_start + n] = bufferTP[n];
            }

            bufferTP = BitConverter.GetBytes(up.We2SignalFilter);
            for (n = 0; n < TP_We2SignalFilter_len; ++n)
            {
                en_output.buffer[TP_We2SignalFilter_start + n] = bufferTP[n];
            }

            bufferTP = BitConverter.GetBytes(up.We2Mode);
            for (n = 0; n < TP_We2Mode_len; ++n)
            {
                en_output.buffer[TP_We2Mode_start + n] = bufferTP[n];
            }

            bufferTP = BitConverter.GetBytes(up.ConstantPotential);
            for (n = 0; n < TP_ConstantPotential_len; ++n)
            {
                en_output.buffer[TP_ConstantPotential_start + n] = bufferTP[n];
            }

            bufferTP = BitConverter.GetBytes(up.DifferencePotential);
            for (n = 0; n < TP_DifferencePotential_len; ++n)
            {
                en_output.buffer[TP_DifferencePotential_start + n] = bufferTP[n];
            }

            bufferTP = BitConverter.GetBytes(up.We2Sensitivity);
            for (n = 0; n < TP_We2Sensitivity_len; ++n)
            {
                en_output.buffer[TP_We2Sensitivity_start + n] = bufferTP[n];
            }

            bufferTP = BitConverter.GetBytes(up.SwapWe1We2);
            for (n = 0; n < TP_SwapWe1We2_len; ++n)
            {
                en_output.buffer[TP_SwapWe1We2_start + n] = bufferTP[n];
            }

            bufferTP = BitConverter.GetBytes(up.InitialPotential);
            for (n = 0; n < TP_InitialPotential_len; ++n)
            {
                en_output.buffer[TP_InitialPotential_start + n] = bufferTP[n];
            }

            bufferTP = BitConverter.GetBytes(up.FinalPotential);
            for (n = 0; n < TP_FinalPotential_len; ++n)
            {
                en_output.buffer[TP_FinalPotential_start + n] = bufferTP[n];
            }

            // FinalPotentialHoldTime and ScanRate are written by no other encoder in this class,
            // while SweepSegments and SampleInterval below are also written by the ACV and SHACV
            // encoders.
            bufferTP = BitConverter.GetBytes(up.FinalPotentialHoldTime);
            for (n = 0; n < TP_FinalPotentialHoldTime_len; ++n)
            {
                en_output.buffer[TP_FinalPotentialHoldTime_start + n] = bufferTP[n];
            }

            bufferTP = BitConverter.GetBytes(up.ScanRate);
            for (n = 0; n < TP_ScanRate_len; ++n)
            {
                en_output.buffer[TP_ScanRate_start + n] = bufferTP[n];
            }

            bufferTP = BitConverter.GetBytes(up.SweepSegments);
            for (n = 0; n < TP_SweepSegments_len; ++n)
            {
                en_output.buffer[TP_SweepSegments_start + n] = bufferTP[n];
            }

            bufferTP = BitConverter.GetBytes(up.SampleInterval);
            for (n = 0; n < TP_SampleInterval_len; ++n)
            {
                en_output.buffer[TP_SampleInterval_start + n] = bufferTP[n];
            }

            bufferTP = BitConverter.GetBytes(up.QuietTime);
            for (n = 0; n < TP_QuietTime_len; ++n)
            {
                en_output.buffer[TP_QuietTime_start + n] = bufferTP[n];
            }

            bufferTP = BitConverter.GetBytes(up.Sensitivity);
            for (n = 0; n < TP_Sensitivity_len; ++n)
            {
                en_output.buffer[TP_Sensitivity_start + n] = bufferTP[n];
            }
        }

        /// <summary>
        /// Performs the same eight-float read as decode_TPA_paramter_struct, but at the tp_para_*
        /// offsets. The buffer must extend at least four bytes past the largest of those offsets,
        /// or ToSingle throws.
        /// </summary>
        public void decode_TP_paramter_struct(ref TP_parameter_struct tp_para, Data_stream tp_stream)
        {
            tp_para.techcode = BitConverter.ToSingle(tp_stream.buffer, tp_para_techcode_start);
            tp_para.result = BitConverter.ToSingle(tp_stream.buffer, tp_para_result_start);
            tp_para.Xmax = BitConverter.ToSingle(tp_stream.buffer, tp_para_Xmax_start);
            tp_para.Xmin = BitConverter.ToSingle(tp_stream.buffer, tp_para_Xmin_start);
            tp_para.Datalength = BitConverter.ToSingle(tp_stream.buffer, tp_para_Datalength_start);
            tp_para.Ymax = BitConverter.ToSingle(tp_stream.buffer, tp_para_Ymax_start);
            tp_para.Y2max = BitConverter.ToSingle(tp_stream.buffer, tp_para_Y2max_start);
            tp_para.timeout = BitConverter.ToSingle(tp_stream.buffer, tp_para_timeout_start);
        }

        /// <summary>
        /// Mirrors decode_TPA_data: a float count at offset 4, then samples of potential, current_1
        /// and current_2 from offset 8 in 12-byte steps, appended to tp_input. It returns false
        /// only when the count is zero.
        /// </summary>
        public bool decode_TP_data(ref List<TP_data_struct> tp_input, TP_data_stream stream)
        {
            Single dlen;
            dlen = BitConverter.ToSingle(stream.buffer, 4);

            // This is an exact float comparison. A count such as 0.5 passes the test, is truncated
            // to 0 by the cast, and the method returns true with no samples read.
            if (dlen == 0)
                return false;

            // For example, dlen = 9 gives a bound of 40, so i takes the values 8, 20 and 32 and
            // three samples are read, the last one from bytes 32 to 43.
            for (int i = 8; i < ((int)dlen * 4 + 4); i = i + 12)
            {
                TP_data_struct tp = new TP_data_struct();
                tp.potential = BitConverter.ToSingle(stream.buffer, i);
                tp.current_1 = BitConverter.ToSingle(stream.buffer, i + 4);
                tp.current_2 = BitConverter.ToSingle(stream.buffer, i + 8);
                tp_input.Add(tp);
            }
            return true;
        }

        /// <summary>
        /// Writes each ACV_struct field into en_output.buffer at its ACV_*_start offset, copying
        /// ACV_*_len bytes of its host-order image. After the fourteen shared fields come settings
        /// that the TPA and TP encoders lack, such as OffsetPotential, Amplitude, Frequency,
        /// SamplePreCycles and EnableTerminatePotential. encode_SHACV_struct writes the same
        /// settings under its SHACV_* constants.
        /// </summary>
        public void encode_ACV_struct(ACV_struct up, ref Data_stream en_output)
        {
            int n;
            byte[] bufferACV = BitConverter.GetBytes(up.TechCode);
            for (n = 0; n < ACV_TechCode_len; ++n)
            {
                en_output.buffer[ACV_TechCode_start + n] = bufferACV[n];
            }

            bufferACV = BitConverter.GetBytes(up.Size);
            for (n = 0; n < ACV_Size_len; ++n)
            {
                en_output.buffer[ACV_Size_start + n] = bufferACV[n];
            }

            bufferACV = BitConverter.GetBytes(up.DummyResistor);
            for (n = 0; n < ACV_DummyResistor_len; ++n)
            {
                en_output.buffer[ACV_DummyResistor_start + n] = bufferACV[n];
            }

            bufferACV = BitConverter.GetBytes(up.IrPara);
            for (n = 0; n < ACV_IrPara_len; ++n)
            {
                en_output.buffer[ACV_IrPara_start + n] = bufferACV[n];
            }

            bufferACV = BitConverter.GetBytes(up.PotentialFilter);
            for (n = 0; n < ACV_PotentialFilter_len; ++n)
            {
                en_output.buffer[ACV_PotentialFilter_start + n] = bufferACV[n];
            }

            bufferACV = BitConverter.GetBytes(up.We1ConvFilter);
            for (n = 0; n < ACV_We1ConvFilter_len; ++n)
            {
                en_output.buffer[ACV_We1ConvFilter_start + n] = bufferACV[n];
            }

            bufferACV = BitConverter.GetBytes(up.We1SignalFilter);
            for (n = 0; n < ACV_We1SignalFilter_len; ++n)
            {
                en_output.buffer[ACV_We1SignalFilter_start + n] = bufferACV[n];
            }

            bufferACV = BitConverter.GetBytes(up.We2ConvFilter);
            for (n = 0; n < ACV_We2ConvFilter_len; ++n)
            {
                en_output.buffer[ACV_We2ConvFilter_start + n] = bufferACV[n];
            }

            bufferACV = BitConverter.GetBytes(up.We2SignalFilter);
            for (n = 0; n < ACV_We2SignalFilter_len; ++n)
            {
                en_output.buffer[ACV_We2SignalFilter_start + n] = bufferACV[n];
            }

            bufferACV = BitConverter.GetBytes(up.We2Mode);
            for (n = 0; n < ACV_We2Mode_len; ++n)
            {
                en_output.buffer[ACV_We2Mode_start + n] = bufferACV[n];
            }

            bufferACV = BitConverter.GetBytes(up.ConstantPotential);
            for (n = 0; n < ACV_ConstantPotential_len; ++n)
            {
                en_output.buffer[ACV_ConstantPotential_start + n] = bufferACV[n];
            }

            bufferACV = BitConverter.GetBytes(up.DifferencePotential);
            for (n = 0; n < ACV_DifferencePotential_len; ++n)
            {
                en_output.buffer[ACV_DifferencePotential_start + n] = bufferACV[n];
            }

            bufferACV = BitConverter.GetBytes(up.We2Sensitivity);
            for (n = 0; n < ACV_We2Sensitivity_len; ++n)
            {
                en_output.buffer[ACV_We2Sensitivity_start + n] = bufferACV[n];
            }

            bufferACV = BitConverter.GetBytes(up.SwapWe1We2);
            for (n = 0; n < ACV_SwapWe1We2_len; ++n)
            {
                en_output.buffer[ACV_SwapWe1We2_start + n] = bufferACV[n];
            }

            // OffsetPotential, Amplitude and Frequency begin the part of the field list that the
            // TPA and TP encoders do not have.
            bufferACV = BitConverter.GetBytes(up.OffsetPotential);
            for (n = 0; n < ACV_OffsetPotential_len; ++n)
            {
                en_output.buffer[ACV_OffsetPotential_start + n] = bufferACV[n];
            }

            bufferACV = BitConverter.GetBytes(up.Amplitude);
            for (n = 0; n < ACV_Amplitude_len; ++n)
            {
                en_output.buffer[ACV_Amplitude_start + n] = bufferACV[n];
            }

            bufferACV = BitConverter.GetBytes(up.Frequency);
            for (n = 0; n < ACV_Frequency_len; ++n)
            {
                en_output.buffer[ACV_Frequency_start + n] = bufferACV[n];
            }

            bufferACV = BitConverter.GetBytes(up.QuietTime);
            for (n = 0; n < ACV_QuietTime_len; ++n)
            {
                en_output.buffer[ACV_QuietTime_start + n] = bufferACV[n];
            }

            bufferACV = BitConverter.GetBytes(up.Sensitivity);
            for (n = 0; n < ACV_Sensitivity_len; ++n)
            {
                en_output.buffer[ACV_Sensitivity_start + n] = bufferACV[n];
            }

            // Like every field, SamplePreCycles lands at a position set by its ACV_* constants,
            // not by where this statement sits.
            bufferACV = BitConverter.GetBytes(up.SamplePreCycles);
            for (n = 0; n < ACV_SamplePreCycles_len; ++n)
            {
                en_output.buffer[ACV_SamplePreCycles_start + n] = bufferACV[n];
            }

            bufferACV = BitConverter.GetBytes(up.NumberOfCycles);
            for (n = 0; n < ACV_NumberOfCycles_len; ++n)
            {
                en_output.buffer[ACV_NumberOfCycles_start + n] = bufferACV[n];
            }

            bufferACV = BitConverter.GetBytes(up.SweepSegments);
            for (n = 0; n < ACV_SweepSegments_len; ++n)
            {
                en_output.buffer[ACV_SweepSegments_start + n] = bufferACV[n];
            }

            bufferACV = BitConverter.GetBytes(up.SampleInterval);
            for (n = 0; n < ACV_SampleInterval_len; ++n)
            {
                en_output.buffer[ACV_SampleInterval_start + n] = bufferACV[n];
                
            }

            // EnableTerminatePotential is the last field written. It goes through GetBytes like
            // the others, so if it is a bool only one byte comes back, and a length above 1 would
            // throw.
            bufferACV = BitConverter.GetBytes(up.EnableTerminatePotential);
            for (n = 0; n < ACV_EnableTerminatePotential_len; ++n)
            {
                en_output.buffer[ACV_EnableTerminatePotential_start + n] = bufferACV[n];
            }
        }

        /// <summary>
        /// Reads the same eight float fields as the TPA and TP parameter decoders, from the
        /// acv_para_* offsets. Every value, including techcode and Datalength, comes back as a
        /// single-precision value.
        /// </summary>
        public void decode_ACV_paramter_struct(ref ACV_parameter_struct acv_para, Data_stream acv_stream)
        {
            acv_para.techcode = BitConverter.ToSingle(acv_stream.buffer, acv_para_techcode_start);
            acv_para.result = BitConverter.ToSingle(acv_stream.buffer, acv_para_result_start);
            acv_para.Xmax = BitConverter.ToSingle(acv_stream.buffer, acv_para_Xmax_start);
            acv_para.Xmin = BitConverter.ToSingle(acv_stream.buffer, acv_para_Xmin_start);
            acv_para.Datalength = BitConverter.ToSingle(acv_stream.buffer, acv_para_Datalength_start);
            acv_para.Ymax = BitConverter.ToSingle(acv_stream.buffer, acv_para_Ymax_start);
            acv_para.Y2max = BitConverter.ToSingle(acv_stream.buffer, acv_para_Y2max_start);
            acv_para.timeout = BitConverter.ToSingle(acv_stream.buffer, acv_para_timeout_start);
        }
        /// <summary>
        /// Writes SHACV_struct using the same field list and statement order as encode_ACV_struct,
        /// differing only in the SHACV_* offset and length constants. The two layouts match byte
        /// for byte only if those constants equal the ACV ones.
        /// </summary>
        public void encode_SHACV_struct(SHACV_struct up, ref Data_stream en_output)
        {
            int n;
            byte[] bufferSHACV = BitConverter.GetBytes(up.TechCode);
            for (n = 0; n < SHACV_TechCode_len; ++n)
            {
                en_output.buffer[SHACV_TechCode_start + n] = bufferSHACV[n];
            }

            bufferSHACV = BitConverter.GetBytes(up.Size);
            for (n = 0; n < SHACV_Size_len; ++n)
            {
                en_output.buffer[SHACV_Size_start + n] = bufferSHACV[n];
            }

            bufferSHACV = BitConverter.GetBytes(up.DummyResistor);
            for (n = 0; n < SHACV_DummyResistor_len; ++n)
            {
                en_output.buffer[SHACV_DummyResistor_start + n] = bufferSHACV[n];
            }

            bufferSHACV = BitConverter.GetBytes(up.IrPara);
            for (n = 0; n < SHACV_IrPara_len; ++n)
            {
                en_output.buffer[SHACV_IrPara_start + n] = bufferSHACV[n];
            }

            bufferSHACV = BitConverter.GetBytes(up.PotentialFilter);
            for (n = 0; n < SHACV_PotentialFilter_len; ++n)
            {
                en_output.buffer[SHACV_PotentialFilter_start + n] = bufferSHACV[n];
            }

            bufferSHACV = BitConverter.GetBytes(up.We1ConvFilter);
            for (n = 0; n < SHACV_We1ConvFilter_len; ++n)
            {
                en_output.buffer[SHACV_We1ConvFilter_start + n] = bufferSHACV[n];
            }

            bufferSHACV = BitConverter.GetBytes(up.We1SignalFilter);
            for (n = 0; n < SHACV_We1SignalFilter_len; ++n)
            {
                en_output.buffer[SHACV_We1SignalFilter_start + n] = bufferSHACV[n];
            }

            bufferSHACV = BitConverter.GetBytes(up.We2ConvFilter);
            for (n = 0; n < SHACV_We2ConvFilter_len; ++n)
            {
                en_output.buffer[SHACV_We2ConvFilter_start + n] = bufferSHACV[n];
            }

            bufferSHACV = BitConverter.GetBytes(up.We2SignalFilter);
            for (n = 0; n < SHACV_We2SignalFilter_len; ++n)
            {
                en_output.buffer[SHACV_We2SignalFilter_start + n] = bufferSHACV[n];
            }

            bufferSHACV = BitConverter.GetBytes(up.We2Mode);
            for (n = 0; n < SHACV_We2Mode_len; ++n)
            {
                en_output.buffer[SHACV_We2Mode_start + n] = bufferSHACV[n];
            }

            bufferSHACV = BitConverter.GetBytes(up.ConstantPotential);
            for (n = 0; n < SHACV_ConstantPotential_len; ++n)
            {
                en_output.buffer[SHACV_ConstantPotential_start + n] = bufferSHACV[n];
            }

            bufferSHACV = BitConverter.GetBytes(up.DifferencePotential);
            for (n = 0; n < SHACV_DifferencePotential_len; ++n)
            {
                en_output.buffer[SHACV_DifferencePotential_start + n] = bufferSHACV[n];
            }

            bufferSHACV = BitConverter.GetBytes(up.We2Sensitivity);
            for (n = 0; n < SHACV_We2Sensitivity_len; ++n)
            {
                en_output.buffer[SHACV_We2Sensitivity_start + n] = bufferSHACV[n];
            }

            bufferSHACV = BitConverter.GetBytes(up.SwapWe1We2);
            for (n = 0; n < SHACV_SwapWe1We2_len; ++n)
            {
                en_output.buffer[SHACV_SwapWe1We2_start + n] = bufferSHACV[n];
            }

            bufferSHACV = BitConverter.GetBytes(up.OffsetPotential);
            for (n = 0; n < SHACV_OffsetPotential_len; ++n)
            {
                en_output.buffer[SHACV_OffsetPotential_start + n] = bufferSHACV[n];
            }

            bufferSHACV = BitConverter.GetBytes(up.Amplitude);
            for (n = 0; n < SHACV_Amplitude_len; ++n)
            {
                en_output.buffer[SHACV_Amplitude_start + n] = bufferSHACV[n];
            }

            bufferSHACV = BitConverter.GetBytes(up.Frequency);
            for (n = 0; n < SHACV_Frequency_len; ++n)
            {
                en_output.buffer[SHACV_Frequency_start + n] = bufferSHACV[n];
            }

            bufferSHACV = BitConverter.GetBytes(up.QuietTime);
            for (n = 0; n < SHACV_QuietTime_len; ++n)
            {
                en_output.buffer[SHACV_QuietTime_start + n] = bufferSHACV[n];
            }

            bufferSHACV = BitConverter.GetBytes(up.Sensitivity);
            for (n = 0; n < SHACV_Sensitivity_len; ++n)
            {
                en_output.buffer[SHACV_Sensitivity_start + n] = bufferSHACV[n];
            }

            bufferSHACV = BitConverter.GetBytes(up.SamplePreCycles);
            for (n = 0; n < SHACV_SamplePreCycles_len; ++n)
            {
                en_output.buffer[SHACV_SamplePreCycles_start + n] = bufferSHACV[n];
            }

            bufferSHACV = BitConverter.GetBytes(up.NumberOfCycles);
            for (n = 0; n < SHACV_NumberOfCycles_len; ++n)
            {
                en_output.buffer[SHACV_NumberOfCycles_start + n] = bufferSHACV[n];
            }

            bufferSHACV = BitConverter.GetBytes(up.SweepSegments);
            for (n = 0; n < SHACV_SweepSegments_len; ++n)
            {
                en_output.buffer[SHACV_SweepSegments_start + n] = bufferSHACV[n];
            }

            bufferSHACV = BitConverter.GetBytes(up.SampleInterval);
            for (n = 0; n < SHACV_SampleInterval_len; ++n)
            {
                en_output.buffer[SHACV_SampleInterval_start + n] = bufferSHACV[n];

            }

            bufferSHACV = BitConverter.GetBytes(up.EnableTerminatePotential);
            for (n = 0; n < SHACV_EnableTerminatePotential_len; ++n)
            {
                en_output.buffer[SHACV_EnableTerminatePotential_start + n] = bufferSHACV[n];
            }
        }
        /// <summary>
        /// Fills shacv_para from the shacv_para_* offsets, just as the ACV decoder fills its
        /// struct. Decoding a buffer with another technique's decoder still succeeds whenever the
        /// offsets are in range, so the caller has to choose the decoder that matches the
        /// technique.
        /// </summary>
        public void decode_SHACV_paramter_struct(ref SHACV_parameter_struct shacv_para, Data_stream shacv_stream)
        {
            shacv_para.techcode = BitConverter.ToSingle(shacv_stream.buffer, shacv_para_techcode_start);
            shacv_para.result = BitConverter.ToSingle(shacv_stream.buffer, shacv_para_result_start);
            shacv_para.Xmax = BitConverter.ToSingle(shacv_stream.buffer, shacv_para_Xmax_start);
            shacv_para.Xmin = BitConverter.ToSingle(shacv_stream.buffer, shacv_para_Xmin_start);
            shacv_para.Datalength = BitConverter.ToSingle(shacv_stream.buffer, shacv_para_Datalength_start);
            shacv_para.Ymax = BitConverter.ToSingle(shacv_stream.buffer, shacv_para_Ymax_start);
            shacv_para.Y2max = BitConverter.ToSingle(shacv_stream.buffer, shacv_para_Y2max_start);
            shacv_para.timeout = BitConverter.ToSingle(shacv_stream.buffer, shacv_para_timeout_start);
        }

        /// <summary>
        /// Unlike the struct encoders, this replaces output.buffer with a new array holding only
        /// the BitConverter image of sc.m_command. Any earlier content, such as fields written by
        /// an encode_*_struct call, is dropped, and a struct encoder run afterwards writes into
        /// this short array. The command ends up at offset 0, which is where decode_send_command
        /// reads it.
        /// </summary>
        public void encode_send_command(send_command sc, ref Data_stream output)
        {
            byte[] s_command_buffer = BitConverter.GetBytes(sc.m_command);

            output.buffer = s_command_buffer;
            // size is fixed at 512, since sizeof(byte) is 1; it does not follow the length of the
            // array assigned above.
            output.size = sizeof(byte) * 512;
        }
        /// <summary>
        /// Reads the first four bytes of input.buffer as a host-order float into sc.m_command, the
        /// offset that encode_send_command writes to. The buffer needs at least four bytes, or
        /// ToSingle throws.
        /// </summary>
        public void decode_send_command(ref send_command sc, Data_stream input)
        {
            sc.m_command = BitConverter.ToSingle(input.buffer, 0);
        }

    }
}
