/*
 * Converts measurement-technique records to and from raw byte buffers for the BE, CA, CC and CPCR
 * techniques. Each encoder takes every field of its record through BitConverter.GetBytes and
 * copies a set number of those host-order bytes into a Data_stream buffer at a set offset. Each
 * parameter decoder reads eight 4-byte floats back from a reply buffer. Each data decoder reads a
 * float point count at byte 4 and turns the bytes from offset 8 on into three-float records, which
 * it appends to a list. The byte layout lives in the class's offset and length members, which
 * every method reads and none of these methods writes.
 */
using System;
using System.Collections.Generic;

namespace SECMGUI
{
    internal partial class Protocol_Analysis_up
    {
        /// <summary>
        /// Per-technique byte offsets, kept as instance fields. The upper-case member of each pair
        /// is where encode_X_struct writes the technique code into the outgoing buffer. The
        /// lower-case member is where decode_X_paramter_struct reads the technique code from the
        /// reply buffer. An int field that is never assigned reads as 0, which would put the
        /// technique code at buffer index 0 on both paths.
        /// </summary>
        private int BE_TechCode_start;
        private int be_para_techcode_start;
        private int CA_TechCode_start;
        private int ca_para_techcode_start;
        private int CC_TechCode_start;
        private int cc_para_techcode_start;
        private int CPCR_TechCode_start;
        private int cpcr_para_techcode_start;
        private int CP_TechCode_start;
        private int cp_para_techcode_start;
        private int CV_TechCode_start;
        private int cv_para_techcode_start;
        private int DDPA_TechCode_start;
        private int ddpa_para_techcode_start;
        private int DNPV_TechCode_start;
        private int dnpv_para_techcode_start;
        private int DPA_TechCode_start;
        private int dpa_para_techcode_start;
        private int DPV_TechCode_start;
        private int dpv_para_techcode_start;
        private int IMPP_TechCode_start;
        private int impp_para_techcode_start;
        private int IMPT_TechCode_start;
        private int impt_para_techcode_start;
        private int IMP_TechCode_start;
        private int imp_para_techcode_start;
        private int IPAD_TechCode_start;
        private int ipad_para_techcode_start;
        private int ITC_TechCode_start;
        private int itc_para_techcode_start;
        private int LSV_TechCode_start;
        private int lsv_para_techcode_start;
        private int MCS_TechCode_start;
        private int mcs_para_techcode_start;
        private int MPS_TechCode_start;
        private int mps_para_techcode_start;
        private int NPV_TechCode_start;
        private int npv_para_techcode_start;
        private int OCV_TechCode_start;
        private int ocv_para_techcode_start;
        private int PACU_TechCode_start;
        private int pacu_para_techcode_start;
        private int PAC_TechCode_start;
        private int pac_para_techcode_start;
        private int PSCA_TechCode_start;
        private int psca_para_techcode_start;
        private int PSCCC_TechCode_start;
        private int psccc_para_techcode_start;
        private int PSCP_TechCode_start;
        private int pscp_para_techcode_start;
        private int SECMA_TechCode_start;
        private int secma_para_techcode_start;
        private int SECMCC_TechCode_start;
        private int secmcc_para_techcode_start;
        private int SECMP_TechCode_start;
        private int secmp_para_techcode_start;
        private int SV_TechCode_start;
        private int sv_para_techcode_start;
        private int SWV_TechCode_start;
        private int swv_para_techcode_start;
        private int TPA_TechCode_start;
        private int tpa_para_techcode_start;
        private int TP_TechCode_start;
        private int tp_para_techcode_start;
        private int ACV_TechCode_start;
        private int acv_para_techcode_start;
        private int SHACV_TechCode_start;
        private int shacv_para_techcode_start;

        #region decode and encode function of parameter struct of BE
        /// <summary>
        /// Writes a BE record into en_output.buffer one field at a time: it takes
        /// BitConverter.GetBytes of the field and copies that array's first BE_&lt;field&gt;_len
        /// bytes to BE_&lt;field&gt;_start onward. Only those ranges change, and every other byte
        /// keeps what the buffer already held. Bytes are in host order, so on a little-endian
        /// machine a length shorter than the value keeps only its low-order bytes. A length longer
        /// than the byte array, or a range past the buffer's end, throws IndexOutOfRangeException
        /// and leaves the earlier fields already written.
        /// </summary>
        public void encode_BE_struct(BE_struct up, ref Data_stream en_output)
        {
            // One counter serves every copy loop below, and each loop resets it to 0. Because of
            // that, the order of the field blocks only matters if two ranges overlap, and then the
            // later block's bytes win.
            int i = 0;
            //编码TechCode字段
            Byte[] TechCode_byte = BitConverter.GetBytes(up.TechCode);
            // Worked case: with a start of 10 and a length of 4, i runs 0..3 and
            // TechCode_byte[0..3] lands at buffer[10..13]. TechCode opens the fourteen fields,
            // through SwapWe1We2, that this encoder shares by name and order with the CA, CC and
            // CPCR encoders.
            for (i = 0; i < BE_TechCode_len; i++ )
            {
                en_output.buffer[BE_TechCode_start + i] = TechCode_byte[i];
            }

            //编码Size字段
            Byte[] Size_byte = BitConverter.GetBytes(up.Size);
            // Size is copied like any other field. Nothing here derives it from the other fields
            // or checks it against the buffer length, so it carries whatever value the caller set.
            for (i = 0; i < BE_Size_len; i++)
            {
                en_output.buffer[BE_Size_start + i] = Size_byte[i];
            }

            //编码DummyResistor字段
            Byte[] DummyResistor_byte = BitConverter.GetBytes(up.DummyResistor);
            for (i = 0; i < BE_DummyResistor_len; i++)
            {
                en_output.buffer[BE_DummyResistor_start + i] = DummyResistor_byte[i];
            }

            //编码IrPara字段
            Byte[] IrPara_byte = BitConverter.GetBytes(up.IrPara);
            for (i = 0; i < BE_IrPara_len; i++)
            {
                en_output.buffer[BE_IrPara_start + i] = IrPara_byte[i];
            }

            //编码PotentialFilter字段
            Byte[] PotentialFilter_byte = BitConverter.GetBytes(up.PotentialFilter);
            for (i = 0; i < BE_PotentialFilter_len; i++)
            {
                en_output.buffer[BE_PotentialFilter_start + i] = PotentialFilter_byte[i];
            }

            //编码We1ConvFilter字段
            Byte[] We1ConvFilter_byte = BitConverter.GetBytes(up.We1ConvFilter);
            for (i = 0; i < BE_We1ConvFilter_len; i++)
            {
                en_output.buffer[BE_We1ConvFilter_start + i] = We1ConvFilter_byte[i];
            }

            //编码We1SignalFilter字段
            Byte[] We1SignalFilter_byte = BitConverter.GetBytes(up.We1SignalFilter);
            for (i = 0; i < BE_We1SignalFilter_len; i++)
            {
                en_output.buffer[BE_We1SignalFilter_start + i] = We1SignalFilter_byte[i];
            }

            //编码We2ConvFilter字段
            Byte[] We2ConvFilter_byte = BitConverter.GetBytes(up.We2ConvFilter);
            for (i = 0; i < BE_We2ConvFilter_len; i++)
            {
                en_output.buffer[BE_We2ConvFilter_start + i] = We2ConvFilter_byte[i];
            }

            //编码We2SignalFilter字段
            Byte[] We2SignalFilter_byte = BitConverter.GetBytes(up.We2SignalFilter);
            for (i = 0; i < BE_We2SignalFilter_len; i++)
            {
                en_output.buffer[BE_We2SignalFilter_start + i] = We2SignalFilter_byte[i];
            }

            //编码We2Mode字段
            Byte[] We2Mode_byte = BitConverter.GetBytes(up.We2Mode);
            for (i = 0; i < BE_We2Mode_len; i++)
            {
                en_output.buffer[BE_We2Mode_start + i] = We2Mode_byte[i];
            }

            //编码ConstantPotential字段
            Byte[] ConstantPotential_byte = BitConverter.GetBytes(up.ConstantPotential);
            for (i = 0; i < BE_ConstantPotential_len; i++)
            {
                en_output.buffer[BE_ConstantPotential_start + i] = ConstantPotential_byte[i];
            }

            //编码DifferencePotential字段
            Byte[] DifferencePotential_byte = BitConverter.GetBytes(up.DifferencePotential);
            for (i = 0; i < BE_DifferencePotential_len; i++)
            {
                en_output.buffer[BE_DifferencePotential_start + i] = DifferencePotential_byte[i];
            }

            //编码We2Sensitivity字段
            Byte[] We2Sensitivity_byte = BitConverter.GetBytes(up.We2Sensitivity);
            for (i = 0; i < BE_We2Sensitivity_len; i++)
            {
                en_output.buffer[BE_We2Sensitivity_start + i] = We2Sensitivity_byte[i];
            }

            //编码SwapWe1We2字段
            Byte[] SwapWe1We2_byte = BitConverter.GetBytes(up.SwapWe1We2);
            for (i = 0; i < BE_SwapWe1We2_len; i++)
            {
                en_output.buffer[BE_SwapWe1We2_start + i] = SwapWe1We2_byte[i];
            }

            //编码ElectrolysisPotential字段
            Byte[] ElectrolysisPotential_byte = BitConverter.GetBytes(up.ElectrolysisPotential);
            // The BE-only fields begin with this copy: electrolysis potential, end current ratio,
            // run time, sampling, sensitivity and the pre-electrolysis pair. Together with the
            // shared ones that makes twenty-one ranges in all.
            for (i = 0; i < BE_ElectrolysisPotential_len; i++)
            {
                en_output.buffer[BE_ElectrolysisPotential_start + i] = ElectrolysisPotential_byte[i];
            }

            //编码EndCurrentRatio字段
            Byte[] EndCurrentRatio_byte = BitConverter.GetBytes(up.EndCurrentRatio);
            for (i = 0; i < BE_EndCurrentRatio_len; i++)
            {
                en_output.buffer[BE_EndCurrentRatio_start + i] = EndCurrentRatio_byte[i];
            }

            //编码MaxRunTime字段
            Byte[] MaxRunTime_byte = BitConverter.GetBytes(up.MaxRunTime);
            for (i = 0; i < BE_MaxRunTime_len; i++)
            {
                en_output.buffer[BE_MaxRunTime_start + i] = MaxRunTime_byte[i];
            }

            //编码SampleInterval字段
            Byte[] SampleInterval_byte = BitConverter.GetBytes(up.SampleInterval);
            for (i = 0; i < BE_SampleInterval_len; i++)
            {
                en_output.buffer[BE_SampleInterval_start + i] = SampleInterval_byte[i];
            }

            //编码Sensitivity字段
            Byte[] Sensitivity_byte = BitConverter.GetBytes(up.Sensitivity);
            for (i = 0; i < BE_Sensitivity_len; i++)
            {
                en_output.buffer[BE_Sensitivity_start + i] = Sensitivity_byte[i];
            }

            //编码PreelectrolysisPotential字段
            Byte[] PreelectrolysisPotential_byte = BitConverter.GetBytes(up.PreelectrolysisPotential);
            for (i = 0; i < BE_PreelectrolysisPotential_len; i++)
            {
                en_output.buffer[BE_PreelectrolysisPotential_start + i] = PreelectrolysisPotential_byte[i];
            }

            //编码PreelectrolysisTime字段
            Byte[] PreelectrolysisTime_byte = BitConverter.GetBytes(up.PreelectrolysisTime);
            // This is the last copy. The method returns nothing, so the caller sees the result
            // only through en_output.buffer.
            for (i = 0; i < BE_PreelectrolysisTime_len; i++)
            {
                en_output.buffer[BE_PreelectrolysisTime_start + i] = PreelectrolysisTime_byte[i];
            }
        }
        #endregion

        #region decode function of BE
        /// <summary>
        /// Fills be_para from eight 4-byte floats in be_stream.buffer, each read with
        /// BitConverter.ToSingle at its be_para_*_start offset in host byte order. Every member
        /// comes back as a float, techcode and Datalength included, so bytes that encode an integer
        /// are reinterpreted rather than converted. An offset within 4 bytes of the buffer end
        /// throws ArgumentException, or ArgumentOutOfRangeException if it is past the end. The
        /// throw stops decoding with the earlier members already written through ref.
        /// </summary>
        public void decode_BE_paramter_struct(ref BE_parameter_struct be_para, Data_stream be_stream)
        {
            be_para.techcode = BitConverter.ToSingle(be_stream.buffer, be_para_techcode_start);
            be_para.result = BitConverter.ToSingle(be_stream.buffer, be_para_result_start);
            be_para.Xmax = BitConverter.ToSingle(be_stream.buffer, be_para_Xmax_start);
            be_para.Xmin = BitConverter.ToSingle(be_stream.buffer, be_para_Xmin_start);
            // Datalength is read here, but decode_BE_data takes its point count from byte 4 of a
            // separate BE_data_stream. The two values are not compared anywhere in this class.
            be_para.Datalength = BitConverter.ToSingle(be_stream.buffer, be_para_Datalength_start);
            be_para.Ymax = BitConverter.ToSingle(be_stream.buffer, be_para_Ymax_start);
            be_para.Y2max = BitConverter.ToSingle(be_stream.buffer, be_para_Y2max_start);
            be_para.timeout = BitConverter.ToSingle(be_stream.buffer, be_para_timeout_start);
        }
        /// <summary>
        /// Appends one BE_data_struct to be_input for each 12-byte record. It returns false only
        /// when the float at byte 4 equals 0. The list is never cleared, so two calls with the same
        /// list leave both calls' points in it.
        /// </summary>
        public bool decode_BE_data(ref List<BE_data_struct> be_input, BE_data_stream stream)
        {
            // The point count is stored as a float in bytes 4..7 and compared exactly, so only 0.0
            // or -0.0 take the early return. Bytes 0..3 are never read by this method.
            float num_datapoint = BitConverter.ToSingle(stream.buffer, 4);
            if (num_datapoint == 0)
                return false;

            // The bound count*4 + 4 is a byte index, so the count is a number of floats, three per
            // record. A count of 6 gives a bound of 28: i takes 8 and then 20, and two records are
            // read from bytes 8..31. The cast truncates toward zero, so 6.9 acts as 6. A negative
            // count yields no iterations but still returns true.
            for (int i = 8; i < ((int)num_datapoint * 4) + 4; i += 12)
            {
                BE_data_struct be_data = new BE_data_struct();

                // Each record is time, then current_1, then current_2, at i, i+4 and i+8. A record
                // that reaches past the buffer end throws partway through, and records already
                // added stay in the list.
                be_data.time = BitConverter.ToSingle(stream.buffer, i);
                be_data.current_1 = BitConverter.ToSingle(stream.buffer, i + 4);
                be_data.current_2 = BitConverter.ToSingle(stream.buffer, i + 8);

                // Add runs only after all three reads succeed, so a throwing read never leaves a
                // half-filled record in the list.
                be_input.Add(be_data);
            }
            // true means the count was nonzero, not that any record was added.
            return true;
        }
        #endregion

        #region decode and encode function of parameter struct of CA
        /// <summary>
        /// Uses the same copy scheme as encode_BE_struct, driven by the CA_* offsets and lengths.
        /// The fourteen shared fields come first, then InitialPotential through Sensitivity,
        /// twenty-two ranges in all. CA and CC carry identically named fields in the same order, so
        /// these two encoders differ only in which offset table they read. A layout change made for
        /// one does not carry over to the other.
        /// </summary>
        public void encode_CA_struct(CA_struct up, ref Data_stream en_output)
        {
            int i = 0;
            //编码TechCode字段
            Byte[] TechCode_byte = BitConverter.GetBytes(up.TechCode);
            for (i = 0; i < CA_TechCode_len; i++)
            {
                en_output.buffer[CA_TechCode_start + i] = TechCode_byte[i];
            }

            //编码Size字段
            Byte[] Size_byte = BitConverter.GetBytes(up.Size);
            for (i = 0; i < CA_Size_len; i++)
            {
                en_output.buffer[CA_Size_start + i] = Size_byte[i];
            }

            //编码DummyResistor字段
            Byte[] DummyResistor_byte = BitConverter.GetBytes(up.DummyResistor);
            for (i = 0; i < CA_DummyResistor_len; i++)
            {
                en_output.buffer[CA_DummyResistor_start + i] = DummyResistor_byte[i];
            }

            //编码IrPara字段
            Byte[] IrPara_byte = BitConverter.GetBytes(up.IrPara);
            for (i = 0; i < CA_IrPara_len; i++)
            {
                en_output.buffer[CA_IrPara_start + i] = IrPara_byte[i];
            }

            //编码PotentialFilter字段
            Byte[] PotentialFilter_byte = BitConverter.GetBytes(up.PotentialFilter);
            for (i = 0; i < CA_PotentialFilter_len; i++)
            {
                en_output.buffer[CA_PotentialFilter_start + i] = PotentialFilter_byte[i];
            }

            //编码We1ConvFilter字段
            Byte[] We1ConvFilter_byte = BitConverter.GetBytes(up.We1ConvFilter);
            for (i = 0; i < CA_We1ConvFilter_len; i++)
            {
                en_output.buffer[CA_We1ConvFilter_start + i] = We1ConvFilter_byte[i];
            }

            //编码We1SignalFilter字段
            Byte[] We1SignalFilter_byte = BitConverter.GetBytes(up.We1SignalFilter);
            for (i = 0; i < CA_We1SignalFilter_len; i++)
            {
                en_output.buffer[CA_We1SignalFilter_start + i] = We1SignalFilter_byte[i];
            }

            //编码We2ConvFilter字段
            Byte[] We2ConvFilter_byte = BitConverter.GetBytes(up.We2ConvFilter);
            for (i = 0; i < CA_We2ConvFilter_len; i++)
            {
                en_output.buffer[CA_We2ConvFilter_start + i] = We2ConvFilter_byte[i];
            }

            //编码We2SignalFilter字段
            Byte[] We2SignalFilter_byte = BitConverter.GetBytes(up.We2SignalFilter);
            for (i = 0; i < CA_We2SignalFilter_len; i++)
            {
                en_output.buffer[CA_We2SignalFilter_start + i] = We2SignalFilter_byte[i];
            }

            //编码We2Mode字段
            Byte[] We2Mode_byte = BitConverter.GetBytes(up.We2Mode);
            for (i = 0; i < CA_We2Mode_len; i++)
            {
                en_output.buffer[CA_We2Mode_start + i] = We2Mode_byte[i];
            }

            //编码ConstantPotential字段
            Byte[] ConstantPotential_byte = BitConverter.GetBytes(up.ConstantPotential);
            for (i = 0; i < CA_ConstantPotential_len; i++)
            {
                en_output.buffer[CA_ConstantPotential_start + i] = ConstantPotential_byte[i];
            }

            //编码DifferencePotential字段
            Byte[] DifferencePotential_byte = BitConverter.GetBytes(up.DifferencePotential);
            for (i = 0; i < CA_DifferencePotential_len; i++)
            {
                en_output.buffer[CA_DifferencePotential_start + i] = DifferencePotential_byte[i];
            }

            //编码We2Sensitivity字段
            Byte[] We2Sensitivity_byte = BitConverter.GetBytes(up.We2Sensitivity);
            for (i = 0; i < CA_We2Sensitivity_len; i++)
            {
                en_output.buffer[CA_We2Sensitivity_start + i] = We2Sensitivity_byte[i];
            }

            //编码SwapWe1We2字段
            Byte[] SwapWe1We2_byte = BitConverter.GetBytes(up.SwapWe1We2);
            for (i = 0; i < CA_SwapWe1We2_len; i++)
            {
                en_output.buffer[CA_SwapWe1We2_start + i] = SwapWe1We2_byte[i];
            }

            //编码InitialPotential字段
            Byte[] InitialPotential_byte = BitConverter.GetBytes(up.InitialPotential);
            // The CA-specific fields begin here. The three potentials are separate ranges, each
            // copied with its own length. Resizing one means updating its CA_*_len and checking
            // that its range no longer overlaps a neighbour's, since with an overlap the later
            // copy overwrites the earlier one.
            for (i = 0; i < CA_InitialPotential_len; i++)
            {
                en_output.buffer[CA_InitialPotential_start + i] = InitialPotential_byte[i];
            }

            //编码FirstPotential字段
            Byte[] FirstPotential_byte = BitConverter.GetBytes(up.FirstPotential);
            for (i = 0; i < CA_FirstPotential_len; i++)
            {
                en_output.buffer[CA_FirstPotential_start + i] = FirstPotential_byte[i];
            }

            //编码SecondPotential字段
            Byte[] SecondPotential_byte = BitConverter.GetBytes(up.SecondPotential);
            for (i = 0; i < CA_SecondPotential_len; i++)
            {
                en_output.buffer[CA_SecondPotential_start + i] = SecondPotential_byte[i];
            }

            //编码PulseWidth字段
            Byte[] PulseWidth_byte = BitConverter.GetBytes(up.PulseWidth);
            for (i = 0; i < CA_PulseWidth_len; i++)
            {
                en_output.buffer[CA_PulseWidth_start + i] = PulseWidth_byte[i];
            }

            //编码NumberOfSteps字段
            Byte[] NumberOfSteps_byte = BitConverter.GetBytes(up.NumberOfSteps);
            // NumberOfSteps is copied as raw bytes, just like the potentials. Nothing here bounds
            // it or checks it against PulseWidth or the other timing fields.
            for (i = 0; i < CA_NumberOfSteps_len; i++)
            {
                en_output.buffer[CA_NumberOfSteps_start + i] = NumberOfSteps_byte[i];
            }

            //编码SampleInterval字段
            Byte[] SampleInterval_byte = BitConverter.GetBytes(up.SampleInterval);
            for (i = 0; i < CA_SampleInterval_len; i++)
            {
                en_output.buffer[CA_SampleInterval_start + i] = SampleInterval_byte[i];
            }

            //编码QuietTime字段
            Byte[] QuietTime_byte = BitConverter.GetBytes(up.QuietTime);
            for (i = 0; i < CA_QuietTime_len; i++)
            {
                en_output.buffer[CA_QuietTime_start + i] = QuietTime_byte[i];
            }

            //编码Sensitivity字段
            Byte[] Sensitivity_byte = BitConverter.GetBytes(up.Sensitivity);
            // Sensitivity is the final CA field. The bytes after its range are left as the buffer
            // already held them.
            for (i = 0; i < CA_Sensitivity_len; i++)
            {
                en_output.buffer[CA_Sensitivity_start + i] = Sensitivity_byte[i];
            }
        }
        #endregion

        #region decode function of CA
        /// <summary>
        /// Reads the CA reply header exactly like the BE decoder, but from the ca_para_* offsets,
        /// so the two layouts can differ only through those values. The eight reads use the same
        /// buffer and do not depend on each other, so their order does not change the result.
        /// </summary>
        public void decode_CA_paramter_struct(ref CA_parameter_struct ca_para, Data_stream ca_stream)
        {
            ca_para.techcode = BitConverter.ToSingle(ca_stream.buffer, ca_para_techcode_start);
            ca_para.result = BitConverter.ToSingle(ca_stream.buffer, ca_para_result_start);
            ca_para.Xmax = BitConverter.ToSingle(ca_stream.buffer, ca_para_Xmax_start);
            ca_para.Xmin = BitConverter.ToSingle(ca_stream.buffer, ca_para_Xmin_start);
            ca_para.Datalength = BitConverter.ToSingle(ca_stream.buffer, ca_para_Datalength_start);
            ca_para.Ymax = BitConverter.ToSingle(ca_stream.buffer, ca_para_Ymax_start);
            ca_para.Y2max = BitConverter.ToSingle(ca_stream.buffer, ca_para_Y2max_start);
            ca_para.timeout = BitConverter.ToSingle(ca_stream.buffer, ca_para_timeout_start);
        }
        /// <summary>
        /// Parses CA points exactly like decode_BE_data: a float count at byte 4 and records of
        /// time, current_1 and current_2 from byte 8. Worked case: a count of 9 gives a bound of
        /// 40, so i is 8, 20 and 32, and three records are read from bytes 8..43.
        /// </summary>
        public bool decode_CA_data(ref List<CA_data_struct> ca_input, CA_data_stream stream)
        {
            // A false return leaves ca_input untouched. A true return can also add nothing, which
            // is what a negative count produces, so the return value alone does not show whether
            // points arrived.
            float num_datapoint = BitConverter.ToSingle(stream.buffer, 4);
            if (num_datapoint == 0)
                return false;

            // With a count that is not a multiple of three, the last record can reach past the
            // counted floats. A count of 5 gives a bound of 24, so i reaches 20 and reads bytes
            // 20..31, while the five floats end at byte 27.
            for (int i = 8; i < ((int)num_datapoint * 4) + 4; i += 12)
            {
                CA_data_struct ca_data = new CA_data_struct();

                ca_data.time = BitConverter.ToSingle(stream.buffer, i);
                ca_data.current_1 = BitConverter.ToSingle(stream.buffer, i + 4);
                ca_data.current_2 = BitConverter.ToSingle(stream.buffer, i + 8);

                ca_input.Add(ca_data);
            }
            return true;
        }
        #endregion

        #region decode and encode function of parameter struct of CC
        /// <summary>
        /// Mirror of encode_CA_struct that uses the CC_* table instead. It writes the same
        /// twenty-two fields in the same order, one GetBytes call and one copy loop per field.
        /// </summary>
        public void encode_CC_struct(CC_struct up, ref Data_stream en_output)
        {
            int i = 0;
            //编码TechCode字段
            Byte[] TechCode_byte = BitConverter.GetBytes(up.TechCode);
            for (i = 0; i < CC_TechCode_len; i++)
            {
                // The write index is start plus i, so the bytes touched are CC_TechCode_start up
                // to CC_TechCode_start + CC_TechCode_len - 1. A negative start throws on the very
                // first write.
                en_output.buffer[CC_TechCode_start + i] = TechCode_byte[i];
            }

            //编码Size字段
            Byte[] Size_byte = BitConverter.GetBytes(up.Size);
            for (i = 0; i < CC_Size_len; i++)
            {
                en_output.buffer[CC_Size_start + i] = Size_byte[i];
            }

            //编码DummyResistor字段
            Byte[] DummyResistor_byte = BitConverter.GetBytes(up.DummyResistor);
            for (i = 0; i < CC_DummyResistor_len; i++)
            {
                en_output.buffer[CC_DummyResistor_start + i] = DummyResistor_byte[i];
            }

            //编码IrPara字段
            Byte[] IrPara_byte = BitConverter.GetBytes(up.IrPara);
            for (i = 0; i < CC_IrPara_len; i++)
            {
                en_output.buffer[CC_IrPara_start + i] = IrPara_byte[i];
            }

            //编码PotentialFilter字段
            Byte[] PotentialFilter_byte = BitConverter.GetBytes(up.PotentialFilter);
            for (i = 0; i < CC_PotentialFilter_len; i++)
            {
                en_output.buffer[CC_PotentialFilter_start + i] = PotentialFilter_byte[i];
            }

            //编码We1ConvFilter字段
            Byte[] We1ConvFilter_byte = BitConverter.GetBytes(up.We1ConvFilter);
            for (i = 0; i < CC_We1ConvFilter_len; i++)
            {
                en_output.buffer[CC_We1ConvFilter_start + i] = We1ConvFilter_byte[i];
            }

            //编码We1SignalFilter字段
            Byte[] We1SignalFilter_byte = BitConverter.GetBytes(up.We1SignalFilter);
            for (i = 0; i < CC_We1SignalFilter_len; i++)
            {
                en_output.buffer[CC_We1SignalFilter_start + i] = We1SignalFilter_byte[i];
            }

            //编码We2ConvFilter字段
            Byte[] We2ConvFilter_byte = BitConverter.GetBytes(up.We2ConvFilter);
            for (i = 0; i < CC_We2ConvFilter_len; i++)
            {
                en_output.buffer[CC_We2ConvFilter_start + i] = We2ConvFilter_byte[i];
            }

            //编码We2SignalFilter字段
            Byte[] We2SignalFilter_byte = BitConverter.GetBytes(up.We2SignalFilter);
            for (i = 0; i < CC_We2SignalFilter_len; i++)
            {
                en_output.buffer[CC_We2SignalFilter_start + i] = We2SignalFilter_byte[i];
            }

            //编码We2Mode字段
            Byte[] We2Mode_byte = BitConverter.GetBytes(up.We2Mode);
            for (i = 0; i < CC_We2Mode_len; i++)
            {
                en_output.buffer[CC_We2Mode_start + i] = We2Mode_byte[i];
            }

            //编码ConstantPotential字段
            Byte[] ConstantPotential_byte = BitConverter.GetBytes(up.ConstantPotential);
            for (i = 0; i < CC_ConstantPotential_len; i++)
            {
                en_output.buffer[CC_ConstantPotential_start + i] = ConstantPotential_byte[i];
            }

            //编码DifferencePotential字段
            Byte[] DifferencePotential_byte = BitConverter.GetBytes(up.DifferencePotential);
            for (i = 0; i < CC_DifferencePotential_len; i++)
            {
                en_output.buffer[CC_DifferencePotential_start + i] = DifferencePotential_byte[i];
            }

            //编码We2Sensitivity字段
            Byte[] We2Sensitivity_byte = BitConverter.GetBytes(up.We2Sensitivity);
            for (i = 0; i < CC_We2Sensitivity_len; i++)
            {
                en_output.buffer[CC_We2Sensitivity_start + i] = We2Sensitivity_byte[i];
            }

            //编码SwapWe1We2字段
            Byte[] SwapWe1We2_byte = BitConverter.GetBytes(up.SwapWe1We2);
            for (i = 0; i < CC_SwapWe1We2_len; i++)
            {
                en_output.buffer[CC_SwapWe1We2_start + i] = SwapWe1We2_byte[i];
            }

            //编码InitialPotential字段
            Byte[] InitialPotential_byte = BitConverter.GetBytes(up.InitialPotential);
            for (i = 0; i < CC_InitialPotential_len; i++)
            {
                en_output.buffer[CC_InitialPotential_start + i] = InitialPotential_byte[i];
            }

            //编码FirstPotential字段
            Byte[] FirstPotential_byte = BitConverter.GetBytes(up.FirstPotential);
            for (i = 0; i < CC_FirstPotential_len; i++)
            {
                en_output.buffer[CC_FirstPotential_start + i] = FirstPotential_byte[i];
            }

            //编码SecondPotential字段
            Byte[] SecondPotential_byte = BitConverter.GetBytes(up.SecondPotential);
            for (i = 0; i < CC_SecondPotential_len; i++)
            {
                en_output.buffer[CC_SecondPotential_start + i] = SecondPotential_byte[i];
            }

            //编码PulseWidth字段
            Byte[] PulseWidth_byte = BitConverter.GetBytes(up.PulseWidth);
            for (i = 0; i < CC_PulseWidth_len; i++)
            {
                en_output.buffer[CC_PulseWidth_start + i] = PulseWidth_byte[i];
            }

            //编码NumberOfSteps字段
            Byte[] NumberOfSteps_byte = BitConverter.GetBytes(up.NumberOfSteps);
            for (i = 0; i < CC_NumberOfSteps_len; i++)
            {
                en_output.buffer[CC_NumberOfSteps_start + i] = NumberOfSteps_byte[i];
            }

            //编码SampleInterval字段
            Byte[] SampleInterval_byte = BitConverter.GetBytes(up.SampleInterval);
            for (i = 0; i < CC_SampleInterval_len; i++)
            {
                en_output.buffer[CC_SampleInterval_start + i] = SampleInterval_byte[i];
            }

            //编码QuietTime字段
            Byte[] QuietTime_byte = BitConverter.GetBytes(up.QuietTime);
            // QuietTime sits between SampleInterval and Sensitivity in the copy order. The order
            // only matters where ranges overlap.
            for (i = 0; i < CC_QuietTime_len; i++)
            {
                en_output.buffer[CC_QuietTime_start + i] = QuietTime_byte[i];
            }

            //编码Sensitivity字段
            Byte[] Sensitivity_byte = BitConverter.GetBytes(up.Sensitivity);
            for (i = 0; i < CC_Sensitivity_len; i++)
            {
                en_output.buffer[CC_Sensitivity_start + i] = Sensitivity_byte[i];
            }
        }
        #endregion

        #region decode function of CC
        /// <summary>
        /// Performs the same eight-float read as decode_CA_paramter_struct, from the cc_para_*
        /// offsets into cc_stream.buffer. Nothing compares the techcode read here with the one
        /// encoded earlier, so a reply laid out for another technique still decodes without error
        /// into cc_para.
        /// </summary>
        public void decode_CC_paramter_struct(ref CC_parameter_struct cc_para, Data_stream cc_stream)
        {
            cc_para.techcode = BitConverter.ToSingle(cc_stream.buffer, cc_para_techcode_start);
            cc_para.result = BitConverter.ToSingle(cc_stream.buffer, cc_para_result_start);
            cc_para.Xmax = BitConverter.ToSingle(cc_stream.buffer, cc_para_Xmax_start);
            cc_para.Xmin = BitConverter.ToSingle(cc_stream.buffer, cc_para_Xmin_start);
            cc_para.Datalength = BitConverter.ToSingle(cc_stream.buffer, cc_para_Datalength_start);
            cc_para.Ymax = BitConverter.ToSingle(cc_stream.buffer, cc_para_Ymax_start);
            cc_para.Y2max = BitConverter.ToSingle(cc_stream.buffer, cc_para_Y2max_start);
            cc_para.timeout = BitConverter.ToSingle(cc_stream.buffer, cc_para_timeout_start);
        }
        /// <summary>
        /// Parses the same layout as decode_CA_data into CC_data_struct records. It takes the count
        /// from bytes 4..7 and reads records from byte 8 in 12-byte steps, appending to cc_input
        /// without clearing it first.
        /// </summary>
        public bool decode_CC_data(ref List<CC_data_struct> cc_input, CC_data_stream stream)
        {
            float num_datapoint = BitConverter.ToSingle(stream.buffer, 4);
            if (num_datapoint == 0)
                return false;

            // A count of 3 gives a bound of 16, so one record at bytes 8..19 is read and i stops
            // at 20.
            for (int i = 8; i < ((int)num_datapoint * 4) + 4; i += 12)
            {
                CC_data_struct cc_data = new CC_data_struct();

                cc_data.time = BitConverter.ToSingle(stream.buffer, i);
                cc_data.current_1 = BitConverter.ToSingle(stream.buffer, i + 4);
                cc_data.current_2 = BitConverter.ToSingle(stream.buffer, i + 8);

                cc_input.Add(cc_data);
            }
            return true;
        }
        #endregion


        #region decode and encode function of parameter struct of CPCR
        /// <summary>
        /// Writes a CPCR record using the CPCR_* table. It copies the fourteen shared fields, then
        /// InitialCurrent, FinalCurrent, ScanRate, the high and low potential limits and
        /// SampleInterval, twenty ranges in all. Bytes outside those ranges are not cleared, so a
        /// buffer reused from an earlier command keeps that command's bytes there.
        /// </summary>
        public void encode_CPCR_struct(CPCR_struct up, ref Data_stream en_output)
        {
            int i = 0;
            //编码TechCode字段
            Byte[] TechCode_byte = BitConverter.GetBytes(up.TechCode);
            for (i = 0; i < CPCR_TechCode_len; i++)
            {
                en_output.buffer[CPCR_TechCode_start + i] = TechCode_byte[i];
            }

            //编码Size字段
            Byte[] Size_byte = BitConverter.GetBytes(up.Size);
            for (i = 0; i < CPCR_Size_len; i++)
            {
                en_output.buffer[CPCR_Size_start + i] = Size_byte[i];
            }

            //编码DummyResistor字段
            Byte[] DummyResistor_byte = BitConverter.GetBytes(up.DummyResistor);
            for (i = 0; i < CPCR_DummyResistor_len; i++)
            {
                en_output.buffer[CPCR_DummyResistor_start + i] = DummyResistor_byte[i];
            }

            //编码IrPara字段
            Byte[] IrPara_byte = BitConverter.GetBytes(up.IrPara);
            for (i = 0; i < CPCR_IrPara_len; i++)
            {
                en_output.buffer[CPCR_IrPara_start + i] = IrPara_byte[i];
            }

            //编码PotentialFilter字段
            Byte[] PotentialFilter_byte = BitConverter.GetBytes(up.PotentialFilter);
            for (i = 0; i < CPCR_PotentialFilter_len; i++)
            {
                en_output.buffer[CPCR_PotentialFilter_start + i] = PotentialFilter_byte[i];
            }

            //编码We1ConvFilter字段
            Byte[] We1ConvFilter_byte = BitConverter.GetBytes(up.We1ConvFilter);
            for (i = 0; i < CPCR_We1ConvFilter_len; i++)
            {
                en_output.buffer[CPCR_We1ConvFilter_start + i] = We1ConvFilter_byte[i];
            }

            //编码We1SignalFilter字段
            Byte[] We1SignalFilter_byte = BitConverter.GetBytes(up.We1SignalFilter);
            for (i = 0; i < CPCR_We1SignalFilter_len; i++)
            {
                en_output.buffer[CPCR_We1SignalFilter_start + i] = We1SignalFilter_byte[i];
            }

            //编码We2ConvFilter字段
            Byte[] We2ConvFilter_byte = BitConverter.GetBytes(up.We2ConvFilter);
            for (i = 0; i < CPCR_We2ConvFilter_len; i++)
            {
                en_output.buffer[CPCR_We2ConvFilter_start + i] = We2ConvFilter_byte[i];
            }

            //编码We2SignalFilter字段
            Byte[] We2SignalFilter_byte = BitConverter.GetBytes(up.We2SignalFilter);
            for (i = 0; i < CPCR_We2SignalFilter_len; i++)
            {
                en_output.buffer[CPCR_We2SignalFilter_start + i] = We2SignalFilter_byte[i];
            }

            //编码We2Mode字段
            Byte[] We2Mode_byte = BitConverter.GetBytes(up.We2Mode);
            for (i = 0; i < CPCR_We2Mode_len; i++)
            {
                en_output.buffer[CPCR_We2Mode_start + i] = We2Mode_byte[i];
            }

            //编码ConstantPotential字段
            Byte[] ConstantPotential_byte = BitConverter.GetBytes(up.ConstantPotential);
            for (i = 0; i < CPCR_ConstantPotential_len; i++)
            {
                en_output.buffer[CPCR_ConstantPotential_start + i] = ConstantPotential_byte[i];
            }

            //编码DifferencePotential字段
            Byte[] DifferencePotential_byte = BitConverter.GetBytes(up.DifferencePotential);
            for (i = 0; i < CPCR_DifferencePotential_len; i++)
            {
                en_output.buffer[CPCR_DifferencePotential_start + i] = DifferencePotential_byte[i];
            }

            //编码We2Sensitivity字段
            Byte[] We2Sensitivity_byte = BitConverter.GetBytes(up.We2Sensitivity);
            for (i = 0; i < CPCR_We2Sensitivity_len; i++)
            {
                en_output.buffer[CPCR_We2Sensitivity_start + i] = We2Sensitivity_byte[i];
            }

            //编码SwapWe1We2字段
            Byte[] SwapWe1We2_byte = BitConverter.GetBytes(up.SwapWe1We2);
            for (i = 0; i < CPCR_SwapWe1We2_len; i++)
            {
                en_output.buffer[CPCR_SwapWe1We2_start + i] = SwapWe1We2_byte[i];
            }

            //编码InitialCurrent字段
            Byte[] InitialCurrent_byte = BitConverter.GetBytes(up.InitialCurrent);
            // The CPCR-specific fields begin here, with the two currents copied as independent
            // ranges.
            for (i = 0; i < CPCR_InitialCurrent_len; i++)
            {
                en_output.buffer[CPCR_InitialCurrent_start + i] = InitialCurrent_byte[i];
            }

            //编码FinalCurrent字段
            Byte[] FinalCurrent_byte = BitConverter.GetBytes(up.FinalCurrent);
            for (i = 0; i < CPCR_FinalCurrent_len; i++)
            {
                en_output.buffer[CPCR_FinalCurrent_start + i] = FinalCurrent_byte[i];
            }

            //编码ScanRate字段
            Byte[] ScanRate_byte = BitConverter.GetBytes(up.ScanRate);
            for (i = 0; i < CPCR_ScanRate_len; i++)
            {
                en_output.buffer[CPCR_ScanRate_start + i] = ScanRate_byte[i];
            }

            //编码HighLimitPotential字段
            Byte[] HighLimitPotential_byte = BitConverter.GetBytes(up.HighLimitPotential);
            // HighLimitPotential and LowLimitPotential are copied independently. Nothing here
            // checks that the high limit exceeds the low one.
            for (i = 0; i < CPCR_HighLimitPotential_len; i++)
            {
                en_output.buffer[CPCR_HighLimitPotential_start + i] = HighLimitPotential_byte[i];
            }

            //编码LowLimitPotential字段
            Byte[] LowLimitPotential_byte = BitConverter.GetBytes(up.LowLimitPotential);
            for (i = 0; i < CPCR_LowLimitPotential_len; i++)
            {
                en_output.buffer[CPCR_LowLimitPotential_start + i] = LowLimitPotential_byte[i];
            }

            //编码SampleInterval字段
            Byte[] SampleInterval_byte = BitConverter.GetBytes(up.SampleInterval);
            for (i = 0; i < CPCR_SampleInterval_len; i++)
            {
                // SampleInterval is the last CPCR field. There is no QuietTime or Sensitivity copy
                // in this encoder.
                en_output.buffer[CPCR_SampleInterval_start + i] = SampleInterval_byte[i];
            }
        }
        #endregion

        #region decode function of CPCR
        /// <summary>
        /// Reads the CPCR header the same way as the other parameter decoders, from the cpcr_para_*
        /// offsets. Datalength arrives as a float, so a caller that uses it as a count has to
        /// convert it itself.
        /// </summary>
        public void decode_CPCR_paramter_struct(ref CPCR_parameter_struct cpcr_para, Data_stream cpcr_stream)
        {
            cpcr_para.techcode = BitConverter.ToSingle(cpcr_stream.buffer, cpcr_para_techcode_start);
            cpcr_para.result = BitConverter.ToSingle(cpcr_stream.buffer, cpcr_para_result_start);
            cpcr_para.Xmax = BitConverter.ToSingle(cpcr_stream.buffer, cpcr_para_Xmax_start);
            cpcr_para.Xmin = BitConverter.ToSingle(cpcr_stream.buffer, cpcr_para_Xmin_start);
            cpcr_para.Datalength = BitConverter.ToSingle(cpcr_stream.buffer, cpcr_para_Datalength_start);
            cpcr_para.Ymax = BitConverter.ToSingle(cpcr_stream.buffer, cpcr_para_Ymax_start);
            cpcr_para.Y2max = BitConverter.ToSingle(cpcr_stream.buffer, cpcr_para_Y2max_start);
            cpcr_para.timeout = BitConverter.ToSingle(cpcr_stream.buffer, cpcr_para_timeout_start);
        }
        /// <summary>
        /// Parses CPCR points with the same 12-byte stride, bound and false-on-zero rule as the BE,
        /// CA and CC data decoders. The difference is that the first float of each record goes to
        /// potential rather than time.
        /// </summary>
        public bool decode_CPCR_data(ref List<CPCR_data_struct> cpcr_input, CPCR_data_stream stream)
        {
            float num_datapoint = BitConverter.ToSingle(stream.buffer, 4);
            if (num_datapoint == 0)
                return false;

            for (int i = 8; i < ((int)num_datapoint * 4) + 4; i += 12)
            {
                CPCR_data_struct cpcr_data = new CPCR_data_struct();

                // Each record here is potential, current_1 and current_2, at i, i+4 and i+8. A
                // count of 6 again yields two records, from bytes 8..19 and 20..31.
                cpcr_data.potential = BitConverter.ToSingle(stream.buffer, i);
                cpcr_data.current_1 = BitConverter.ToSingle(stream.buffer, i + 4);
                cpcr_data.current_2 = BitConverter.ToSingle(stream.buffer, i + 8);

                cpcr_input.Add(cpcr_data);
            }
            return true;
        }
        #endregion
    }
}
