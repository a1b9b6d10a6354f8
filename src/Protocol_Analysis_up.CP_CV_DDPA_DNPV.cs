/*
 * Converts settings and results for four techniques, CP, CV, DDPA and DNPV, between C# struct
 * values and fixed-offset byte buffers. Each technique has three methods. The encode method writes
 * each setting's bytes into an outgoing Data_stream at positions set by the class's matching
 * _start and _len members. The parameter decoder reads eight float header values back out of a
 * Data_stream. The data decoder reads a float count and then appends three-float records to a
 * caller-owned list. Byte order is whatever BitConverter uses on the running machine, and the
 * methods share no state besides those offset members.
 */
using System;
using System.Collections.Generic;

namespace SECMGUI {
    internal partial class Protocol_Analysis_up {
        /// <summary>
        /// Serialises every CP setting into en_output.buffer, one field at a time. For each field
        /// it calls BitConverter.GetBytes and then copies the first CP_&lt;field&gt;_len bytes to
        /// CP_&lt;field&gt;_start. The buffer must already be allocated and large enough for the
        /// highest start plus length. Bytes outside the listed ranges are left as the caller had
        /// them.
        /// </summary>
        public void encode_CP_struct(CP_struct up, ref Data_stream en_output) {
            // One counter serves every copy loop, and each for statement resets it to zero.
            int i;

            Byte[] TechCode = new Byte[4];
            // The bytes copied come from the array GetBytes returns, whose length is set by the
            // type of up.TechCode, not from the four-byte array allocated above. For example, a
            // float field holding 1.0 gives 00 00 80 3F on a little-endian machine.
            TechCode = BitConverter.GetBytes(up.TechCode);
            // CP_TechCode_len must not exceed the length of the array GetBytes returned, or
            // TechCode[i] throws IndexOutOfRangeException partway through and leaves earlier
            // fields already written.
            for (i = 0; i < CP_TechCode_len; i++) { en_output.buffer[CP_TechCode_start + i] = TechCode[i]; }
            Byte[] Size = new Byte[4];
            Size = BitConverter.GetBytes(up.Size);
            // Where Size lands is decided only by CP_Size_start, so the order of these statements
            // has no effect on the buffer layout.
            for (i = 0; i < CP_Size_len; i++) { en_output.buffer[CP_Size_start + i] = Size[i]; }
            Byte[] DummyResistor = new Byte[4];
            DummyResistor = BitConverter.GetBytes(up.DummyResistor);
            // DummyResistor and the filter, mode and potential fields that follow repeat the same
            // convert-then-copy step, each at its own CP_ offset.
            for (i = 0; i < CP_DummyResistor_len; i++) { en_output.buffer[CP_DummyResistor_start + i] = DummyResistor[i]; }
            Byte[] IrPara = new Byte[4];
            IrPara = BitConverter.GetBytes(up.IrPara);
            for (i = 0; i < CP_IrPara_len; i++) { en_output.buffer[CP_IrPara_start + i] = IrPara[i]; }
            Byte[] PotentialFilter = new Byte[4];
            PotentialFilter = BitConverter.GetBytes(up.PotentialFilter);
            for (i = 0; i < CP_PotentialFilter_len; i++) { en_output.buffer[CP_PotentialFilter_start + i] = PotentialFilter[i]; }
            Byte[] We1ConvFilter = new Byte[4];
            We1ConvFilter = BitConverter.GetBytes(up.We1ConvFilter);
            for (i = 0; i < CP_We1ConvFilter_len; i++) { en_output.buffer[CP_We1ConvFilter_start + i] = We1ConvFilter[i]; }
            Byte[] We1SignalFilter = new Byte[4];
            We1SignalFilter = BitConverter.GetBytes(up.We1SignalFilter);
            for (i = 0; i < CP_We1SignalFilter_len; i++) { en_output.buffer[CP_We1SignalFilter_start + i] = We1SignalFilter[i]; }
            Byte[] We2ConvFilter = new Byte[4];
            We2ConvFilter = BitConverter.GetBytes(up.We2ConvFilter);
            for (i = 0; i < CP_We2ConvFilter_len; i++) { en_output.buffer[CP_We2ConvFilter_start + i] = We2ConvFilter[i]; }
            Byte[] We2SignalFilter = new Byte[4];
            We2SignalFilter = BitConverter.GetBytes(up.We2SignalFilter);
            for (i = 0; i < CP_We2SignalFilter_len; i++) { en_output.buffer[CP_We2SignalFilter_start + i] = We2SignalFilter[i]; }
            Byte[] We2Mode = new Byte[4];
            We2Mode = BitConverter.GetBytes(up.We2Mode);
            for (i = 0; i < CP_We2Mode_len; i++) { en_output.buffer[CP_We2Mode_start + i] = We2Mode[i]; }
            Byte[] ConstantPotential = new Byte[4];
            ConstantPotential = BitConverter.GetBytes(up.ConstantPotential);
            // ConstantPotential and DifferencePotential are copied byte for byte with no scaling,
            // so the receiver sees exactly the bit pattern GetBytes produced.
            for (i = 0; i < CP_ConstantPotential_len; i++) { en_output.buffer[CP_ConstantPotential_start + i] = ConstantPotential[i]; }
            Byte[] DifferencePotential = new Byte[4];
            DifferencePotential = BitConverter.GetBytes(up.DifferencePotential);
            for (i = 0; i < CP_DifferencePotential_len; i++) { en_output.buffer[CP_DifferencePotential_start + i] = DifferencePotential[i]; }
            Byte[] We2Sensitivity = new Byte[4];
            We2Sensitivity = BitConverter.GetBytes(up.We2Sensitivity);
            for (i = 0; i < CP_We2Sensitivity_len; i++) { en_output.buffer[CP_We2Sensitivity_start + i] = We2Sensitivity[i]; }
            Byte[] SwapWe1We2 = new Byte[4];
            SwapWe1We2 = BitConverter.GetBytes(up.SwapWe1We2);
            for (i = 0; i < CP_SwapWe1We2_len; i++) { en_output.buffer[CP_SwapWe1We2_start + i] = SwapWe1We2[i]; }
            Byte[] CathodicCurrent = new Byte[4];
            CathodicCurrent = BitConverter.GetBytes(up.CathodicCurrent);
            for (i = 0; i < CP_CathodicCurrent_len; i++) { en_output.buffer[CP_CathodicCurrent_start + i] = CathodicCurrent[i]; }
            Byte[] AnodicCurrent = new Byte[4];
            AnodicCurrent = BitConverter.GetBytes(up.AnodicCurrent);
            for (i = 0; i < CP_AnodicCurrent_len; i++) { en_output.buffer[CP_AnodicCurrent_start + i] = AnodicCurrent[i]; }
            Byte[] CathodicTimel = new Byte[4];
            CathodicTimel = BitConverter.GetBytes(up.CathodicTimel);
            // CathodicTimel and AnodicTimel are used under these names on both sides, and each
            // goes to its own CP_ offset.
            for (i = 0; i < CP_CathodicTimel_len; i++) { en_output.buffer[CP_CathodicTimel_start + i] = CathodicTimel[i]; }
            Byte[] AnodicTimel = new Byte[4];
            AnodicTimel = BitConverter.GetBytes(up.AnodicTimel);
            for (i = 0; i < CP_AnodicTimel_len; i++) { en_output.buffer[CP_AnodicTimel_start + i] = AnodicTimel[i]; }
            Byte[] HighLimitPotential = new Byte[4];
            HighLimitPotential = BitConverter.GetBytes(up.HighLimitPotential);
            for (i = 0; i < CP_HighLimitPotential_len; i++) { en_output.buffer[CP_HighLimitPotential_start + i] = HighLimitPotential[i]; }
            Byte[] LowLimitPotential = new Byte[4];
            LowLimitPotential = BitConverter.GetBytes(up.LowLimitPotential);
            for (i = 0; i < CP_LowLimitPotential_len; i++) { en_output.buffer[CP_LowLimitPotential_start + i] = LowLimitPotential[i]; }
            Byte[] InitialPolarity = new Byte[4];
            InitialPolarity = BitConverter.GetBytes(up.InitialPolarity);
            for (i = 0; i < CP_InitialPolarity_len; i++) { en_output.buffer[CP_InitialPolarity_start + i] = InitialPolarity[i]; }
            Byte[] NumberOfSegments = new Byte[4];
            NumberOfSegments = BitConverter.GetBytes(up.NumberOfSegments);
            for (i = 0; i < CP_NumberOfSegments_len; i++) { en_output.buffer[CP_NumberOfSegments_start + i] = NumberOfSegments[i]; }
            Byte[] SampleInterval = new Byte[4];
            SampleInterval = BitConverter.GetBytes(up.SampleInterval);
            // SampleInterval is the last CP field written, and nothing after it marks the end of
            // the frame or any checksum.
            for (i = 0; i < CP_SampleInterval_len; i++) { en_output.buffer[CP_SampleInterval_start + i] = SampleInterval[i]; }
        }

        /// <summary>
        /// Fills the eight header fields of cp_para from cp_stream.buffer. Each ToSingle call reads
        /// four bytes at a cp_para_ offset, so the buffer must hold at least offset plus four bytes
        /// for every field, or BitConverter throws before the remaining fields are set.
        /// </summary>
        public void decode_CP_paramter_struct(ref CP_parameter_struct cp_para, Data_stream cp_stream) {
            // The technique code and result are read as floats like everything else, so callers
            // compare them as float values.
            cp_para.techcode = BitConverter.ToSingle(cp_stream.buffer, cp_para_techcode_start);
            cp_para.result = BitConverter.ToSingle(cp_stream.buffer, cp_para_result_start);
            cp_para.Xmax = BitConverter.ToSingle(cp_stream.buffer, cp_para_Xmax_start);
            cp_para.Xmin = BitConverter.ToSingle(cp_stream.buffer, cp_para_Xmin_start);
            // Datalength comes back as a float. A caller that needs a count has to convert it and
            // handle any fractional or negative value itself.
            cp_para.Datalength = BitConverter.ToSingle(cp_stream.buffer, cp_para_Datalength_start);
            cp_para.Ymax = BitConverter.ToSingle(cp_stream.buffer, cp_para_Ymax_start);
            cp_para.Y2max = BitConverter.ToSingle(cp_stream.buffer, cp_para_Y2max_start);
            // All eight reads are independent, so their order here does not matter. Fields of
            // cp_para that are not listed keep their previous values.
            cp_para.timeout = BitConverter.ToSingle(cp_stream.buffer, cp_para_timeout_start);
        }

        /// <summary>
        /// Unpacks CP measurement points from stream.buffer. A float count sits at offset 4, and
        /// each point is a 12-byte record of potential, current_1 and current_2 starting at offset
        /// 8. Records are appended to cp_input, so anything already in the list stays. The method
        /// only adds to the list and never replaces it.
        /// </summary>
        public bool decode_CP_data(ref List<CP_data_struct> cp_input, CP_data_stream stream) {

            // Bytes 0 to 3 are not read here. The count is stored as a float, not an integer.
            float num = BitConverter.ToSingle(stream.buffer, 4);
            // A count of exactly zero means no data. The method returns false before the list is
            // touched.
            if (num == 0) { return false; }
            // The cast applies to num before the multiply, so the byte bound is 4*(int)num + 4.
            // For num = 6 the bound is 28, so j takes 8 and 20 and two records are read, covering
            // bytes 8 to 31.
            for (int j = 8; j < (int)num * 4 + 4; j += 12) {
                CP_data_struct tmp = new CP_data_struct();
                // Within a record the potential comes first, then the two currents four and eight
                // bytes further on.
                tmp.potential = BitConverter.ToSingle(stream.buffer, j);
                tmp.current_1 = BitConverter.ToSingle(stream.buffer, j + 4);
                // If the buffer is shorter than j+12, ToSingle throws. Records appended in earlier
                // iterations then remain in cp_input.
                tmp.current_2 = BitConverter.ToSingle(stream.buffer, j + 8);
                // Each record is a new CP_data_struct, so entries in the list do not alias one
                // another.
                cp_input.Add(tmp);
            }
            // True is also returned when the loop never runs. For example, a count of 0.5
            // truncates to 0, giving a bound of 4 with nothing appended.
            return true;
        }

        /// <summary>
        /// Serialises a CV settings struct the same way encode_CP_struct does, but every offset and
        /// length comes from the CV_ members. The first fourteen fields share names with CP, yet
        /// their buffer positions can differ.
        /// </summary>
        public void encode_CV_struct(CV_struct up, ref Data_stream en_output) {
            int i;

            // Each field again goes through GetBytes. Its byte count is fixed by the field's type,
            // and CV_<field>_len must not exceed it.
            Byte[] TechCode = new Byte[4];
            TechCode = BitConverter.GetBytes(up.TechCode);
            for (i = 0; i < CV_TechCode_len; i++) { en_output.buffer[CV_TechCode_start + i] = TechCode[i]; }
            Byte[] Size = new Byte[4];
            Size = BitConverter.GetBytes(up.Size);
            for (i = 0; i < CV_Size_len; i++) { en_output.buffer[CV_Size_start + i] = Size[i]; }
            Byte[] DummyResistor = new Byte[4];
            DummyResistor = BitConverter.GetBytes(up.DummyResistor);
            for (i = 0; i < CV_DummyResistor_len; i++) { en_output.buffer[CV_DummyResistor_start + i] = DummyResistor[i]; }
            Byte[] IrPara = new Byte[4];
            IrPara = BitConverter.GetBytes(up.IrPara);
            for (i = 0; i < CV_IrPara_len; i++) { en_output.buffer[CV_IrPara_start + i] = IrPara[i]; }
            Byte[] PotentialFilter = new Byte[4];
            PotentialFilter = BitConverter.GetBytes(up.PotentialFilter);
            for (i = 0; i < CV_PotentialFilter_len; i++) { en_output.buffer[CV_PotentialFilter_start + i] = PotentialFilter[i]; }
            Byte[] We1ConvFilter = new Byte[4];
            We1ConvFilter = BitConverter.GetBytes(up.We1ConvFilter);
            for (i = 0; i < CV_We1ConvFilter_len; i++) { en_output.buffer[CV_We1ConvFilter_start + i] = We1ConvFilter[i]; }
            Byte[] We1SignalFilter = new Byte[4];
            We1SignalFilter = BitConverter.GetBytes(up.We1SignalFilter);
            for (i = 0; i < CV_We1SignalFilter_len; i++) { en_output.buffer[CV_We1SignalFilter_start + i] = We1SignalFilter[i]; }
            Byte[] We2ConvFilter = new Byte[4];
            We2ConvFilter = BitConverter.GetBytes(up.We2ConvFilter);
            for (i = 0; i < CV_We2ConvFilter_len; i++) { en_output.buffer[CV_We2ConvFilter_start + i] = We2ConvFilter[i]; }
            Byte[] We2SignalFilter = new Byte[4];
            We2SignalFilter = BitConverter.GetBytes(up.We2SignalFilter);
            for (i = 0; i < CV_We2SignalFilter_len; i++) { en_output.buffer[CV_We2SignalFilter_start + i] = We2SignalFilter[i]; }
            Byte[] We2Mode = new Byte[4];
            We2Mode = BitConverter.GetBytes(up.We2Mode);
            for (i = 0; i < CV_We2Mode_len; i++) { en_output.buffer[CV_We2Mode_start + i] = We2Mode[i]; }
            Byte[] ConstantPotential = new Byte[4];
            ConstantPotential = BitConverter.GetBytes(up.ConstantPotential);
            for (i = 0; i < CV_ConstantPotential_len; i++) { en_output.buffer[CV_ConstantPotential_start + i] = ConstantPotential[i]; }
            Byte[] DifferencePotential = new Byte[4];
            DifferencePotential = BitConverter.GetBytes(up.DifferencePotential);
            for (i = 0; i < CV_DifferencePotential_len; i++) { en_output.buffer[CV_DifferencePotential_start + i] = DifferencePotential[i]; }
            Byte[] We2Sensitivity = new Byte[4];
            We2Sensitivity = BitConverter.GetBytes(up.We2Sensitivity);
            for (i = 0; i < CV_We2Sensitivity_len; i++) { en_output.buffer[CV_We2Sensitivity_start + i] = We2Sensitivity[i]; }
            Byte[] SwapWe1We2 = new Byte[4];
            SwapWe1We2 = BitConverter.GetBytes(up.SwapWe1We2);
            for (i = 0; i < CV_SwapWe1We2_len; i++) { en_output.buffer[CV_SwapWe1We2_start + i] = SwapWe1We2[i]; }
            // From InitialPotential onward the fields are specific to CV: the potentials, scan
            // rate, segments, interval, quiet time and sensitivity.
            Byte[] InitialPotential = new Byte[4];
            InitialPotential = BitConverter.GetBytes(up.InitialPotential);
            for (i = 0; i < CV_InitialPotential_len; i++) { en_output.buffer[CV_InitialPotential_start + i] = InitialPotential[i]; }
            Byte[] FirstVertexPotential = new Byte[4];
            FirstVertexPotential = BitConverter.GetBytes(up.FirstVertexPotential);
            for (i = 0; i < CV_FirstVertexPotential_len; i++) { en_output.buffer[CV_FirstVertexPotential_start + i] = FirstVertexPotential[i]; }
            Byte[] SecondVertexPotential = new Byte[4];
            SecondVertexPotential = BitConverter.GetBytes(up.SecondVertexPotential);
            for (i = 0; i < CV_SecondVertexPotential_len; i++) { en_output.buffer[CV_SecondVertexPotential_start + i] = SecondVertexPotential[i]; }
            Byte[] FinalPotential = new Byte[4];
            FinalPotential = BitConverter.GetBytes(up.FinalPotential);
            for (i = 0; i < CV_FinalPotential_len; i++) { en_output.buffer[CV_FinalPotential_start + i] = FinalPotential[i]; }
            Byte[] ScanRate = new Byte[4];
            ScanRate = BitConverter.GetBytes(up.ScanRate);
            // ScanRate is copied byte for byte like the others, so any unit conversion has to
            // happen before encode_CV_struct is called.
            for (i = 0; i < CV_ScanRate_len; i++) { en_output.buffer[CV_ScanRate_start + i] = ScanRate[i]; }
            Byte[] SweepSegments = new Byte[4];
            SweepSegments = BitConverter.GetBytes(up.SweepSegments);
            for (i = 0; i < CV_SweepSegments_len; i++) { en_output.buffer[CV_SweepSegments_start + i] = SweepSegments[i]; }
            Byte[] SampleInterval = new Byte[4];
            SampleInterval = BitConverter.GetBytes(up.SampleInterval);
            for (i = 0; i < CV_SampleInterval_len; i++) { en_output.buffer[CV_SampleInterval_start + i] = SampleInterval[i]; }
            Byte[] QuietTime = new Byte[4];
            QuietTime = BitConverter.GetBytes(up.QuietTime);
            for (i = 0; i < CV_QuietTime_len; i++) { en_output.buffer[CV_QuietTime_start + i] = QuietTime[i]; }
            Byte[] Sensitivity = new Byte[4];
            Sensitivity = BitConverter.GetBytes(up.Sensitivity);
            for (i = 0; i < CV_Sensitivity_len; i++) { en_output.buffer[CV_Sensitivity_start + i] = Sensitivity[i]; }
            Byte[] EnableTerminatePotential = new Byte[4];
            EnableTerminatePotential = BitConverter.GetBytes(up.EnableTerminatePotential);
            // EnableTerminatePotential is the last CV field written. Buffer bytes past the CV
            // ranges are left unchanged.
            for (i = 0; i < CV_EnableTerminatePotential_len; i++) { en_output.buffer[CV_EnableTerminatePotential_start + i] = EnableTerminatePotential[i]; }
        }

        /// <summary>
        /// Reads the same eight header fields as the CP decoder, but at the cv_para_ offsets. Every
        /// read needs four bytes available at its offset.
        /// </summary>
        public void decode_CV_paramter_struct(ref CV_parameter_struct cv_para, Data_stream cv_stream) {
            cv_para.techcode = BitConverter.ToSingle(cv_stream.buffer, cv_para_techcode_start);
            cv_para.result = BitConverter.ToSingle(cv_stream.buffer, cv_para_result_start);
            cv_para.Xmax = BitConverter.ToSingle(cv_stream.buffer, cv_para_Xmax_start);
            cv_para.Xmin = BitConverter.ToSingle(cv_stream.buffer, cv_para_Xmin_start);
            cv_para.Datalength = BitConverter.ToSingle(cv_stream.buffer, cv_para_Datalength_start);
            cv_para.Ymax = BitConverter.ToSingle(cv_stream.buffer, cv_para_Ymax_start);
            cv_para.Y2max = BitConverter.ToSingle(cv_stream.buffer, cv_para_Y2max_start);
            cv_para.timeout = BitConverter.ToSingle(cv_stream.buffer, cv_para_timeout_start);
        }

        /// <summary>
        /// Behaves the same as decode_CP_data but fills CV_data_struct records: a float count at
        /// offset 4, then potential and two currents per 12-byte record from offset 8. A zero count
        /// returns false and leaves the list alone.
        /// </summary>
        public bool decode_CV_data(ref List<CV_data_struct> cv_input, CV_data_stream stream) {

            float num = BitConverter.ToSingle(stream.buffer, 4);
            if (num == 0) { return false; }
            // For num = 9 the bound is 40, so j takes 8, 20 and 32 and three records are appended.
            // A negative count gives a bound below 8, so the loop does not run and true is
            // returned.
            for (int j = 8; j < (int)num * 4 + 4; j += 12) {
                CV_data_struct tmp = new CV_data_struct();
                tmp.potential = BitConverter.ToSingle(stream.buffer, j);
                tmp.current_1 = BitConverter.ToSingle(stream.buffer, j + 4);
                tmp.current_2 = BitConverter.ToSingle(stream.buffer, j + 8);
                // Records are appended after whatever cv_input already held, in buffer order.
                cv_input.Add(tmp);
            }
            return true;
        }

        /// <summary>
        /// Serialises a DDPA settings struct using the DDPA_ offsets and lengths. The shared
        /// leading fields are followed by cleaning and pulse settings, cycles, quiet time and
        /// sensitivity.
        /// </summary>
        public void encode_DDPA_struct(DDPA_struct up, ref Data_stream en_output) {
            int i;

            Byte[] TechCode = new Byte[4];
            TechCode = BitConverter.GetBytes(up.TechCode);
            // As in the other encoders, copying stops at DDPA_TechCode_len bytes even if GetBytes
            // returned more.
            for (i = 0; i < DDPA_TechCode_len; i++) { en_output.buffer[DDPA_TechCode_start + i] = TechCode[i]; }
            Byte[] Size = new Byte[4];
            Size = BitConverter.GetBytes(up.Size);
            for (i = 0; i < DDPA_Size_len; i++) { en_output.buffer[DDPA_Size_start + i] = Size[i]; }
            Byte[] DummyResistor = new Byte[4];
            DummyResistor = BitConverter.GetBytes(up.DummyResistor);
            for (i = 0; i < DDPA_DummyResistor_len; i++) { en_output.buffer[DDPA_DummyResistor_start + i] = DummyResistor[i]; }
            Byte[] IrPara = new Byte[4];
            IrPara = BitConverter.GetBytes(up.IrPara);
            for (i = 0; i < DDPA_IrPara_len; i++) { en_output.buffer[DDPA_IrPara_start + i] = IrPara[i]; }
            Byte[] PotentialFilter = new Byte[4];
            PotentialFilter = BitConverter.GetBytes(up.PotentialFilter);
            for (i = 0; i < DDPA_PotentialFilter_len; i++) { en_output.buffer[DDPA_PotentialFilter_start + i] = PotentialFilter[i]; }
            Byte[] We1ConvFilter = new Byte[4];
            We1ConvFilter = BitConverter.GetBytes(up.We1ConvFilter);
            for (i = 0; i < DDPA_We1ConvFilter_len; i++) { en_output.buffer[DDPA_We1ConvFilter_start + i] = We1ConvFilter[i]; }
            Byte[] We1SignalFilter = new Byte[4];
            We1SignalFilter = BitConverter.GetBytes(up.We1SignalFilter);
            for (i = 0; i < DDPA_We1SignalFilter_len; i++) { en_output.buffer[DDPA_We1SignalFilter_start + i] = We1SignalFilter[i]; }
            Byte[] We2ConvFilter = new Byte[4];
            We2ConvFilter = BitConverter.GetBytes(up.We2ConvFilter);
            for (i = 0; i < DDPA_We2ConvFilter_len; i++) { en_output.buffer[DDPA_We2ConvFilter_start + i] = We2ConvFilter[i]; }
            Byte[] We2SignalFilter = new Byte[4];
            We2SignalFilter = BitConverter.GetBytes(up.We2SignalFilter);
            for (i = 0; i < DDPA_We2SignalFilter_len; i++) { en_output.buffer[DDPA_We2SignalFilter_start + i] = We2SignalFilter[i]; }
            Byte[] We2Mode = new Byte[4];
            We2Mode = BitConverter.GetBytes(up.We2Mode);
            for (i = 0; i < DDPA_We2Mode_len; i++) { en_output.buffer[DDPA_We2Mode_start + i] = We2Mode[i]; }
            Byte[] ConstantPotential = new Byte[4];
            ConstantPotential = BitConverter.GetBytes(up.ConstantPotential);
            for (i = 0; i < DDPA_ConstantPotential_len; i++) { en_output.buffer[DDPA_ConstantPotential_start + i] = ConstantPotential[i]; }
            Byte[] DifferencePotential = new Byte[4];
            DifferencePotential = BitConverter.GetBytes(up.DifferencePotential);
            for (i = 0; i < DDPA_DifferencePotential_len; i++) { en_output.buffer[DDPA_DifferencePotential_start + i] = DifferencePotential[i]; }
            Byte[] We2Sensitivity = new Byte[4];
            We2Sensitivity = BitConverter.GetBytes(up.We2Sensitivity);
            for (i = 0; i < DDPA_We2Sensitivity_len; i++) { en_output.buffer[DDPA_We2Sensitivity_start + i] = We2Sensitivity[i]; }
            Byte[] SwapWe1We2 = new Byte[4];
            SwapWe1We2 = BitConverter.GetBytes(up.SwapWe1We2);
            for (i = 0; i < DDPA_SwapWe1We2_len; i++) { en_output.buffer[DDPA_SwapWe1We2_start + i] = SwapWe1We2[i]; }
            Byte[] InitialPotential = new Byte[4];
            InitialPotential = BitConverter.GetBytes(up.InitialPotential);
            for (i = 0; i < DDPA_InitialPotential_len; i++) { en_output.buffer[DDPA_InitialPotential_start + i] = InitialPotential[i]; }
            // The first and second cleaning potentials and times each go to their own DDPA_
            // offsets. They are not written next to the matching pulse fields unless the offset
            // members place them that way.
            Byte[] FirstCleaningPotential = new Byte[4];
            FirstCleaningPotential = BitConverter.GetBytes(up.FirstCleaningPotential);
            for (i = 0; i < DDPA_FirstCleaningPotential_len; i++) { en_output.buffer[DDPA_FirstCleaningPotential_start + i] = FirstCleaningPotential[i]; }
            Byte[] FirstCleaningTime = new Byte[4];
            FirstCleaningTime = BitConverter.GetBytes(up.FirstCleaningTime);
            for (i = 0; i < DDPA_FirstCleaningTime_len; i++) { en_output.buffer[DDPA_FirstCleaningTime_start + i] = FirstCleaningTime[i]; }
            // Each of the four pulses has a potential and a width written as separate fields, each
            // converted and copied independently.
            Byte[] FirstPulsePotential = new Byte[4];
            FirstPulsePotential = BitConverter.GetBytes(up.FirstPulsePotential);
            for (i = 0; i < DDPA_FirstPulsePotential_len; i++) { en_output.buffer[DDPA_FirstPulsePotential_start + i] = FirstPulsePotential[i]; }
            Byte[] FirstPulseWidth = new Byte[4];
            FirstPulseWidth = BitConverter.GetBytes(up.FirstPulseWidth);
            for (i = 0; i < DDPA_FirstPulseWidth_len; i++) { en_output.buffer[DDPA_FirstPulseWidth_start + i] = FirstPulseWidth[i]; }
            Byte[] SecondPulsePotential = new Byte[4];
            SecondPulsePotential = BitConverter.GetBytes(up.SecondPulsePotential);
            for (i = 0; i < DDPA_SecondPulsePotential_len; i++) { en_output.buffer[DDPA_SecondPulsePotential_start + i] = SecondPulsePotential[i]; }
            Byte[] SecondPulseWidth = new Byte[4];
            SecondPulseWidth = BitConverter.GetBytes(up.SecondPulseWidth);
            for (i = 0; i < DDPA_SecondPulseWidth_len; i++) { en_output.buffer[DDPA_SecondPulseWidth_start + i] = SecondPulseWidth[i]; }
            Byte[] SecondCleaningPotential = new Byte[4];
            SecondCleaningPotential = BitConverter.GetBytes(up.SecondCleaningPotential);
            for (i = 0; i < DDPA_SecondCleaningPotential_len; i++) { en_output.buffer[DDPA_SecondCleaningPotential_start + i] = SecondCleaningPotential[i]; }
            Byte[] SecondCleaningTime = new Byte[4];
            SecondCleaningTime = BitConverter.GetBytes(up.SecondCleaningTime);
            for (i = 0; i < DDPA_SecondCleaningTime_len; i++) { en_output.buffer[DDPA_SecondCleaningTime_start + i] = SecondCleaningTime[i]; }
            Byte[] ThirdPulsePotential = new Byte[4];
            ThirdPulsePotential = BitConverter.GetBytes(up.ThirdPulsePotential);
            for (i = 0; i < DDPA_ThirdPulsePotential_len; i++) { en_output.buffer[DDPA_ThirdPulsePotential_start + i] = ThirdPulsePotential[i]; }
            Byte[] ThirdPulseWidth = new Byte[4];
            ThirdPulseWidth = BitConverter.GetBytes(up.ThirdPulseWidth);
            for (i = 0; i < DDPA_ThirdPulseWidth_len; i++) { en_output.buffer[DDPA_ThirdPulseWidth_start + i] = ThirdPulseWidth[i]; }
            Byte[] FourthPulsePotential = new Byte[4];
            FourthPulsePotential = BitConverter.GetBytes(up.FourthPulsePotential);
            for (i = 0; i < DDPA_FourthPulsePotential_len; i++) { en_output.buffer[DDPA_FourthPulsePotential_start + i] = FourthPulsePotential[i]; }
            Byte[] FourthPulseWidth = new Byte[4];
            FourthPulseWidth = BitConverter.GetBytes(up.FourthPulseWidth);
            for (i = 0; i < DDPA_FourthPulseWidth_len; i++) { en_output.buffer[DDPA_FourthPulseWidth_start + i] = FourthPulseWidth[i]; }
            // NumberOfCycles goes out in whatever GetBytes encoding its type gives. The receiver
            // must read it back with the same type and byte order.
            Byte[] NumberOfCycles = new Byte[4];
            NumberOfCycles = BitConverter.GetBytes(up.NumberOfCycles);
            for (i = 0; i < DDPA_NumberOfCycles_len; i++) { en_output.buffer[DDPA_NumberOfCycles_start + i] = NumberOfCycles[i]; }
            Byte[] QuietTime = new Byte[4];
            QuietTime = BitConverter.GetBytes(up.QuietTime);
            for (i = 0; i < DDPA_QuietTime_len; i++) { en_output.buffer[DDPA_QuietTime_start + i] = QuietTime[i]; }
            Byte[] Sensitivity = new Byte[4];
            Sensitivity = BitConverter.GetBytes(up.Sensitivity);
            // Sensitivity is the final DDPA field. Nothing in the buffer records how many fields
            // were written.
            for (i = 0; i < DDPA_Sensitivity_len; i++) { en_output.buffer[DDPA_Sensitivity_start + i] = Sensitivity[i]; }
        }

        /// <summary>
        /// Fills ddpa_para from the ddpa_para_ offsets, eight four-byte float reads in all. A
        /// buffer too short for any offset throws and leaves the later fields unset.
        /// </summary>
        public void decode_DDPA_paramter_struct(ref DDPA_parameter_struct ddpa_para, Data_stream ddpa_stream) {
            ddpa_para.techcode = BitConverter.ToSingle(ddpa_stream.buffer, ddpa_para_techcode_start);
            ddpa_para.result = BitConverter.ToSingle(ddpa_stream.buffer, ddpa_para_result_start);
            ddpa_para.Xmax = BitConverter.ToSingle(ddpa_stream.buffer, ddpa_para_Xmax_start);
            ddpa_para.Xmin = BitConverter.ToSingle(ddpa_stream.buffer, ddpa_para_Xmin_start);
            ddpa_para.Datalength = BitConverter.ToSingle(ddpa_stream.buffer, ddpa_para_Datalength_start);
            ddpa_para.Ymax = BitConverter.ToSingle(ddpa_stream.buffer, ddpa_para_Ymax_start);
            ddpa_para.Y2max = BitConverter.ToSingle(ddpa_stream.buffer, ddpa_para_Y2max_start);
            ddpa_para.timeout = BitConverter.ToSingle(ddpa_stream.buffer, ddpa_para_timeout_start);
        }

        /// <summary>
        /// Unpacks DDPA records using the same count-and-stride rules as decode_CP_data. The one
        /// difference is the first float of each record: here it goes into time, where CP, CV and
        /// DNPV use potential.
        /// </summary>
        public bool decode_DDPA_data(ref List<DDPA_data_struct> ddpa_input, DDPA_data_stream stream) {

            float num = BitConverter.ToSingle(stream.buffer, 4);
            if (num == 0) { return false; }
            // The bound is 4*(int)num + 4 with a 12-byte stride. For example, num = 3 gives a
            // bound of 16, so only j = 8 runs and one record is read from bytes 8 to 19.
            for (int j = 8; j < (int)num * 4 + 4; j += 12) {
                DDPA_data_struct tmp = new DDPA_data_struct();
                // The time value comes straight from the buffer as a float, with no scaling
                // applied.
                tmp.time = BitConverter.ToSingle(stream.buffer, j);
                tmp.current_1 = BitConverter.ToSingle(stream.buffer, j + 4);
                tmp.current_2 = BitConverter.ToSingle(stream.buffer, j + 8);
                // The struct is added only after all three floats have been read, so a failed read
                // never adds a half-filled record.
                ddpa_input.Add(tmp);
            }
            return true;
        }

        /// <summary>
        /// Serialises a DNPV settings struct using the DNPV_ offsets and lengths. The shared
        /// leading fields are followed by potentials, increment, amplitude, pulse widths, period,
        /// sample width, quiet time and sensitivity.
        /// </summary>
        public void encode_DNPV_struct(DNPV_struct up, ref Data_stream en_output) {
            int i;

            Byte[] TechCode = new Byte[4];
            TechCode = BitConverter.GetBytes(up.TechCode);
            // DNPV_TechCode_start and DNPV_TechCode_len decide where the technique code sits in
            // this frame, independently of the CP, CV and DDPA layouts.
            for (i = 0; i < DNPV_TechCode_len; i++) { en_output.buffer[DNPV_TechCode_start + i] = TechCode[i]; }
            Byte[] Size = new Byte[4];
            Size = BitConverter.GetBytes(up.Size);
            for (i = 0; i < DNPV_Size_len; i++) { en_output.buffer[DNPV_Size_start + i] = Size[i]; }
            Byte[] DummyResistor = new Byte[4];
            DummyResistor = BitConverter.GetBytes(up.DummyResistor);
            for (i = 0; i < DNPV_DummyResistor_len; i++) { en_output.buffer[DNPV_DummyResistor_start + i] = DummyResistor[i]; }
            Byte[] IrPara = new Byte[4];
            IrPara = BitConverter.GetBytes(up.IrPara);
            for (i = 0; i < DNPV_IrPara_len; i++) { en_output.buffer[DNPV_IrPara_start + i] = IrPara[i]; }
            Byte[] PotentialFilter = new Byte[4];
            PotentialFilter = BitConverter.GetBytes(up.PotentialFilter);
            for (i = 0; i < DNPV_PotentialFilter_len; i++) { en_output.buffer[DNPV_PotentialFilter_start + i] = PotentialFilter[i]; }
            Byte[] We1ConvFilter = new Byte[4];
            We1ConvFilter = BitConverter.GetBytes(up.We1ConvFilter);
            for (i = 0; i < DNPV_We1ConvFilter_len; i++) { en_output.buffer[DNPV_We1ConvFilter_start + i] = We1ConvFilter[i]; }
            Byte[] We1SignalFilter = new Byte[4];
            We1SignalFilter = BitConverter.GetBytes(up.We1SignalFilter);
            for (i = 0; i < DNPV_We1SignalFilter_len; i++) { en_output.buffer[DNPV_We1SignalFilter_start + i] = We1SignalFilter[i]; }
            Byte[] We2ConvFilter = new Byte[4];
            We2ConvFilter = BitConverter.GetBytes(up.We2ConvFilter);
            for (i = 0; i < DNPV_We2ConvFilter_len; i++) { en_output.buffer[DNPV_We2ConvFilter_start + i] = We2ConvFilter[i]; }
            Byte[] We2SignalFilter = new Byte[4];
            We2SignalFilter = BitConverter.GetBytes(up.We2SignalFilter);
            for (i = 0; i < DNPV_We2SignalFilter_len; i++) { en_output.buffer[DNPV_We2SignalFilter_start + i] = We2SignalFilter[i]; }
            Byte[] We2Mode = new Byte[4];
            We2Mode = BitConverter.GetBytes(up.We2Mode);
            for (i = 0; i < DNPV_We2Mode_len; i++) { en_output.buffer[DNPV_We2Mode_start + i] = We2Mode[i]; }
            Byte[] ConstantPotential = new Byte[4];
            ConstantPotential = BitConverter.GetBytes(up.ConstantPotential);
            for (i = 0; i < DNPV_ConstantPotential_len; i++) { en_output.buffer[DNPV_ConstantPotential_start + i] = ConstantPotential[i]; }
            Byte[] DifferencePotential = new Byte[4];
            DifferencePotential = BitConverter.GetBytes(up.DifferencePotential);
            for (i = 0; i < DNPV_DifferencePotential_len; i++) { en_output.buffer[DNPV_DifferencePotential_start + i] = DifferencePotential[i]; }
            Byte[] We2Sensitivity = new Byte[4];
            We2Sensitivity = BitConverter.GetBytes(up.We2Sensitivity);
            for (i = 0; i < DNPV_We2Sensitivity_len; i++) { en_output.buffer[DNPV_We2Sensitivity_start + i] = We2Sensitivity[i]; }
            Byte[] SwapWe1We2 = new Byte[4];
            SwapWe1We2 = BitConverter.GetBytes(up.SwapWe1We2);
            for (i = 0; i < DNPV_SwapWe1We2_len; i++) { en_output.buffer[DNPV_SwapWe1We2_start + i] = SwapWe1We2[i]; }
            // InitialPotential and FinalPotential mark the start and end values, and
            // IncrementPotential and Amplitude follow as separate fields.
            Byte[] InitialPotential = new Byte[4];
            InitialPotential = BitConverter.GetBytes(up.InitialPotential);
            for (i = 0; i < DNPV_InitialPotential_len; i++) { en_output.buffer[DNPV_InitialPotential_start + i] = InitialPotential[i]; }
            Byte[] FinalPotential = new Byte[4];
            FinalPotential = BitConverter.GetBytes(up.FinalPotential);
            for (i = 0; i < DNPV_FinalPotential_len; i++) { en_output.buffer[DNPV_FinalPotential_start + i] = FinalPotential[i]; }
            Byte[] IncrementPotential = new Byte[4];
            IncrementPotential = BitConverter.GetBytes(up.IncrementPotential);
            for (i = 0; i < DNPV_IncrementPotential_len; i++) { en_output.buffer[DNPV_IncrementPotential_start + i] = IncrementPotential[i]; }
            Byte[] Amplitude = new Byte[4];
            Amplitude = BitConverter.GetBytes(up.Amplitude);
            for (i = 0; i < DNPV_Amplitude_len; i++) { en_output.buffer[DNPV_Amplitude_start + i] = Amplitude[i]; }
            Byte[] FirstPulseWidth = new Byte[4];
            FirstPulseWidth = BitConverter.GetBytes(up.FirstPulseWidth);
            for (i = 0; i < DNPV_FirstPulseWidth_len; i++) { en_output.buffer[DNPV_FirstPulseWidth_start + i] = FirstPulseWidth[i]; }
            Byte[] SecondPulseWidth = new Byte[4];
            SecondPulseWidth = BitConverter.GetBytes(up.SecondPulseWidth);
            for (i = 0; i < DNPV_SecondPulseWidth_len; i++) { en_output.buffer[DNPV_SecondPulseWidth_start + i] = SecondPulseWidth[i]; }
            // PulsePeriod and SampleWidth are written the same way as the widths before them, with
            // no check that one is consistent with the other.
            Byte[] PulsePeriod = new Byte[4];
            PulsePeriod = BitConverter.GetBytes(up.PulsePeriod);
            for (i = 0; i < DNPV_PulsePeriod_len; i++) { en_output.buffer[DNPV_PulsePeriod_start + i] = PulsePeriod[i]; }
            Byte[] SampleWidth = new Byte[4];
            SampleWidth = BitConverter.GetBytes(up.SampleWidth);
            for (i = 0; i < DNPV_SampleWidth_len; i++) { en_output.buffer[DNPV_SampleWidth_start + i] = SampleWidth[i]; }
            Byte[] QuietTime = new Byte[4];
            QuietTime = BitConverter.GetBytes(up.QuietTime);
            for (i = 0; i < DNPV_QuietTime_len; i++) { en_output.buffer[DNPV_QuietTime_start + i] = QuietTime[i]; }
            Byte[] Sensitivity = new Byte[4];
            Sensitivity = BitConverter.GetBytes(up.Sensitivity);
            // Sensitivity is the last DNPV field. Earlier fields are already in the buffer if any
            // copy loop throws before reaching here.
            for (i = 0; i < DNPV_Sensitivity_len; i++) { en_output.buffer[DNPV_Sensitivity_start + i] = Sensitivity[i]; }
        }

        /// <summary>
        /// Reads the eight DNPV header floats from the dnpv_para_ offsets into dnpv_para. The
        /// passed value is overwritten field by field, and members not listed keep their previous
        /// values.
        /// </summary>
        public void decode_DNPV_paramter_struct(ref DNPV_parameter_struct dnpv_para, Data_stream dnpv_stream) {
            dnpv_para.techcode = BitConverter.ToSingle(dnpv_stream.buffer, dnpv_para_techcode_start);
            dnpv_para.result = BitConverter.ToSingle(dnpv_stream.buffer, dnpv_para_result_start);
            dnpv_para.Xmax = BitConverter.ToSingle(dnpv_stream.buffer, dnpv_para_Xmax_start);
            dnpv_para.Xmin = BitConverter.ToSingle(dnpv_stream.buffer, dnpv_para_Xmin_start);
            dnpv_para.Datalength = BitConverter.ToSingle(dnpv_stream.buffer, dnpv_para_Datalength_start);
            dnpv_para.Ymax = BitConverter.ToSingle(dnpv_stream.buffer, dnpv_para_Ymax_start);
            dnpv_para.Y2max = BitConverter.ToSingle(dnpv_stream.buffer, dnpv_para_Y2max_start);
            dnpv_para.timeout = BitConverter.ToSingle(dnpv_stream.buffer, dnpv_para_timeout_start);
        }

        /// <summary>
        /// Appends DNPV records of potential, current_1 and current_2 decoded from dnpv
        /// stream.buffer. The layout matches decode_CP_data: a float count at offset 4 and 12-byte
        /// records from offset 8.
        /// </summary>
        public bool decode_DNPV_data(ref List<DNPV_data_struct> dnpv_input, DNPV_data_stream stream) {

            // The count is tested as a float against zero, so only exactly 0 produces false. Any
            // nonzero value, even one that truncates to 0, continues.
            float num = BitConverter.ToSingle(stream.buffer, 4);
            if (num == 0) { return false; }
            // For num = 6 the loop reads two records at offsets 8 and 20, the same trace as the CP
            // decoder, because the bound is 4*(int)num + 4.
            for (int j = 8; j < (int)num * 4 + 4; j += 12) {
                DNPV_data_struct tmp = new DNPV_data_struct();
                tmp.potential = BitConverter.ToSingle(stream.buffer, j);
                tmp.current_1 = BitConverter.ToSingle(stream.buffer, j + 4);
                tmp.current_2 = BitConverter.ToSingle(stream.buffer, j + 8);
                // Each appended struct is new, and the order in dnpv_input follows the order of
                // records in the buffer.
                dnpv_input.Add(tmp);
            }
            // True means the count was nonzero, not that any record was actually appended.
            return true;
        }

    }
}
