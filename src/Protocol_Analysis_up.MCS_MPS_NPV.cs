/*
 * Serializes three technique parameter structs (MCS, MPS and NPV) into a Data_stream byte buffer,
 * and decodes reply buffers back into parameter structs and lists of measurement records. Each
 * encoder turns one struct field into bytes with BitConverter and copies a fixed number of those
 * bytes to a fixed offset, using a `<technique>_<field>_start` and `_len` constant pair for each
 * field. Each parameter decoder reads a float from a fixed offset for each of its eight fields.
 * Each data decoder reads a float count at byte 4 and then walks 12-byte records of three floats,
 * starting at byte 8. Every method works on the buffer passed in and keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SECMGUI
{
    //This class is used to upload the data or parameter struct to hardware
    partial class Protocol_Analysis_up
    {
        // MCS

        /// <summary>
        /// Encode MCS struct into Data_stream.
        /// </summary>
        /// <param name="up">MCS struct that you want to encode.</param>
        /// <param name="en_output">Data_stream that you want to output.</param>
        /// <return></return>
        public void encode_MCS_struct(MCS_struct up,ref Data_stream en_output)
        {
            // The index i is reused by every field loop below, and each for statement resets it to
            // 0, so no count carries over from one field to the next.
            int i;

            // BitConverter.GetBytes returns the value in the machine's native byte order (see
            // BitConverter.IsLittleEndian), so that order is what lands in the buffer. The array
            // length equals the size of TechCode's declared type.
            byte[] temp_byte = BitConverter.GetBytes(up.TechCode);
            // The _len constant decides how many of those bytes are copied. It must not exceed
            // temp_byte.Length, or temp_byte[i] throws IndexOutOfRangeException. If it is smaller,
            // only the leading bytes are sent. For example, on a little-endian machine a 4-byte
            // value 0x00012345 with a length of 2 writes only 0x45 and 0x23.
            for (i = 0; i < MCS_TechCode_len; i++)
            {
                // Writes straight into the array held by en_output.buffer. Every start + len must
                // fit inside that array, or the assignment throws. Bytes outside the listed ranges
                // are never touched, so any header or gap bytes keep whatever the buffer already
                // held.
                en_output.buffer[MCS_TechCode_start + i] = temp_byte[i];
            }

            // Size is copied exactly as the caller set it. Nothing here derives it from the other
            // fields or from the buffer length.
            temp_byte = BitConverter.GetBytes(up.Size);
            for (i = 0; i < MCS_Size_len; i++)
            {
                en_output.buffer[MCS_Size_start + i] = temp_byte[i];
            }

            // The same read, split and copy pattern repeats for every remaining field. Only the
            // source member and its start and len constants change from block to block.
            temp_byte = BitConverter.GetBytes(up.DummyResistor);
            for (i = 0; i < MCS_DummyResistor_len; i++)
            {
                en_output.buffer[MCS_DummyResistor_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.IrPara);
            for (i = 0; i < MCS_IrPara_len; i++)
            {
                en_output.buffer[MCS_IrPara_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.PotentialFilter);
            for (i = 0; i < MCS_PotentialFilter_len; i++)
            {
                en_output.buffer[MCS_PotentialFilter_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.We1ConvFilter);
            for (i = 0; i < MCS_We1ConvFilter_len; i++)
            {
                en_output.buffer[MCS_We1ConvFilter_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.We1SignalFilter);
            for (i = 0; i < MCS_We1SignalFilter_len; i++)
            {
                en_output.buffer[MCS_We1SignalFilter_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.We2ConvFilter);
            for (i = 0; i < MCS_We2ConvFilter_len; i++)
            {
                en_output.buffer[MCS_We2ConvFilter_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.We2SignalFilter);
            for (i = 0; i < MCS_We2SignalFilter_len; i++)
            {
                en_output.buffer[MCS_We2SignalFilter_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.We2Mode);
            for (i = 0; i < MCS_We2Mode_len; i++)
            {
                en_output.buffer[MCS_We2Mode_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.ConstantPotential);
            for (i = 0; i < MCS_ConstantPotential_len; i++)
            {
                en_output.buffer[MCS_ConstantPotential_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.DifferencePotential);
            for (i = 0; i < MCS_DifferencePotential_len; i++)
            {
                en_output.buffer[MCS_DifferencePotential_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.We2Sensitivity);
            for (i = 0; i < MCS_We2Sensitivity_len; i++)
            {
                en_output.buffer[MCS_We2Sensitivity_start + i] = temp_byte[i];
            }
            // This is the last of the fourteen fields, from TechCode to SwapWe1We2, whose names
            // are the same in all three encoders. MPS and NPV place them at offsets given by their
            // own constants.
            temp_byte = BitConverter.GetBytes(up.SwapWe1We2);
            for (i = 0; i < MCS_SwapWe1We2_len; i++)
            {
                en_output.buffer[MCS_SwapWe1We2_start + i] = temp_byte[i];
            }
            // The step table follows as twelve pairs, written in the order current then time, from
            // 1 to 12. Every pair is written whether or not the caller uses it, and there is no
            // step count check, so unused steps carry whatever values the struct holds.
            temp_byte = BitConverter.GetBytes(up.StepCurrent1);
            for (i = 0; i < MCS_StepCurrent1_len; i++)
            {
                en_output.buffer[MCS_StepCurrent1_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepTime1);
            for (i = 0; i < MCS_StepTime1_len; i++)
            {
                en_output.buffer[MCS_StepTime1_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepCurrent2);
            for (i = 0; i < MCS_StepCurrent2_len; i++)
            {
                en_output.buffer[MCS_StepCurrent2_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepTime2);
            for (i = 0; i < MCS_StepTime2_len; i++)
            {
                en_output.buffer[MCS_StepTime2_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepCurrent3);
            for (i = 0; i < MCS_StepCurrent3_len; i++)
            {
                en_output.buffer[MCS_StepCurrent3_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepTime3);
            for (i = 0; i < MCS_StepTime3_len; i++)
            {
                en_output.buffer[MCS_StepTime3_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepCurrent4);
            for (i = 0; i < MCS_StepCurrent4_len; i++)
            {
                en_output.buffer[MCS_StepCurrent4_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepTime4);
            for (i = 0; i < MCS_StepTime4_len; i++)
            {
                en_output.buffer[MCS_StepTime4_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepCurrent5);
            for (i = 0; i < MCS_StepCurrent5_len; i++)
            {
                en_output.buffer[MCS_StepCurrent5_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepTime5);
            for (i = 0; i < MCS_StepTime5_len; i++)
            {
                en_output.buffer[MCS_StepTime5_start + i] = temp_byte[i];
            }
            // Steps 6 to 12 follow the same pattern. Each pair's offsets come only from its own
            // constants, so adding or removing a step means changing the struct, the constants and
            // these blocks together.
            temp_byte = BitConverter.GetBytes(up.StepCurrent6);
            for (i = 0; i < MCS_StepCurrent6_len; i++)
            {
                en_output.buffer[MCS_StepCurrent6_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepTime6);
            for (i = 0; i < MCS_StepTime6_len; i++)
            {
                en_output.buffer[MCS_StepTime6_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepCurrent7);
            for (i = 0; i < MCS_StepCurrent7_len; i++)
            {
                en_output.buffer[MCS_StepCurrent7_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepTime7);
            for (i = 0; i < MCS_StepTime7_len; i++)
            {
                en_output.buffer[MCS_StepTime7_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepCurrent8);
            for (i = 0; i < MCS_StepCurrent8_len; i++)
            {
                en_output.buffer[MCS_StepCurrent8_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepTime8);
            for (i = 0; i < MCS_StepTime8_len; i++)
            {
                en_output.buffer[MCS_StepTime8_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepCurrent9);
            for (i = 0; i < MCS_StepCurrent9_len; i++)
            {
                en_output.buffer[MCS_StepCurrent9_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepTime9);
            for (i = 0; i < MCS_StepTime9_len; i++)
            {
                en_output.buffer[MCS_StepTime9_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepCurrent10);
            for (i = 0; i < MCS_StepCurrent10_len; i++)
            {
                en_output.buffer[MCS_StepCurrent10_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepTime10);
            for (i = 0; i < MCS_StepTime10_len; i++)
            {
                en_output.buffer[MCS_StepTime10_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepCurrent11);
            for (i = 0; i < MCS_StepCurrent11_len; i++)
            {
                en_output.buffer[MCS_StepCurrent11_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepTime11);
            for (i = 0; i < MCS_StepTime11_len; i++)
            {
                en_output.buffer[MCS_StepTime11_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepCurrent12);
            for (i = 0; i < MCS_StepCurrent12_len; i++)
            {
                en_output.buffer[MCS_StepCurrent12_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepTime12);
            for (i = 0; i < MCS_StepTime12_len; i++)
            {
                en_output.buffer[MCS_StepTime12_start + i] = temp_byte[i];
            }
            // The cycle and timing fields come after the step table. They are copied unchanged,
            // with no range checks.
            temp_byte = BitConverter.GetBytes(up.NumberOfCycles);
            for (i = 0; i < MCS_NumberOfCycles_len; i++)
            {
                en_output.buffer[MCS_NumberOfCycles_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.SampleInterval);
            for (i = 0; i < MCS_SampleInterval_len; i++)
            {
                en_output.buffer[MCS_SampleInterval_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.QuietTime);
            for (i = 0; i < MCS_QuietTime_len; i++)
            {
                en_output.buffer[MCS_QuietTime_start + i] = temp_byte[i];
            }
            // The two potential limits are written last and are not compared with each other here.
            // If any two start/len ranges overlap, the later write in this sequence overwrites the
            // earlier bytes.
            temp_byte = BitConverter.GetBytes(up.HighLimitPotential);
            for (i = 0; i < MCS_HighLimitPotential_len; i++)
            {
                en_output.buffer[MCS_HighLimitPotential_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.LowLimitPotential);
            for (i = 0; i < MCS_LowLimitPotential_len; i++)
            {
                en_output.buffer[MCS_LowLimitPotential_start + i] = temp_byte[i];
            }
        }


        /// <summary>
        /// Decode Data_stream into MCS parameter struct.
        /// </summary>
        /// <param name="mcs_para">MCS parameter struct.</param>
        /// <param name="mcs_stream">Data_stream that contains MCS parameter struct.</param>
        /// <return></return>
        public void decode_MCS_paramter_struct(ref MCS_parameter_struct mcs_para, Data_stream mcs_stream)
        {
            // Every field, techcode and Datalength included, is read as a 4-byte float in native
            // byte order. ToSingle throws ArgumentOutOfRangeException when the offset is past the
            // last index, and ArgumentException when fewer than 4 bytes remain.
            mcs_para.techcode = BitConverter.ToSingle(mcs_stream.buffer, mcs_para_techcode_start);
            // Only these eight offsets are read. Nothing checks that techcode matches MCS, so a
            // buffer holding another technique's reply is decoded by the same offsets.
            mcs_para.result = BitConverter.ToSingle(mcs_stream.buffer, mcs_para_result_start);
            mcs_para.Xmax = BitConverter.ToSingle(mcs_stream.buffer, mcs_para_Xmax_start);
            mcs_para.Xmin = BitConverter.ToSingle(mcs_stream.buffer, mcs_para_Xmin_start);
            // Datalength stays a float here. Any conversion to a record count happens elsewhere;
            // the data decoders read their own count from byte 4 of the data stream instead.
            mcs_para.Datalength = BitConverter.ToSingle(mcs_stream.buffer, mcs_para_Datalength_start);
            mcs_para.Ymax = BitConverter.ToSingle(mcs_stream.buffer, mcs_para_Ymax_start);
            mcs_para.Y2max = BitConverter.ToSingle(mcs_stream.buffer, mcs_para_Y2max_start);
            // mcs_para is passed by ref, so when MCS_parameter_struct is a value type these
            // assignments reach the caller's variable. Fields other than these eight keep their
            // earlier values.
            mcs_para.timeout = BitConverter.ToSingle(mcs_stream.buffer, mcs_para_timeout_start);

        }

        /// <summary>
        /// Decode data from Data_stream into MCS data struct(list).
        /// </summary>
        /// <param name="mcs_input">MCS data struct(list).</param>
        /// <param name="stream">A MCS data_stream.</param>
        /// <return>Return true if successfully decode data.If there is no data to decode, return false.</return>
        public bool decode_MCS_data(ref List<MCS_data_struct> mcs_input, MCS_data_stream stream)
        {
            // The record count is stored as a float at bytes 4 to 7. Bytes 0 to 3 are not read by
            // this method.
            float length = BitConverter.ToSingle(stream.buffer, 4);
            // A count of exactly 0 returns false before the list is touched. Any non-zero value,
            // even one that produces no records, goes on to the loop.
            if (length == 0) return false;
            int pos;
            // The loop stops at (int)length * 4 + 4, and the cast truncates fractions. For
            // example, length 6 gives a bound of 28, so records start at 8 and 20 and the loop
            // ends at 32. Length 3 gives 16 and one record at 8. Length 1 gives 8, so no record is
            // read. Only the start of each record is compared with the bound, so the record at 20
            // reads through byte 31.
            for (pos = 8; pos < (int)length * 4 + 4; pos += 12)
            {
                // A fresh struct is created for each record so that each list entry holds its own
                // values.
                MCS_data_struct mcs_temp = new MCS_data_struct();
                // Each record is three consecutive floats at pos, pos + 4 and pos + 8, which is
                // why pos advances by 12.
                mcs_temp.potential = BitConverter.ToSingle(stream.buffer, pos);
                mcs_temp.current_1 = BitConverter.ToSingle(stream.buffer, pos + 4);
                mcs_temp.current_2 = BitConverter.ToSingle(stream.buffer, pos + 8);
                // Records are appended. The list is never cleared, so calling this again with the
                // same list adds to the records already there.
                mcs_input.Add(mcs_temp);
            }

            // Returns true whenever the count was non-zero, even if the loop added nothing, as
            // with a count of 1 or a negative count.
            return true;
        }


        // MPS
        /// <summary>
        /// Encode MPS struct into Data_stream.
        /// </summary>
        /// <param name="up">MPS struct that you want to encode.</param>
        /// <param name="en_output">Data_stream that you want to output.</param>
        /// <return></return>
        public void encode_MPS_struct(MPS_struct up, ref Data_stream en_output)
        {
            // Same byte-copy scheme as the MCS encoder. Each field's length constant must not
            // exceed the size of that field's type.
            int i;

            // The first fourteen fields mirror the MCS layout by name. Their positions come from
            // the MPS_ constants, so the two layouts can differ.
            byte[] temp_byte = BitConverter.GetBytes(up.TechCode);
            for (i = 0; i < MPS_TechCode_len; i++)
            {
                en_output.buffer[MPS_TechCode_start + i] = temp_byte[i];
            }

            // Size is written exactly as set on the struct. Nothing here recomputes it.
            temp_byte = BitConverter.GetBytes(up.Size);
            for (i = 0; i < MPS_Size_len; i++)
            {
                en_output.buffer[MPS_Size_start + i] = temp_byte[i];
            }

            temp_byte = BitConverter.GetBytes(up.DummyResistor);
            for (i = 0; i < MPS_DummyResistor_len; i++)
            {
                en_output.buffer[MPS_DummyResistor_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.IrPara);
            for (i = 0; i < MPS_IrPara_len; i++)
            {
                en_output.buffer[MPS_IrPara_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.PotentialFilter);
            for (i = 0; i < MPS_PotentialFilter_len; i++)
            {
                en_output.buffer[MPS_PotentialFilter_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.We1ConvFilter);
            for (i = 0; i < MPS_We1ConvFilter_len; i++)
            {
                en_output.buffer[MPS_We1ConvFilter_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.We1SignalFilter);
            for (i = 0; i < MPS_We1SignalFilter_len; i++)
            {
                en_output.buffer[MPS_We1SignalFilter_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.We2ConvFilter);
            for (i = 0; i < MPS_We2ConvFilter_len; i++)
            {
                en_output.buffer[MPS_We2ConvFilter_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.We2SignalFilter);
            for (i = 0; i < MPS_We2SignalFilter_len; i++)
            {
                en_output.buffer[MPS_We2SignalFilter_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.We2Mode);
            for (i = 0; i < MPS_We2Mode_len; i++)
            {
                en_output.buffer[MPS_We2Mode_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.ConstantPotential);
            for (i = 0; i < MPS_ConstantPotential_len; i++)
            {
                en_output.buffer[MPS_ConstantPotential_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.DifferencePotential);
            for (i = 0; i < MPS_DifferencePotential_len; i++)
            {
                en_output.buffer[MPS_DifferencePotential_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.We2Sensitivity);
            for (i = 0; i < MPS_We2Sensitivity_len; i++)
            {
                en_output.buffer[MPS_We2Sensitivity_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.SwapWe1We2);
            for (i = 0; i < MPS_SwapWe1We2_len; i++)
            {
                en_output.buffer[MPS_SwapWe1We2_start + i] = temp_byte[i];
            }
            // Here the twelve step pairs pair a potential, rather than a current, with a time,
            // again written in order from step 1 to step 12.
            temp_byte = BitConverter.GetBytes(up.StepPotential1);
            for (i = 0; i < MPS_StepPotential1_len; i++)
            {
                en_output.buffer[MPS_StepPotential1_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepTime1);
            for (i = 0; i < MPS_StepTime1_len; i++)
            {
                en_output.buffer[MPS_StepTime1_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepPotential2);
            for (i = 0; i < MPS_StepPotential2_len; i++)
            {
                en_output.buffer[MPS_StepPotential2_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepTime2);
            for (i = 0; i < MPS_StepTime2_len; i++)
            {
                en_output.buffer[MPS_StepTime2_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepPotential3);
            for (i = 0; i < MPS_StepPotential3_len; i++)
            {
                en_output.buffer[MPS_StepPotential3_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepTime3);
            for (i = 0; i < MPS_StepTime3_len; i++)
            {
                en_output.buffer[MPS_StepTime3_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepPotential4);
            for (i = 0; i < MPS_StepPotential4_len; i++)
            {
                en_output.buffer[MPS_StepPotential4_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepTime4);
            for (i = 0; i < MPS_StepTime4_len; i++)
            {
                en_output.buffer[MPS_StepTime4_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepPotential5);
            for (i = 0; i < MPS_StepPotential5_len; i++)
            {
                en_output.buffer[MPS_StepPotential5_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepTime5);
            for (i = 0; i < MPS_StepTime5_len; i++)
            {
                en_output.buffer[MPS_StepTime5_start + i] = temp_byte[i];
            }
            // Steps 6 to 12 continue the same pattern. Every pair is written regardless of how
            // many steps are in use.
            temp_byte = BitConverter.GetBytes(up.StepPotential6);
            for (i = 0; i < MPS_StepPotential6_len; i++)
            {
                en_output.buffer[MPS_StepPotential6_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepTime6);
            for (i = 0; i < MPS_StepTime6_len; i++)
            {
                en_output.buffer[MPS_StepTime6_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepPotential7);
            for (i = 0; i < MPS_StepPotential7_len; i++)
            {
                en_output.buffer[MPS_StepPotential7_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepTime7);
            for (i = 0; i < MPS_StepTime7_len; i++)
            {
                en_output.buffer[MPS_StepTime7_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepPotential8);
            for (i = 0; i < MPS_StepPotential8_len; i++)
            {
                en_output.buffer[MPS_StepPotential8_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepTime8);
            for (i = 0; i < MPS_StepTime8_len; i++)
            {
                en_output.buffer[MPS_StepTime8_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepPotential9);
            for (i = 0; i < MPS_StepPotential9_len; i++)
            {
                en_output.buffer[MPS_StepPotential9_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepTime9);
            for (i = 0; i < MPS_StepTime9_len; i++)
            {
                en_output.buffer[MPS_StepTime9_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepPotential10);
            for (i = 0; i < MPS_StepPotential10_len; i++)
            {
                en_output.buffer[MPS_StepPotential10_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepTime10);
            for (i = 0; i < MPS_StepTime10_len; i++)
            {
                en_output.buffer[MPS_StepTime10_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepPotential11);
            for (i = 0; i < MPS_StepPotential11_len; i++)
            {
                en_output.buffer[MPS_StepPotential11_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepTime11);
            for (i = 0; i < MPS_StepTime11_len; i++)
            {
                en_output.buffer[MPS_StepTime11_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepPotential12);
            for (i = 0; i < MPS_StepPotential12_len; i++)
            {
                en_output.buffer[MPS_StepPotential12_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.StepTime12);
            for (i = 0; i < MPS_StepTime12_len; i++)
            {
                en_output.buffer[MPS_StepTime12_start + i] = temp_byte[i];
            }
            // InitialPotential is written after the step table, before the cycle and timing
            // fields.
            temp_byte = BitConverter.GetBytes(up.InitialPotential);
            for (i = 0; i < MPS_InitialPotential_len; i++)
            {
                en_output.buffer[MPS_InitialPotential_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.NumberOfCycles);
            for (i = 0; i < MPS_NumberOfCycles_len; i++)
            {
                en_output.buffer[MPS_NumberOfCycles_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.SampleInterval);
            for (i = 0; i < MPS_SampleInterval_len; i++)
            {
                en_output.buffer[MPS_SampleInterval_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.QuietTime);
            for (i = 0; i < MPS_QuietTime_len; i++)
            {
                en_output.buffer[MPS_QuietTime_start + i] = temp_byte[i];
            }
            // Sensitivity closes the MPS layout. The MCS encoder ends with the two potential
            // limits instead. Later writes win if any ranges overlap.
            temp_byte = BitConverter.GetBytes(up.Sensitivity);
            for (i = 0; i < MPS_Sensitivity_len; i++)
            {
                en_output.buffer[MPS_Sensitivity_start + i] = temp_byte[i];
            }
        }


        /// <summary>
        /// Decode Data_stream into MPS parameter struct.
        /// </summary>
        /// <param name="mps_para">MPS parameter struct.</param>
        /// <param name="mps_stream">Data_stream that contains MPS parameter struct.</param>
        /// <return></return>
        public void decode_MPS_paramter_struct(ref MPS_parameter_struct mps_para, Data_stream mps_stream)
        {
            // Identical in shape to the MCS parameter decoder but driven by the mps_para_ offsets.
            // All eight values are read as native-order floats and can throw on short buffers.
            mps_para.techcode = BitConverter.ToSingle(mps_stream.buffer, mps_para_techcode_start);
            mps_para.result = BitConverter.ToSingle(mps_stream.buffer, mps_para_result_start);
            mps_para.Xmax = BitConverter.ToSingle(mps_stream.buffer, mps_para_Xmax_start);
            mps_para.Xmin = BitConverter.ToSingle(mps_stream.buffer, mps_para_Xmin_start);
            // Datalength is kept as a float. It is not used here to size anything.
            mps_para.Datalength = BitConverter.ToSingle(mps_stream.buffer, mps_para_Datalength_start);
            mps_para.Ymax = BitConverter.ToSingle(mps_stream.buffer, mps_para_Ymax_start);
            mps_para.Y2max = BitConverter.ToSingle(mps_stream.buffer, mps_para_Y2max_start);
            // mps_para is passed by ref, so when MPS_parameter_struct is a value type the caller
            // sees these eight updated fields. Its other fields are left alone.
            mps_para.timeout = BitConverter.ToSingle(mps_stream.buffer, mps_para_timeout_start);

        }

        /// <summary>
        /// Decode data from Data_stream into MPS data struct(list).
        /// </summary>
        /// <param name="mps_input">MPS data struct(list).</param>
        /// <param name="stream">A MPS data_stream.</param>
        /// <return>Return true if successfully decode data.If there is no data to decode, return false.</return>
        public bool decode_MPS_data(ref List<MPS_data_struct> mps_input, MPS_data_stream stream)
        {
            // Same framing as the MCS data stream: a float count at byte 4 and records from byte 8
            // onward.
            float length = BitConverter.ToSingle(stream.buffer, 4);
            // A zero count returns false and leaves the list unchanged.
            if (length == 0) return false;
            int pos;
            // The bound is (int)length * 4 + 4. For example, length 9 gives 40, so records start
            // at 8, 20 and 32; the third is read through byte 43.
            for (pos = 8; pos < (int)length * 4 + 4; pos += 12)
            {
                MPS_data_struct mps_temp = new MPS_data_struct();
                // The first float of each MPS record is stored as time, where the MCS and NPV
                // decoders store potential. The next two floats are the two currents.
                mps_temp.time = BitConverter.ToSingle(stream.buffer, pos);
                mps_temp.current_1 = BitConverter.ToSingle(stream.buffer, pos + 4);
                mps_temp.current_2 = BitConverter.ToSingle(stream.buffer, pos + 8);
                // The record is appended to the caller's list without clearing earlier entries.
                mps_input.Add(mps_temp);
            }

            // true only means the count was non-zero. The number of records added can still be
            // zero.
            return true;
        }

        // NPV
        /// <summary>
        /// Encode NPV struct into Data_stream.
        /// </summary>
        /// <param name="up">NPV struct that you want to encode.</param>
        /// <param name="en_output">Data_stream that you want to output.</param>
        /// <return></return>
        public void encode_NPV_struct(NPV_struct up, ref Data_stream en_output)
        {
            // Same byte-copy scheme as the other two encoders, driven by the NPV_ start and length
            // constants.
            int i;

            // The fourteen shared fields come first, matching the MCS and MPS field names.
            byte[] temp_byte = BitConverter.GetBytes(up.TechCode);
            for (i = 0; i < NPV_TechCode_len; i++)
            {
                en_output.buffer[NPV_TechCode_start + i] = temp_byte[i];
            }

            temp_byte = BitConverter.GetBytes(up.Size);
            for (i = 0; i < NPV_Size_len; i++)
            {
                en_output.buffer[NPV_Size_start + i] = temp_byte[i];
            }

            temp_byte = BitConverter.GetBytes(up.DummyResistor);
            for (i = 0; i < NPV_DummyResistor_len; i++)
            {
                en_output.buffer[NPV_DummyResistor_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.IrPara);
            for (i = 0; i < NPV_IrPara_len; i++)
            {
                en_output.buffer[NPV_IrPara_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.PotentialFilter);
            for (i = 0; i < NPV_PotentialFilter_len; i++)
            {
                en_output.buffer[NPV_PotentialFilter_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.We1ConvFilter);
            for (i = 0; i < NPV_We1ConvFilter_len; i++)
            {
                en_output.buffer[NPV_We1ConvFilter_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.We1SignalFilter);
            for (i = 0; i < NPV_We1SignalFilter_len; i++)
            {
                en_output.buffer[NPV_We1SignalFilter_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.We2ConvFilter);
            for (i = 0; i < NPV_We2ConvFilter_len; i++)
            {
                en_output.buffer[NPV_We2ConvFilter_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.We2SignalFilter);
            for (i = 0; i < NPV_We2SignalFilter_len; i++)
            {
                en_output.buffer[NPV_We2SignalFilter_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.We2Mode);
            for (i = 0; i < NPV_We2Mode_len; i++)
            {
                en_output.buffer[NPV_We2Mode_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.ConstantPotential);
            for (i = 0; i < NPV_ConstantPotential_len; i++)
            {
                en_output.buffer[NPV_ConstantPotential_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.DifferencePotential);
            for (i = 0; i < NPV_DifferencePotential_len; i++)
            {
                en_output.buffer[NPV_DifferencePotential_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.We2Sensitivity);
            for (i = 0; i < NPV_We2Sensitivity_len; i++)
            {
                en_output.buffer[NPV_We2Sensitivity_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.SwapWe1We2);
            for (i = 0; i < NPV_SwapWe1We2_len; i++)
            {
                en_output.buffer[NPV_SwapWe1We2_start + i] = temp_byte[i];
            }
            // NPV has no step table. After the shared fields come the initial, final and increment
            // potentials, copied unchanged; nothing here checks their relation to each other.
            temp_byte = BitConverter.GetBytes(up.InitialPotential);
            for (i = 0; i < NPV_InitialPotential_len; i++)
            {
                en_output.buffer[NPV_InitialPotential_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.FinalPotential);
            for (i = 0; i < NPV_FinalPotential_len; i++)
            {
                en_output.buffer[NPV_FinalPotential_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.IncrementPotential);
            for (i = 0; i < NPV_IncrementPotential_len; i++)
            {
                en_output.buffer[NPV_IncrementPotential_start + i] = temp_byte[i];
            }
            // The pulse width, period and sample width follow as independent fields. No ordering
            // between them is enforced here.
            temp_byte = BitConverter.GetBytes(up.PulseWidth);
            for (i = 0; i < NPV_PulseWidth_len; i++)
            {
                en_output.buffer[NPV_PulseWidth_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.PulsePeriod);
            for (i = 0; i < NPV_PulsePeriod_len; i++)
            {
                en_output.buffer[NPV_PulsePeriod_start + i] = temp_byte[i];
            }
            temp_byte = BitConverter.GetBytes(up.SampleWidth);
            for (i = 0; i < NPV_SampleWidth_len; i++)
            {
                en_output.buffer[NPV_SampleWidth_start + i] = temp_byte[i];
            }
            // QuietTime is written with the same byte-copy pattern as every other field.
            temp_byte = BitConverter.GetBytes(up.QuietTime);
            for (i = 0; i < NPV_QuietTime_len; i++)
            {
                en_output.buffer[NPV_QuietTime_start + i] = temp_byte[i];
            }
            // Sensitivity is the final NPV field. Bytes outside every NPV_ range keep their prior
            // contents.
            temp_byte = BitConverter.GetBytes(up.Sensitivity);
            for (i = 0; i < NPV_Sensitivity_len; i++)
            {
                en_output.buffer[NPV_Sensitivity_start + i] = temp_byte[i];
            }
        }


        /// <summary>
        /// Decode Data_stream into NPV parameter struct.
        /// </summary>
        /// <param name="npv_para">NPV parameter struct.</param>
        /// <param name="npv_stream">Data_stream that contains NPV parameter struct.</param>
        /// <return></return>
        public void decode_NPV_paramter_struct(ref NPV_parameter_struct npv_para, Data_stream npv_stream)
        {
            // Reads the eight parameter floats from the npv_para_ offsets. Each read needs four
            // bytes inside the buffer, or ToSingle throws.
            npv_para.techcode = BitConverter.ToSingle(npv_stream.buffer, npv_para_techcode_start);
            npv_para.result = BitConverter.ToSingle(npv_stream.buffer, npv_para_result_start);
            npv_para.Xmax = BitConverter.ToSingle(npv_stream.buffer, npv_para_Xmax_start);
            npv_para.Xmin = BitConverter.ToSingle(npv_stream.buffer, npv_para_Xmin_start);
            // Datalength is stored as a raw float, not converted to an integer.
            npv_para.Datalength = BitConverter.ToSingle(npv_stream.buffer, npv_para_Datalength_start);
            npv_para.Ymax = BitConverter.ToSingle(npv_stream.buffer, npv_para_Ymax_start);
            npv_para.Y2max = BitConverter.ToSingle(npv_stream.buffer, npv_para_Y2max_start);
            // npv_para is passed by ref, so when the struct is a value type these assignments
            // persist for the caller.
            npv_para.timeout = BitConverter.ToSingle(npv_stream.buffer, npv_para_timeout_start);

        }

        /// <summary>
        /// Decode data from Data_stream into NPV data struct(list).
        /// </summary>
        /// <param name="npv_input">NPV data struct(list).</param>
        /// <param name="stream">A NPV data_stream.</param>
        /// <return>Return true if successfully decode data.If there is no data to decode, return false.</return>
        public bool decode_NPV_data(ref List<NPV_data_struct> npv_input, NPV_data_stream stream)
        {
            // The count is a float at byte 4, as in the other data streams, and the records begin
            // at byte 8.
            float length = BitConverter.ToSingle(stream.buffer, 4);
            // A count of 0 means no data, so the method returns false and the list stays as it
            // was.
            if (length == 0) return false;
            int pos;
            // The bound (int)length * 4 + 4 is truncated first. For example, length 6.7 becomes 6,
            // giving a bound of 28 and two records, at 8 and 20.
            for (pos = 8; pos < (int)length * 4 + 4; pos += 12)
            {
                NPV_data_struct npv_temp = new NPV_data_struct();
                // Each record is three consecutive floats: the first is stored as potential and
                // the next two as the two currents.
                npv_temp.potential = BitConverter.ToSingle(stream.buffer, pos);
                npv_temp.current_1 = BitConverter.ToSingle(stream.buffer, pos + 4);
                npv_temp.current_2 = BitConverter.ToSingle(stream.buffer, pos + 8);
                // Entries are appended, so repeated calls with the same list accumulate records.
                npv_input.Add(npv_temp);
            }

            // Returns true for any non-zero count, including counts that produce no records.
            return true;
        }
    }
}
