/*
 * Serializes four kinds of records (DPA, DPV, IMPP, IMPT) into a byte buffer and turns reply
 * buffers back into values. Each encoder takes each field of its struct through
 * BitConverter.GetBytes and copies a fixed number of those bytes to a fixed offset in the
 * Data_stream buffer, with offsets and lengths taken from *_start and *_len members of this
 * partial class. Each parameter decoder reads eight floats at fixed offsets into the caller's
 * structure. The two data decoders read a float count at offset 4 and append three-float records
 * to a list. These methods share no state beyond the layout constants, and encoding and decoding
 * both use the host byte order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;

namespace SECMGUI
{
    /* protocol_analysis class:
     * 
     * encodes every techcode struct into a Data_stream and
     * decodes the returned parameter and data streams
     * 
     */
    partial class Protocol_Analysis_up
    {
        //DPA techcode analysis
        public void encode_DPA_struct(DPA_struct up,ref Data_stream en_output)
        {
            //put the DPA_struct encode into the Data_stream buffer

            int i;
            // ConvInByte is reused for every field, and each GetBytes call returns a new array
            // sized to that field's own type (for example 4 bytes for int or float, 1 for bool),
            // so its length can change from one block to the next.
            Byte[] ConvInByte;

            // Every field is written the same way: GetBytes gives the value in the host byte
            // order, and the loop copies the first N bytes to the field's _start offset, where N
            // is the field's _len constant. N must not exceed the length of the array GetBytes
            // returns, or ConvInByte[i] throws IndexOutOfRangeException. A smaller N keeps only
            // the leading bytes, which on a little-endian host are the low-order ones.
            ConvInByte = BitConverter.GetBytes(up.TechCode);
            // Example: with a 4-byte TechCode, DPA_TechCode_start 0 and DPA_TechCode_len 4,
            // buffer[0] to buffer[3] receive its four bytes. The buffer must be at least start +
            // len long for every field, or the assignment throws.
            for (i = 0; i < DPA_TechCode_len; i++)
            {
                // The buffer is never cleared here, so any position that no field range covers
                // keeps whatever an earlier call left in it.
                en_output.buffer[DPA_TechCode_start + i] = ConvInByte[i];
            }

            // Fields are written in this order, but their positions come only from the constants.
            // Moving a block in the code does not move its bytes. If two ranges overlapped, the
            // later write would overwrite the earlier one.
            ConvInByte = BitConverter.GetBytes(up.Size);
            for (i = 0; i < DPA_Size_len; i++)
            {
                en_output.buffer[DPA_Size_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.DummyResistor);
            for (i = 0; i < DPA_DummyResistor_len; i++)
            {
                en_output.buffer[DPA_DummyResistor_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.IrPara);
            for (i = 0; i < DPA_IrPara_len; i++)
            {
                en_output.buffer[DPA_IrPara_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.PotentialFilter);
            for (i = 0; i < DPA_PotentialFilter_len; i++)
            {
                en_output.buffer[DPA_PotentialFilter_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.We1ConvFilter);
            for (i = 0; i < DPA_We1ConvFilter_len; i++)
            {
                en_output.buffer[DPA_We1ConvFilter_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.We1SignalFilter);
            for (i = 0; i < DPA_We1SignalFilter_len; i++)
            {
                en_output.buffer[DPA_We1SignalFilter_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.We2ConvFilter);
            for (i = 0; i < DPA_We2ConvFilter_len; i++)
            {
                en_output.buffer[DPA_We2ConvFilter_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.We2SignalFilter);
            for (i = 0; i < DPA_We2SignalFilter_len; i++)
            {
                en_output.buffer[DPA_We2SignalFilter_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.We2Mode);
            for (i = 0; i < DPA_We2Mode_len; i++)
            {
                en_output.buffer[DPA_We2Mode_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.ConstantPotential);
            for (i = 0; i < DPA_ConstantPotential_len; i++)
            {
                en_output.buffer[DPA_ConstantPotential_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.DifferencePotential);
            for (i = 0; i < DPA_DifferencePotential_len; i++)
            {
                en_output.buffer[DPA_DifferencePotential_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.We2Sensitivity);
            for (i = 0; i < DPA_We2Sensitivity_len; i++)
            {
                en_output.buffer[DPA_We2Sensitivity_start + i] = ConvInByte[i];
            }
            // Which GetBytes overload runs depends on the field's declared type in DPA_struct.
            // Changing that type changes how many bytes come back, so the matching _len constant
            // must stay within the new size.
            ConvInByte = BitConverter.GetBytes(up.SwapWe1We2);
            for (i = 0; i < DPA_SwapWe1We2_len; i++)
            {
                en_output.buffer[DPA_SwapWe1We2_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.InitialPotential);
            for (i = 0; i < DPA_InitialPotential_len; i++)
            {
                en_output.buffer[DPA_InitialPotential_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.CleaningPotential);
            for (i = 0; i < DPA_CleaningPotential_len; i++)
            {
                en_output.buffer[DPA_CleaningPotential_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.CleaningTime);
            for (i = 0; i < DPA_CleaningTime_len; i++)
            {
                en_output.buffer[DPA_CleaningTime_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.FirstPulsePotential);
            for (i = 0; i < DPA_FirstPulsePotential_len; i++)
            {
                en_output.buffer[DPA_FirstPulsePotential_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.FirstPulseWidth);
            for (i = 0; i < DPA_FirstPulseWidth_len; i++)
            {
                en_output.buffer[DPA_FirstPulseWidth_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.SecondPulsePotential);
            for (i = 0; i < DPA_SecondPulsePotential_len; i++)
            {
                en_output.buffer[DPA_SecondPulsePotential_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.SecondPulseWidth);
            for (i = 0; i < DPA_SecondPulseWidth_len; i++)
            {
                en_output.buffer[DPA_SecondPulseWidth_start + i] = ConvInByte[i];
            }

            // Each block replaces ConvInByte with a fresh array, so bytes from the previous field
            // cannot carry into this one even when their lengths differ.
            ConvInByte = BitConverter.GetBytes(up.NumberOfCycles);
            for (i = 0; i < DPA_NumberOfCycles_len; i++)
            {
                en_output.buffer[DPA_NumberOfCycles_start + i] = ConvInByte[i];
            }
            ConvInByte = BitConverter.GetBytes(up.QuietTime);
            for (i = 0; i < DPA_QuietTime_len; i++)
            {
                en_output.buffer[DPA_QuietTime_start + i] = ConvInByte[i];
            }
            // Sensitivity is the last of the 24 DPA fields written. The method returns nothing and
            // reports no error; a wrong layout shows up only as an exception or as wrong bytes.
            ConvInByte = BitConverter.GetBytes(up.Sensitivity);
            for (i = 0; i < DPA_Sensitivity_len; i++)
            {
                en_output.buffer[DPA_Sensitivity_start + i] = ConvInByte[i];
            }
        }


        /// <summary>
        /// Reads eight 4-byte floats from the reply buffer at the dpa_para_*_start offsets and
        /// stores them in the caller's variable through ref. Every field is decoded as a float,
        /// including techcode, result and Datalength, so whole-number values arrive as floats.
        /// ToSingle throws if fewer than four bytes remain at any offset.
        /// </summary>
        public void decode_DPA_paramter_struct(ref DPA_parameter_struct dpa_para, Data_stream dpa_stream)
        {
            // ToSingle reads in the host byte order, the same order GetBytes used in the encoders.
            // A reply built in the opposite byte order would decode to different numbers.
            dpa_para.techcode    = System.BitConverter.ToSingle(dpa_stream.buffer, dpa_para_techcode_start);
            dpa_para.result = System.BitConverter.ToSingle(dpa_stream.buffer, dpa_para_result_start);
            dpa_para.Xmax = System.BitConverter.ToSingle(dpa_stream.buffer, dpa_para_Xmax_start);
            dpa_para.Xmin = System.BitConverter.ToSingle(dpa_stream.buffer, dpa_para_Xmin_start);
            // Datalength comes from its own offset in the parameter stream. decode_DPA_data does
            // not use it and takes its record count from offset 4 of the data stream instead.
            dpa_para.Datalength = System.BitConverter.ToSingle(dpa_stream.buffer, dpa_para_Datalength_start);
            dpa_para.Ymax = System.BitConverter.ToSingle(dpa_stream.buffer, dpa_para_Ymax_start);
            dpa_para.Y2max = System.BitConverter.ToSingle(dpa_stream.buffer, dpa_para_Y2max_start);
            dpa_para.timeout = System.BitConverter.ToSingle(dpa_stream.buffer, dpa_para_timeout_start);
        }

        /// <summary>
        /// Appends one DPA_data_struct to dpa_input for each three-float record in stream.buffer.
        /// It returns false only when the count stored at offset 4 is exactly zero. The list is not
        /// cleared first, so decoding the same stream twice duplicates its records. Bytes 0 to 3
        /// are not read.
        /// </summary>
        public bool decode_DPA_data(ref List<DPA_data_struct> dpa_input,DPA_data_stream stream)
        {
            // The count is stored as a float in bytes 4 to 7, and the records begin right after it
            // at offset 8.
            float length = System.BitConverter.ToSingle(stream.buffer,4);

            // Only an exact 0 returns false, leaving the list unchanged. A count of 1, a negative
            // count or 0.5 passes this check. After the int cast these give a bound of 8 or less,
            // so no record is read and the method still returns true.
            if (length == 0)
                return false;

            // The loop bound is (int)length * 4 + 4, and a record is read whenever its start
            // offset is below that bound. Example: length 6 gives bound 28; records start at 8 and
            // 20, and i = 32 ends the loop, so two records cover bytes 8 to 31. Because only the
            // start is tested, the last record can run past the bound: length 5 gives bound 24,
            // yet the record at 20 reads bytes 20 to 31. The buffer must hold those bytes or
            // ToSingle throws.
            for(int i = 8; i < (int)(length) * 4 + 4; i+=12)
            {
                DPA_data_struct temp = new DPA_data_struct();
                // Each record holds potential at i, current_1 at i + 4 and current_2 at i + 8,
                // every one a 4-byte float in host byte order.
                temp.potential = System.BitConverter.ToSingle(stream.buffer, i);
                temp.current_1 = System.BitConverter.ToSingle(stream.buffer, i + 4);
                temp.current_2 = System.BitConverter.ToSingle(stream.buffer, i + 8);
                dpa_input.Add(temp);
            }
            // True means the count was nonzero, not that any record was added; a count of 1 adds
            // none.
            return true;           
        }


        /// <summary>
        /// Uses the same GetBytes-and-copy step as encode_DPA_struct, driven by the DPV_*_start and
        /// DPV_*_len constants. Its first fifteen field names, TechCode through InitialPotential,
        /// match the DPA encoder. It then writes FinalPotential, IncrementPotential, Amplitude,
        /// PulseWidth, PulsePeriod, SampleWidth, QuietTime and Sensitivity, 23 fields in all.
        /// </summary>
        public void encode_DPV_struct(DPV_struct up,ref Data_stream en_output)
        {
            int i;
            Byte[] ConvInByte;

            // The DPV constants are separate from the DPA ones, so a field both layouts share,
            // such as TechCode, can have a different offset or length in each. Editing one set
            // does not change the other.
            ConvInByte = BitConverter.GetBytes(up.TechCode);
            for (i = 0; i < DPV_TechCode_len; i++)
            {
                en_output.buffer[DPV_TechCode_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.Size);
            for (i = 0; i < DPV_Size_len; i++)
            {
                en_output.buffer[DPV_Size_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.DummyResistor);
            for (i = 0; i < DPV_DummyResistor_len; i++)
            {
                en_output.buffer[DPV_DummyResistor_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.IrPara);
            for (i = 0; i < DPV_IrPara_len; i++)
            {
                en_output.buffer[DPV_IrPara_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.PotentialFilter);
            for (i = 0; i < DPV_PotentialFilter_len; i++)
            {
                en_output.buffer[DPV_PotentialFilter_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.We1ConvFilter);
            for (i = 0; i < DPV_We1ConvFilter_len; i++)
            {
                en_output.buffer[DPV_We1ConvFilter_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.We1SignalFilter);
            for (i = 0; i < DPV_We1SignalFilter_len; i++)
            {
                en_output.buffer[DPV_We1SignalFilter_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.We2ConvFilter);
            for (i = 0; i < DPV_We2ConvFilter_len; i++)
            {
                en_output.buffer[DPV_We2ConvFilter_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.We2SignalFilter);
            for (i = 0; i < DPV_We2SignalFilter_len; i++)
            {
                en_output.buffer[DPV_We2SignalFilter_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.We2Mode);
            for (i = 0; i < DPV_We2Mode_len; i++)
            {
                en_output.buffer[DPV_We2Mode_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.ConstantPotential);
            for (i = 0; i < DPV_ConstantPotential_len; i++)
            {
                en_output.buffer[DPV_ConstantPotential_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.DifferencePotential);
            for (i = 0; i < DPV_DifferencePotential_len; i++)
            {
                en_output.buffer[DPV_DifferencePotential_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.We2Sensitivity);
            for (i = 0; i < DPV_We2Sensitivity_len; i++)
            {
                en_output.buffer[DPV_We2Sensitivity_start + i] = ConvInByte[i];
            }
            ConvInByte = BitConverter.GetBytes(up.SwapWe1We2);
            for (i = 0; i < DPV_SwapWe1We2_len; i++)
            {
                en_output.buffer[DPV_SwapWe1We2_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.InitialPotential);
            for (i = 0; i < DPV_InitialPotential_len; i++)
            {
                en_output.buffer[DPV_InitialPotential_start + i] = ConvInByte[i];
            }

            // The field list departs from encode_DPA_struct here, but the same rule holds: each
            // _len must be no larger than the byte size of its field.
            ConvInByte = BitConverter.GetBytes(up.FinalPotential);
            for (i = 0; i < DPV_FinalPotential_len; i++)
            {
                en_output.buffer[DPV_FinalPotential_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.IncrementPotential);
            for (i = 0; i < DPV_IncrementPotential_len; i++)
            {
                en_output.buffer[DPV_IncrementPotential_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.Amplitude);
            for (i = 0; i < DPV_Amplitude_len; i++)
            {
                en_output.buffer[DPV_Amplitude_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.PulseWidth);
            for (i = 0; i < DPV_PulseWidth_len; i++)
            {
                en_output.buffer[DPV_PulseWidth_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.PulsePeriod);
            for (i = 0; i < DPV_PulsePeriod_len; i++)
            {
                en_output.buffer[DPV_PulsePeriod_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.SampleWidth);
            for (i = 0; i < DPV_SampleWidth_len; i++)
            {
                en_output.buffer[DPV_SampleWidth_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.QuietTime);
            for (i = 0; i < DPV_QuietTime_len; i++)
            {
                en_output.buffer[DPV_QuietTime_start + i] = ConvInByte[i];
            }
            // Sensitivity is the final write. Bytes beyond the highest DPV range are left as they
            // were.
            ConvInByte = BitConverter.GetBytes(up.Sensitivity);
            for (i = 0; i < DPV_Sensitivity_len; i++)
            {
                en_output.buffer[DPV_Sensitivity_start + i] = ConvInByte[i];
            }
        }


        /// <summary>
        /// Reads the same eight floats as decode_DPA_paramter_struct (techcode, result, Xmax, Xmin,
        /// Datalength, Ymax, Y2max, timeout), but at the dpv_para_* offsets. Those offsets can
        /// differ from the DPA ones even though the field names match.
        /// </summary>
        public void decode_DPV_paramter_struct(ref DPV_parameter_struct dpv_para, Data_stream dpv_stream)
        {
            dpv_para.techcode = System.BitConverter.ToSingle(dpv_stream.buffer, dpv_para_techcode_start);
            dpv_para.result = System.BitConverter.ToSingle(dpv_stream.buffer, dpv_para_result_start);
            dpv_para.Xmax = System.BitConverter.ToSingle(dpv_stream.buffer, dpv_para_Xmax_start);
            dpv_para.Xmin = System.BitConverter.ToSingle(dpv_stream.buffer, dpv_para_Xmin_start);
            // As in the DPA decoder, Datalength is only stored. decode_DPV_data gets its count
            // from offset 4 of its own stream.
            dpv_para.Datalength = System.BitConverter.ToSingle(dpv_stream.buffer, dpv_para_Datalength_start);
            dpv_para.Ymax = System.BitConverter.ToSingle(dpv_stream.buffer, dpv_para_Ymax_start);
            dpv_para.Y2max = System.BitConverter.ToSingle(dpv_stream.buffer, dpv_para_Y2max_start);
            dpv_para.timeout = System.BitConverter.ToSingle(dpv_stream.buffer, dpv_para_timeout_start);
        }

        /// <summary>
        /// Walks the buffer exactly as decode_DPA_data does. The count is read from offset 4, a
        /// count of exactly zero returns false, and records are appended to dpv_input without
        /// clearing it first.
        /// </summary>
        public bool decode_DPV_data(ref List<DPV_data_struct> dpv_input, DPV_data_stream stream)
        {
            float length = System.BitConverter.ToSingle(stream.buffer, 4);

            if (length == 0)
                return false;

            // Example: length 9 gives bound 40. Records start at 8, 20 and 32, and i = 44 ends the
            // loop, so three records are read from bytes 8 to 43.
            for (int i = 8; i < (int)(length) * 4 + 4; i += 12)
            {
                DPV_data_struct temp = new DPV_data_struct();
                // time fills the first slot of each record, where decode_DPA_data puts potential.
                // Both data formats are three 4-byte floats per record.
                temp.time = System.BitConverter.ToSingle(stream.buffer, i);
                temp.current_1 = System.BitConverter.ToSingle(stream.buffer, i + 4);
                temp.current_2 = System.BitConverter.ToSingle(stream.buffer, i + 8);
                dpv_input.Add(temp);
            }
            return true;    
        }


        /// <summary>
        /// Fills the buffer for an IMPP record with the same GetBytes-and-copy step, using the
        /// IMPP_*_start and IMPP_*_len constants. Its first fourteen field names, TechCode through
        /// SwapWe1We2, match the other encoders. After them come OffsetPotential, Amplitude,
        /// Frequency, QuietTime, Sensitivity, SamplePreCycles, NumberOfCycles, SweepSegments and
        /// SampleInterval, 23 fields in all.
        /// </summary>
        public void encode_IMPP_struct(IMPP_struct up,ref Data_stream en_output)
        {
            int i;
            Byte[] ConvInByte;

            // en_output is passed by ref, but this method changes only the contents of its buffer.
            // The buffer must already exist and be long enough for the largest IMPP start + len.
            ConvInByte = BitConverter.GetBytes(up.TechCode);
            for (i = 0; i < IMPP_TechCode_len; i++)
            {
                en_output.buffer[IMPP_TechCode_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.Size);
            for (i = 0; i < IMPP_Size_len; i++)
            {
                en_output.buffer[IMPP_Size_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.DummyResistor);
            for (i = 0; i < IMPP_DummyResistor_len; i++)
            {
                en_output.buffer[IMPP_DummyResistor_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.IrPara);
            for (i = 0; i < IMPP_IrPara_len; i++)
            {
                en_output.buffer[IMPP_IrPara_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.PotentialFilter);
            for (i = 0; i < IMPP_PotentialFilter_len; i++)
            {
                en_output.buffer[IMPP_PotentialFilter_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.We1ConvFilter);
            for (i = 0; i < IMPP_We1ConvFilter_len; i++)
            {
                en_output.buffer[IMPP_We1ConvFilter_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.We1SignalFilter);
            for (i = 0; i < IMPP_We1SignalFilter_len; i++)
            {
                en_output.buffer[IMPP_We1SignalFilter_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.We2ConvFilter);
            for (i = 0; i < IMPP_We2ConvFilter_len; i++)
            {
                en_output.buffer[IMPP_We2ConvFilter_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.We2SignalFilter);
            for (i = 0; i < IMPP_We2SignalFilter_len; i++)
            {
                en_output.buffer[IMPP_We2SignalFilter_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.We2Mode);
            for (i = 0; i < IMPP_We2Mode_len; i++)
            {
                en_output.buffer[IMPP_We2Mode_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.ConstantPotential);
            for (i = 0; i < IMPP_ConstantPotential_len; i++)
            {
                en_output.buffer[IMPP_ConstantPotential_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.DifferencePotential);
            for (i = 0; i < IMPP_DifferencePotential_len; i++)
            {
                en_output.buffer[IMPP_DifferencePotential_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.We2Sensitivity);
            for (i = 0; i < IMPP_We2Sensitivity_len; i++)
            {
                en_output.buffer[IMPP_We2Sensitivity_start + i] = ConvInByte[i];
            }
            ConvInByte = BitConverter.GetBytes(up.SwapWe1We2);
            for (i = 0; i < IMPP_SwapWe1We2_len; i++)
            {
                en_output.buffer[IMPP_SwapWe1We2_start + i] = ConvInByte[i];
            }

            // OffsetPotential comes right after SwapWe1We2, in the position where the DPA and DPV
            // encoders write InitialPotential. Its byte location still comes only from its own
            // constant.
            ConvInByte = BitConverter.GetBytes(up.OffsetPotential);
            for (i = 0; i < IMPP_OffsetPotential_len; i++)
            {
                en_output.buffer[IMPP_OffsetPotential_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.Amplitude);
            for (i = 0; i < IMPP_Amplitude_len; i++)
            {
                en_output.buffer[IMPP_Amplitude_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.Frequency);
            for (i = 0; i < IMPP_Frequency_len; i++)
            {
                en_output.buffer[IMPP_Frequency_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.QuietTime);
            for (i = 0; i < IMPP_QuietTime_len; i++)
            {
                en_output.buffer[IMPP_QuietTime_start + i] = ConvInByte[i];
            }
            ConvInByte = BitConverter.GetBytes(up.Sensitivity);
            for (i = 0; i < IMPP_Sensitivity_len; i++)
            {
                en_output.buffer[IMPP_Sensitivity_start + i] = ConvInByte[i];
            }
            // Unlike the DPA and DPV encoders, four more fields are written after Sensitivity. A
            // shared offset constant would therefore let a later field overwrite it.
            ConvInByte = BitConverter.GetBytes(up.SamplePreCycles);
            for (i = 0; i < IMPP_SamplePreCycles_len; i++)
            {
                en_output.buffer[IMPP_SamplePreCycles_start + i] = ConvInByte[i];
            }
            ConvInByte = BitConverter.GetBytes(up.NumberOfCycles);
            for (i = 0; i < IMPP_NumberOfCycles_len; i++)
            {
                en_output.buffer[IMPP_NumberOfCycles_start + i] = ConvInByte[i];
            }
            ConvInByte = BitConverter.GetBytes(up.SweepSegments);
            for (i = 0; i < IMPP_SweepSegments_len; i++)
            {
                en_output.buffer[IMPP_SweepSegments_start + i] = ConvInByte[i];
            }
            // SampleInterval is the last write. Any buffer bytes outside the IMPP ranges keep
            // their earlier content.
            ConvInByte = BitConverter.GetBytes(up.SampleInterval);
            for (i = 0; i < IMPP_SampleInterval_len; i++)
            {
                en_output.buffer[IMPP_SampleInterval_start + i] = ConvInByte[i];
            }

        }


        /// <summary>
        /// Reads techcode, result, Xmax, Xmin, Datalength, Ymax, Y2max and timeout as floats at the
        /// impp_para_* offsets and stores them in the caller's variable through ref. Each read
        /// needs four bytes at its offset. Nothing here checks result or uses Datalength; the
        /// caller interprets them.
        /// </summary>
        public void decode_IMPP_paramter_struct(ref IMPP_parameter_struct impp_para, Data_stream impp_stream)
        {
            impp_para.techcode = System.BitConverter.ToSingle(impp_stream.buffer, impp_para_techcode_start);
            impp_para.result = System.BitConverter.ToSingle(impp_stream.buffer, impp_para_result_start);
            impp_para.Xmax = System.BitConverter.ToSingle(impp_stream.buffer, impp_para_Xmax_start);
            impp_para.Xmin = System.BitConverter.ToSingle(impp_stream.buffer, impp_para_Xmin_start);
            impp_para.Datalength = System.BitConverter.ToSingle(impp_stream.buffer, impp_para_Datalength_start);
            impp_para.Ymax = System.BitConverter.ToSingle(impp_stream.buffer, impp_para_Ymax_start);
            impp_para.Y2max = System.BitConverter.ToSingle(impp_stream.buffer, impp_para_Y2max_start);
            impp_para.timeout = System.BitConverter.ToSingle(impp_stream.buffer, impp_para_timeout_start);
        }

        /// <summary>
        /// Writes the same 23 field names in the same order as encode_IMPP_struct, but at the
        /// IMPT_*_start offsets with IMPT_*_len lengths, so the two layouts can differ even though
        /// the code runs in parallel. Any field added to one encoder must be added by hand to the
        /// other if the two are meant to stay alike.
        /// </summary>
        public void encode_IMPT_struct(IMPT_struct up, ref Data_stream en_output)
        {
            int i;
            Byte[] ConvInByte;

            // As in the other encoders, the buffer is written in place. It must be at least as
            // long as the largest IMPT start + len, or the copy loop throws.
            ConvInByte = BitConverter.GetBytes(up.TechCode);
            for (i = 0; i < IMPT_TechCode_len; i++)
            {
                en_output.buffer[IMPT_TechCode_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.Size);
            for (i = 0; i < IMPT_Size_len; i++)
            {
                en_output.buffer[IMPT_Size_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.DummyResistor);
            for (i = 0; i < IMPT_DummyResistor_len; i++)
            {
                en_output.buffer[IMPT_DummyResistor_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.IrPara);
            for (i = 0; i < IMPT_IrPara_len; i++)
            {
                en_output.buffer[IMPT_IrPara_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.PotentialFilter);
            for (i = 0; i < IMPT_PotentialFilter_len; i++)
            {
                en_output.buffer[IMPT_PotentialFilter_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.We1ConvFilter);
            for (i = 0; i < IMPT_We1ConvFilter_len; i++)
            {
                en_output.buffer[IMPT_We1ConvFilter_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.We1SignalFilter);
            for (i = 0; i < IMPT_We1SignalFilter_len; i++)
            {
                en_output.buffer[IMPT_We1SignalFilter_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.We2ConvFilter);
            for (i = 0; i < IMPT_We2ConvFilter_len; i++)
            {
                en_output.buffer[IMPT_We2ConvFilter_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.We2SignalFilter);
            for (i = 0; i < IMPT_We2SignalFilter_len; i++)
            {
                en_output.buffer[IMPT_We2SignalFilter_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.We2Mode);
            for (i = 0; i < IMPT_We2Mode_len; i++)
            {
                en_output.buffer[IMPT_We2Mode_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.ConstantPotential);
            for (i = 0; i < IMPT_ConstantPotential_len; i++)
            {
                en_output.buffer[IMPT_ConstantPotential_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.DifferencePotential);
            for (i = 0; i < IMPT_DifferencePotential_len; i++)
            {
                en_output.buffer[IMPT_DifferencePotential_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.We2Sensitivity);
            for (i = 0; i < IMPT_We2Sensitivity_len; i++)
            {
                en_output.buffer[IMPT_We2Sensitivity_start + i] = ConvInByte[i];
            }
            ConvInByte = BitConverter.GetBytes(up.SwapWe1We2);
            for (i = 0; i < IMPT_SwapWe1We2_len; i++)
            {
                en_output.buffer[IMPT_SwapWe1We2_start + i] = ConvInByte[i];
            }

            // OffsetPotential through SampleInterval follow the IMPP field sequence. Only the
            // constants tell the two record kinds apart in the bytes.
            ConvInByte = BitConverter.GetBytes(up.OffsetPotential);
            for (i = 0; i < IMPT_OffsetPotential_len; i++)
            {
                en_output.buffer[IMPT_OffsetPotential_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.Amplitude);
            for (i = 0; i < IMPT_Amplitude_len; i++)
            {
                en_output.buffer[IMPT_Amplitude_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.Frequency);
            for (i = 0; i < IMPT_Frequency_len; i++)
            {
                en_output.buffer[IMPT_Frequency_start + i] = ConvInByte[i];
            }

            ConvInByte = BitConverter.GetBytes(up.QuietTime);
            for (i = 0; i < IMPT_QuietTime_len; i++)
            {
                en_output.buffer[IMPT_QuietTime_start + i] = ConvInByte[i];
            }
            ConvInByte = BitConverter.GetBytes(up.Sensitivity);
            for (i = 0; i < IMPT_Sensitivity_len; i++)
            {
                en_output.buffer[IMPT_Sensitivity_start + i] = ConvInByte[i];
            }
            ConvInByte = BitConverter.GetBytes(up.SamplePreCycles);
            for (i = 0; i < IMPT_SamplePreCycles_len; i++)
            {
                en_output.buffer[IMPT_SamplePreCycles_start + i] = ConvInByte[i];
            }
            ConvInByte = BitConverter.GetBytes(up.NumberOfCycles);
            for (i = 0; i < IMPT_NumberOfCycles_len; i++)
            {
                en_output.buffer[IMPT_NumberOfCycles_start + i] = ConvInByte[i];
            }
            ConvInByte = BitConverter.GetBytes(up.SweepSegments);
            for (i = 0; i < IMPT_SweepSegments_len; i++)
            {
                en_output.buffer[IMPT_SweepSegments_start + i] = ConvInByte[i];
            }
            // SampleInterval is the final write, and the method reports no result to the caller.
            ConvInByte = BitConverter.GetBytes(up.SampleInterval);
            for (i = 0; i < IMPT_SampleInterval_len; i++)
            {
                en_output.buffer[IMPT_SampleInterval_start + i] = ConvInByte[i];
            }
        }

        /// <summary>
        /// Reads the same eight fields as decode_IMPP_paramter_struct, using the impt_para_*
        /// offsets. Every value stays a float, even where the field holds a code or a count.
        /// </summary>
        public void decode_IMPT_paramter_struct(ref IMPT_parameter_struct impt_para, Data_stream impt_stream)
        {
            impt_para.techcode = System.BitConverter.ToSingle(impt_stream.buffer, impt_para_techcode_start);
            impt_para.result = System.BitConverter.ToSingle(impt_stream.buffer, impt_para_result_start);
            impt_para.Xmax = System.BitConverter.ToSingle(impt_stream.buffer, impt_para_Xmax_start);
            impt_para.Xmin = System.BitConverter.ToSingle(impt_stream.buffer, impt_para_Xmin_start);
            impt_para.Datalength = System.BitConverter.ToSingle(impt_stream.buffer, impt_para_Datalength_start);
            impt_para.Ymax = System.BitConverter.ToSingle(impt_stream.buffer, impt_para_Ymax_start);
            impt_para.Y2max = System.BitConverter.ToSingle(impt_stream.buffer, impt_para_Y2max_start);
            // timeout is decoded like every other field, as a raw float, and is neither
            // interpreted nor compared here.
            impt_para.timeout = System.BitConverter.ToSingle(impt_stream.buffer, impt_para_timeout_start);
        }
    }
}
