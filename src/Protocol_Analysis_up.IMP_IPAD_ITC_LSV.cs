/*
 * Serializes the setup fields of four measurement techniques (IMP, IPAD, ITC, LSV) into a byte
 * buffer at fixed offsets, and reads back float-only parameter blocks and float-triple data blocks
 * from received buffers. Every encode method takes a filled struct and copies each field's
 * BitConverter bytes into en_output.buffer at the class-level `_start`/`_len` pair for that
 * technique and field. Every parameter decoder reads eight 4-byte floats from the class-level
 * `_para_..._start` offsets into a caller-owned struct. The IPAD, ITC and LSV data decoders read a
 * float count at byte 4 and turn the bytes from offset 8 on into records of three floats, appended
 * to a caller's list. The parameter decoders and data decoders share no state, so nothing in this
 * code ties the order in which they are called.
 */
#define modul_EN

using System;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;

namespace SECMGUI
{
    partial class Protocol_Analysis_up
    {
        //极化指令
        public void encode_IMP_struct(IMP_struct up, ref Data_stream en_output)
        {
            // Each field is turned into bytes by BitConverter.GetBytes for that field's own type,
            // in host byte order, and the first IMP_X_len of those bytes go to en_output.buffer
            // starting at IMP_X_start. The buffer must already be allocated to reach every start
            // plus len. Bytes outside these ranges are not touched, so whatever they held before
            // stays in the frame. en_output is passed by ref, so the caller sees the writes even
            // if Data_stream is a value type.
            int i;	//定义循环变量
            //技术代码
            byte[] temp = BitConverter.GetBytes(up.TechCode);	//int至byte转换
            // If a _len is larger than the number of bytes GetBytes returned, temp[i] throws
            // IndexOutOfRangeException. If it is smaller, only the leading bytes are sent. For
            // example, a 4-byte value 0x12345678 with len 2 on a little-endian host writes 0x78
            // then 0x56.
            for (i = 0; i < IMP_TechCode_len; i++)
            {
                // The field fills buffer[start .. start+len-1]. Fields are written in the order
                // shown, so if two offset ranges overlapped, the later field would win.
                en_output.buffer[IMP_TechCode_start + i] = temp[i];		//从地址中截取技术代码并复制
            }
            //大小
            temp = BitConverter.GetBytes(up.Size);	//int至byte转换
            // Size is copied from up as it is given. Nothing here computes it from the bytes
            // actually written.
            for (i = 0; i < IMP_Size_len; i++)
            {
                en_output.buffer[IMP_Size_start + i] = temp[i];		//从地址中截取大小并复制
            }
            //放置电阻
            temp = BitConverter.GetBytes(up.DummyResistor);	//int至byte转换
            for (i = 0; i < IMP_DummyResistor_len; i++)
            {
                en_output.buffer[IMP_DummyResistor_start + i] = temp[i];		//从地址中截取放置的值并复制
            }
            //是否IR补偿
            temp = BitConverter.GetBytes(up.IrPara);	//int至byte转换
            // IrPara is copied byte for byte like the other fields. No flag logic is applied here.
            for (i = 0; i < IMP_IrPara_len; i++)
            {
                en_output.buffer[IMP_IrPara_start + i] = temp[i];
            }
            //电位信号滤波频率
            temp = BitConverter.GetBytes(up.PotentialFilter);	//int至byte转换
            for (i = 0; i < IMP_PotentialFilter_len; i++)
            {
                en_output.buffer[IMP_PotentialFilter_start + i] = temp[i];		//从内参复制到上行指令
            }
            //We1电流转换滤波频率
            temp = BitConverter.GetBytes(up.We1ConvFilter);	//int至byte转换
            for (i = 0; i < IMP_We1ConvFilter_len; i++)
            {
                en_output.buffer[IMP_We1ConvFilter_start + i] = temp[i];
            }
            //We1电流信号滤波频率
            temp = BitConverter.GetBytes(up.We1SignalFilter);	//int至byte转换
            for (i = 0; i < IMP_We1SignalFilter_len; i++)
            {
                en_output.buffer[IMP_We1SignalFilter_start + i] = temp[i];
            }
            //We2电流转换滤波频率
            temp = BitConverter.GetBytes(up.We2ConvFilter);	//int至byte转换
            for (i = 0; i < IMP_We2ConvFilter_len; i++)
            {
                en_output.buffer[IMP_We2ConvFilter_start + i] = temp[i];
            }
            //We2电流信号滤波频率
            temp = BitConverter.GetBytes(up.We2SignalFilter);	//int至byte转换
            for (i = 0; i < IMP_We2SignalFilter_len; i++)
            {
                en_output.buffer[IMP_We2SignalFilter_start + i] = temp[i];
            }
            //cWe2
            temp = BitConverter.GetBytes(up.We2Mode);	//int至byte转换
            // We2Mode and the We2 fields that follow are written whatever value We2Mode holds. No
            // field is skipped based on another field.
            for (i = 0; i < IMP_We2Mode_len; i++)
            {
                en_output.buffer[IMP_We2Mode_start + i] = temp[i];
            }
            //直流电位
            temp = BitConverter.GetBytes(up.ConstantPotential);	//int至byte转换
            for (i = 0; i < IMP_ConstantPotential_len; i++)
            {
                en_output.buffer[IMP_ConstantPotential_start + i] = temp[i];
            }
            //Vdc2对Vdc1的差值电位
            temp = BitConverter.GetBytes(up.DifferencePotential);	//int至byte转换
            for (i = 0; i < IMP_DifferencePotential_len; i++)
            {
                en_output.buffer[IMP_DifferencePotential_start + i] = temp[i];
            }
            //We2灵敏度
            temp = BitConverter.GetBytes(up.We2Sensitivity);	//int至byte转换
            for (i = 0; i < IMP_We2Sensitivity_len; i++)
            {
                en_output.buffer[IMP_We2Sensitivity_start + i] = temp[i];
            }
            //We1We2电流交换
            temp = BitConverter.GetBytes(up.SwapWe1We2);	//int至byte转换
            for (i = 0; i < IMP_SwapWe1We2_len; i++)
            {
                en_output.buffer[IMP_SwapWe1We2_start + i] = temp[i];
            }
            //偏置电位
            temp = BitConverter.GetBytes(up.OffsetPotential);	//int至byte转换
            for (i = 0; i < IMP_OffsetPotential_len; i++)
            {
                en_output.buffer[IMP_OffsetPotential_start + i] = temp[i];
            }
            //振幅电压
            temp = BitConverter.GetBytes(up.Amplitude);	//int至byte转换
            for (i = 0; i < IMP_Amplitude_len; i++)
            {
                en_output.buffer[IMP_Amplitude_start + i] = temp[i];
            }
            //AC频率
            temp = BitConverter.GetBytes(up.Frequency);	//int至byte转换
            for (i = 0; i < IMP_Frequency_len; i++)
            {
                en_output.buffer[IMP_Frequency_start + i] = temp[i];
            }
            //极化前静置时间
            temp = BitConverter.GetBytes(up.QuietTime);	//int至byte转换
            for (i = 0; i < IMP_QuietTime_len; i++)
            {
                en_output.buffer[IMP_QuietTime_start + i] = temp[i];
            }
            //初始量程
            temp = BitConverter.GetBytes(up.Sensitivity);	//int至byte转换
            for (i = 0; i < IMP_Sensitivity_len; i++)
            {
                en_output.buffer[IMP_Sensitivity_start + i] = temp[i];
            }
            //采样预备周期数
            temp = BitConverter.GetBytes(up.SamplePreCycles);	//int至byte转换
            // Each block reuses temp, so a block must call GetBytes before its loop. Otherwise it
            // would copy the previous field's bytes.
            for (i = 0; i < IMP_SamplePreCycles_len; i++)
            {
                en_output.buffer[IMP_SamplePreCycles_start + i] = temp[i];
            }
            //AC周期数
            temp = BitConverter.GetBytes(up.NumberOfCycles);	//int至byte转换
            for (i = 0; i < IMP_NumberOfCycles_len; i++)
            {
                en_output.buffer[IMP_NumberOfCycles_start + i] = temp[i];
            }
            //扫描段数量
            temp = BitConverter.GetBytes(up.SweepSegments);	//int至byte转换
            for (i = 0; i < IMP_SweepSegments_len; i++)
            {
                en_output.buffer[IMP_SweepSegments_start + i] = temp[i];
            }
            //采样间隔
            temp = BitConverter.GetBytes(up.SampleInterval);	//int至byte转换
            for (i = 0; i < IMP_SampleInterval_len; i++)
            {
                // SampleInterval is the last IMP field written. The finished frame exists only in
                // en_output.buffer.
                en_output.buffer[IMP_SampleInterval_start + i] = temp[i];
            }
            // The method reports nothing. A bad offset or length shows up only as an exception
            // from the copy loops.
            return;
        }

        //下行解析----------------------------
        public void decode_IMP_paramter_struct(ref IMP_parameter_struct imp_para, Data_stream imp_stream)
        {
            // Every field is read as a 4-byte float with BitConverter.ToSingle in host byte order,
            // including techcode and Datalength. A sender must therefore encode those as floats,
            // not as integers. ToSingle throws if fewer than four bytes remain after an offset.
            imp_para.techcode = System.BitConverter.ToSingle(imp_stream.buffer, imp_para_techcode_start);		//技术代码
            imp_para.result = System.BitConverter.ToSingle(imp_stream.buffer, imp_para_result_start);
            imp_para.Xmax = System.BitConverter.ToSingle(imp_stream.buffer, imp_para_Xmax_start);
            imp_para.Xmin = System.BitConverter.ToSingle(imp_stream.buffer, imp_para_Xmin_start);
            imp_para.Datalength = System.BitConverter.ToSingle(imp_stream.buffer, imp_para_Datalength_start);
            imp_para.Ymax = System.BitConverter.ToSingle(imp_stream.buffer, imp_para_Ymax_start);
            imp_para.Y2max = System.BitConverter.ToSingle(imp_stream.buffer, imp_para_Y2max_start);
            // imp_para is passed by ref, so these eight assignments land in the caller's variable.
            // Fields of the struct not listed here keep their previous values.
            imp_para.timeout = System.BitConverter.ToSingle(imp_stream.buffer, imp_para_timeout_start);

        }
        /// <summary>
        /// Returns true without reading stream or touching imp_input. A caller gets success and an
        /// unchanged list.
        /// </summary>
        public bool decode_IMP_data(ref List<IMP_data_struct> imp_input, IMP_data_stream stream)
        {
            return true;
        }

        //IPAD
        public void encode_IPAD_struct(IPAD_struct up, ref Data_stream en_output)
        {
            // Uses the same copy scheme as the IMP encoder but with IPAD_ offsets and lengths. The
            // shared leading fields therefore sit wherever the IPAD table puts them, and editing
            // the IMP table does not move them.
            int i;  //定义循环变量
            //技术代码
            byte[] temp = BitConverter.GetBytes(up.TechCode);   //int至byte转换
            for (i = 0; i < IPAD_TechCode_len; i++)
            {
                en_output.buffer[IPAD_TechCode_start + i] = temp[i];   //从地址中截取技术代码并复制
            }
            //大小
            temp = BitConverter.GetBytes(up.Size);  //int至byte转换
            for (i = 0; i < IPAD_Size_len; i++)
            {
                en_output.buffer[IPAD_Size_start + i] = temp[i];        //从地址中截取大小并复制
            }
            //放置电阻
            temp = BitConverter.GetBytes(up.DummyResistor); //int至byte转换
            for (i = 0; i < IPAD_DummyResistor_len; i++)
            {
                en_output.buffer[IPAD_DummyResistor_start + i] = temp[i];   //从地址中截取放置的值并复制
            }
            //IR补偿
            temp = BitConverter.GetBytes(up.IrPara); //int至byte转换
            // Shares the IMP rule: if IPAD_IrPara_len exceeds the byte size of up.IrPara, this
            // loop throws before the later fields are written. The buffer is then left partly
            // filled.
            for (i = 0; i < IPAD_IrPara_len; i++)
            {
                en_output.buffer[IPAD_IrPara_start + i] = temp[i];
            }
            //电位信号滤波频率
            temp = BitConverter.GetBytes(up.PotentialFilter);   //int至byte转换
            for (i = 0; i < IPAD_PotentialFilter_len; i++)
            {
                en_output.buffer[IPAD_PotentialFilter_start + i] = temp[i];   //从内参复制到上行指令
            }
            //We1电流转换滤波频率
            temp = BitConverter.GetBytes(up.We1ConvFilter);     //int至byte转换
            for (i = 0; i < IPAD_We1ConvFilter_len; i++)
            {
                en_output.buffer[IPAD_We1ConvFilter_start + i] = temp[i];      
            }
            //We1电流信号滤波频率
            temp = BitConverter.GetBytes(up.We1SignalFilter);   //int至byte转换
            for (i = 0; i < IPAD_We1SignalFilter_len; i++)
            {
                en_output.buffer[IPAD_We1SignalFilter_start + i] = temp[i];     
            }
            //We2电流转换滤波频率
            temp = BitConverter.GetBytes(up.We2ConvFilter);     //int至byte转换
            for (i = 0; i < IPAD_We2ConvFilter_len; i++)
            {
                en_output.buffer[IPAD_We2ConvFilter_start + i] = temp[i];      
            }
            //We2电流信号滤波频率
            temp = BitConverter.GetBytes(up.We2SignalFilter);   //int至byte转换
            for (i = 0; i < IPAD_We2SignalFilter_len; i++)
            {
                en_output.buffer[IPAD_We2SignalFilter_start + i] = temp[i];     
            }
            //cWe2
            temp = BitConverter.GetBytes(up.We2Mode);           //int至byte转换
            for (i = 0; i < IPAD_We2Mode_len; i++)
            {
                en_output.buffer[IPAD_We2Mode_start + i] = temp[i];     
            }
            //两个电极的直流电位
            temp = BitConverter.GetBytes(up.ConstantPotential); //int至byte转换
            for (i = 0; i < IPAD_ConstantPotential_len; i++)
            {
                en_output.buffer[IPAD_ConstantPotential_start + i] = temp[i];     
            }
            //Vdc2对Vdc1的差值电位
            temp = BitConverter.GetBytes(up.DifferencePotential);   //int至byte转换
            for (i = 0; i < IPAD_DifferencePotential_len; i++)
            {
                en_output.buffer[IPAD_DifferencePotential_start + i] = temp[i];     
            }
            //We2灵敏度
            temp = BitConverter.GetBytes(up.We2Sensitivity);    //int至byte转换
            for (i = 0; i < IPAD_We2Sensitivity_len; i++)
            {
                en_output.buffer[IPAD_We2Sensitivity_start + i] = temp[i];     
            }
            //We1We2电流交换
            temp = BitConverter.GetBytes(up.SwapWe1We2);    //int至byte转换
            for (i = 0; i < IPAD_SwapWe1We2_len; i++)
            {
                en_output.buffer[IPAD_SwapWe1We2_start + i] = temp[i];     
            }
            //初始电位
            temp = BitConverter.GetBytes(up.InitialPotential); //int至byte转换
            // From InitialPotential on, the fields are the IPAD potential-step program, written in
            // their listed order. The values are sent as given, with no range or ordering checks
            // between potentials or times.
            for (i = 0; i < IPAD_InitialPotential_len; i++)
            {
                en_output.buffer[IPAD_InitialPotential_start + i] = temp[i];     
            }
            //初始电位保持时间
            temp = BitConverter.GetBytes(up.InitialPotentialHoldTime); //int至byte转换
            for (i = 0; i < IPAD_InitialPotentialHoldTime_len; i++)
            {
                en_output.buffer[IPAD_InitialPotentialHoldTime_start + i] = temp[i];     
            }
            //峰值电位
            temp = BitConverter.GetBytes(up.PeakPotential); //int至byte转换
            for (i = 0; i < IPAD_PeakPotential_len; i++)
            {
                en_output.buffer[IPAD_PeakPotential_start + i] = temp[i];     
            }
            //正向变电位时间
            temp = BitConverter.GetBytes(up.ForwardScanTime); //int至byte转换
            for (i = 0; i < IPAD_ForwardScanTime_len; i++)
            {
                en_output.buffer[IPAD_ForwardScanTime_start + i] = temp[i];     
            }
            //返回电位
            temp = BitConverter.GetBytes(up.ReturnPotential); //int至byte转换
            for (i = 0; i < IPAD_ReturnPotential_len; i++)
            {
                en_output.buffer[IPAD_ReturnPotential_start + i] = temp[i];     
            }
            //反向变电位时间
            temp = BitConverter.GetBytes(up.ReverseScanTime); //int至byte转换
            for (i = 0; i < IPAD_ReverseScanTime_len; i++)
            {
                en_output.buffer[IPAD_ReverseScanTime_start + i] = temp[i];    
            }
            //保持电位
            temp = BitConverter.GetBytes(up.HoldPotential); //int至byte转换
            for (i = 0; i < IPAD_HoldPotential_len; i++)
            {
                en_output.buffer[IPAD_HoldPotential_start + i] = temp[i];     
            }
            //保持电位保持时间
            temp = BitConverter.GetBytes(up.HoldPotentialHoldTime); //int至byte转换
            for (i = 0; i < IPAD_HoldPotentialHoldTime_len; i++)
            {
                en_output.buffer[IPAD_HoldPotentialHoldTime_start + i] = temp[i];     
            }
            //氧化电位
            temp = BitConverter.GetBytes(up.OxidationPotential); //int至byte转换
            for (i = 0; i < IPAD_OxidationPotential_len; i++)
            {
                en_output.buffer[IPAD_OxidationPotential_start + i] = temp[i];     
            }
            //氧化时间
            temp = BitConverter.GetBytes(up.OxidationTime); //int至byte转换
            for (i = 0; i < IPAD_OxidationTime_len; i++)
            {
                en_output.buffer[IPAD_OxidationTime_start + i] = temp[i];     
            }
            //还原电位
            temp = BitConverter.GetBytes(up.ReductionPotential); //int至byte转换
            for (i = 0; i < IPAD_ReductionPotential_len; i++)
            {
                en_output.buffer[IPAD_ReductionPotential_start + i] = temp[i];     
            }
            //还原时间
            temp = BitConverter.GetBytes(up.ReductionTime); //int至byte转换
            for (i = 0; i < IPAD_ReductionTime_len; i++)
            {
                en_output.buffer[IPAD_ReductionTime_start + i] = temp[i];     
            }
            //循环次数
            temp = BitConverter.GetBytes(up.NumberOfCycles); //int至byte转换
            for (i = 0; i < IPAD_NumberOfCycles_len; i++)
            {
                en_output.buffer[IPAD_NumberOfCycles_start + i] = temp[i];     
            }
            //静默时间
            temp = BitConverter.GetBytes(up.QuietTime); //int至byte转换
            for (i = 0; i < IPAD_QuietTime_len; i++)
            {
                en_output.buffer[IPAD_QuietTime_start + i] = temp[i];     
            }
            //初始量程
            temp = BitConverter.GetBytes(up.Sensitivity); //int至byte转换
            // Sensitivity is the final IPAD field. No explicit return is needed because the method
            // ends here.
            for (i = 0; i < IPAD_Sensitivity_len; i++)
            {
                en_output.buffer[IPAD_Sensitivity_start + i] = temp[i];     
            }
        }

        //下行解析
        public void decode_IPAD_paramter_struct(ref IPAD_parameter_struct ipad_para, Data_stream ipad_stream)
        {
            // Reads the same eight float fields as the IMP parameter decoder, at the ipad_para_
            // offsets. The caller's ipad_para receives them through ref.
            ipad_para.techcode = System.BitConverter.ToSingle(ipad_stream.buffer, ipad_para_techcode_start);      //技术代码
            ipad_para.result = System.BitConverter.ToSingle(ipad_stream.buffer, ipad_para_result_start);      
            ipad_para.Xmax = System.BitConverter.ToSingle(ipad_stream.buffer, ipad_para_Xmax_start);      
            ipad_para.Xmin = System.BitConverter.ToSingle(ipad_stream.buffer, ipad_para_Xmin_start);      
            ipad_para.Datalength = System.BitConverter.ToSingle(ipad_stream.buffer, ipad_para_Datalength_start);      
            ipad_para.Ymax = System.BitConverter.ToSingle(ipad_stream.buffer, ipad_para_Ymax_start);      
            ipad_para.Y2max = System.BitConverter.ToSingle(ipad_stream.buffer, ipad_para_Y2max_start);      
            ipad_para.timeout = System.BitConverter.ToSingle(ipad_stream.buffer, ipad_para_timeout_start);      

        }
        /// <summary>
        /// Rebuilds IPAD samples from a raw data block. A float at byte 4 gives the count, and
        /// records of three floats start at byte 8.
        /// </summary>
        public bool decode_IPAD_data(ref List<IPAD_data_struct> ipad_input, IPAD_data_stream stream)
        {
            // The count is stored as a float, not an integer. Bytes 0 to 3 are not read by this
            // method.
            float i=BitConverter.ToSingle(stream.buffer, 4);
            // A count of exactly zero (or negative zero) returns false and adds nothing. A
            // negative count makes the loop bound less than 8, so no records are added, yet the
            // method still returns true.
            if (i == 0)
                return false;
            // The cast truncates the count, so 6.9 becomes 6. With 6, the bound is 6*4+4 = 28. j
            // takes the values 8 and 20, giving two records that read bytes 8 to 31. The loop
            // tests only each record's start offset against the bound.
            for (int j = 8; j < (int)i * 4 + 4; j += 12)
            {
                // A new struct is made for each record, so each list entry holds its own values.
                IPAD_data_struct buffer = new IPAD_data_struct();
                // Each record stores potential at j, current_1 at j+4 and current_2 at j+8.
                // ToSingle throws if j+8 leaves fewer than four bytes in stream.buffer.
                buffer.potential = System.BitConverter.ToSingle(stream.buffer, j);
                buffer.current_1 = System.BitConverter.ToSingle(stream.buffer, j + 4);
                buffer.current_2 = System.BitConverter.ToSingle(stream.buffer, j + 8);
                // Records are appended. The list is never cleared, so repeated calls with the same
                // list accumulate samples.
                ipad_input.Add(buffer); 
            }
            // Returns true whenever the count is nonzero, even if the loop added no records.
            return true;
        }


        //ITC-----------------------------
        public void encode_ITC_struct(ITC_struct up, ref Data_stream en_output)
        {
            // Same field-copy scheme as the other encoders, with ITC_ offsets and lengths. After
            // the shared leading fields, it writes InitialPotential, RunTime, SampleInterval,
            // QuietTime and Sensitivity.
            int i;  //定义循环变量
            //技术代码
            byte[] temp = BitConverter.GetBytes(up.TechCode);   //int至byte转换
            for (i = 0; i < ITC_TechCode_len; i++)
            {
                en_output.buffer[ITC_TechCode_start + i] = temp[i];   //从地址中截取技术代码并复制
            }
            //大小
            temp = BitConverter.GetBytes(up.Size);  //int至byte转换
            for (i = 0; i < ITC_Size_len; i++)
            {
                en_output.buffer[ITC_Size_start + i] = temp[i];        //从地址中截取大小并复制
            }
            //放置电阻
            temp = BitConverter.GetBytes(up.DummyResistor); //int至byte转换
            for (i = 0; i < ITC_DummyResistor_len; i++)
            {
                en_output.buffer[ITC_DummyResistor_start + i] = temp[i];   //从地址中截取放置的值并复制
            }
            //IR补偿
            temp = BitConverter.GetBytes(up.IrPara); //int至byte转换
            for (i = 0; i < ITC_IrPara_len; i++)
            {
                en_output.buffer[ITC_IrPara_start + i] = temp[i];
            }
            //电位信号滤波频率
            temp = BitConverter.GetBytes(up.PotentialFilter);   //int至byte转换
            for (i = 0; i < ITC_PotentialFilter_len; i++)
            {
                en_output.buffer[ITC_PotentialFilter_start + i] = temp[i];   //从内参复制到上行指令
            }
            //We1电流转换滤波频率
            temp = BitConverter.GetBytes(up.We1ConvFilter);     //int至byte转换
            for (i = 0; i < ITC_We1ConvFilter_len; i++)
            {
                en_output.buffer[ITC_We1ConvFilter_start + i] = temp[i];      
            }
            //We1电流信号滤波频率
            temp = BitConverter.GetBytes(up.We1SignalFilter);   //int至byte转换
            for (i = 0; i < ITC_We1SignalFilter_len; i++)
            {
                en_output.buffer[ITC_We1SignalFilter_start + i] = temp[i];     
            }
            //We2电流转换滤波频率
            temp = BitConverter.GetBytes(up.We2ConvFilter);     //int至byte转换
            for (i = 0; i < ITC_We2ConvFilter_len; i++)
            {
                en_output.buffer[ITC_We2ConvFilter_start + i] = temp[i];      
            }
            //We2电流信号滤波频率
            temp = BitConverter.GetBytes(up.We2SignalFilter);   //int至byte转换
            for (i = 0; i < ITC_We2SignalFilter_len; i++)
            {
                en_output.buffer[ITC_We2SignalFilter_start + i] = temp[i];     
            }
            //cWe2
            temp = BitConverter.GetBytes(up.We2Mode);           //int至byte转换
            for (i = 0; i < ITC_We2Mode_len; i++)
            {
                en_output.buffer[ITC_We2Mode_start + i] = temp[i];     
            }
            //两个电极的直流电位
            temp = BitConverter.GetBytes(up.ConstantPotential); //int至byte转换
            for (i = 0; i < ITC_ConstantPotential_len; i++)
            {
                en_output.buffer[ITC_ConstantPotential_start + i] = temp[i];     
            }
            //Vdc2对Vdc1的差值电位
            temp = BitConverter.GetBytes(up.DifferencePotential);   //int至byte转换
            for (i = 0; i < ITC_DifferencePotential_len; i++)
            {
                en_output.buffer[ITC_DifferencePotential_start + i] = temp[i];     
            }
            //We2灵敏度
            temp = BitConverter.GetBytes(up.We2Sensitivity);    //int至byte转换
            for (i = 0; i < ITC_We2Sensitivity_len; i++)
            {
                en_output.buffer[ITC_We2Sensitivity_start + i] = temp[i];     
            }
            //We1We2电流交换
            temp = BitConverter.GetBytes(up.SwapWe1We2);    //int至byte转换
            for (i = 0; i < ITC_SwapWe1We2_len; i++)
            {
                en_output.buffer[ITC_SwapWe1We2_start + i] = temp[i];     
            }
            //初始电位
            temp = BitConverter.GetBytes(up.InitialPotential); //int至byte转换
            // ITC has no sweep or step potentials; InitialPotential is its only program potential.
            for (i = 0; i < ITC_InitialPotential_len; i++)
            {
                en_output.buffer[ITC_InitialPotential_start + i] = temp[i];     
            }
            //运行时间
            temp = BitConverter.GetBytes(up.RunTime); //int至byte转换
            for (i = 0; i < ITC_RunTime_len; i++)
            {
                en_output.buffer[ITC_RunTime_start + i] = temp[i];     
            }
            //采样间隔
            temp = BitConverter.GetBytes(up.SampleInterval); //int至byte转换
            for (i = 0; i < ITC_SampleInterval_len; i++)
            {
                en_output.buffer[ITC_SampleInterval_start + i] = temp[i];     
            }
            //静默时间
            temp = BitConverter.GetBytes(up.QuietTime); //int至byte转换
            // QuietTime is copied like any other field. Its position in the frame comes only from
            // ITC_QuietTime_start.
            for (i = 0; i < ITC_QuietTime_len; i++)
            {
                en_output.buffer[ITC_QuietTime_start + i] = temp[i];     
            }
            //初始量程
            temp = BitConverter.GetBytes(up.Sensitivity); //int至byte转换
            for (i = 0; i < ITC_Sensitivity_len; i++)
            {
                en_output.buffer[ITC_Sensitivity_start + i] = temp[i];     
            }
        }
        //下行解析
        public void decode_ITC_paramter_struct(ref ITC_parameter_struct itc_para, Data_stream itc_stream)
        {
            // Reads the eight float parameter fields at the itc_para_ offsets, each in host byte
            // order, into the caller's itc_para.
            itc_para.techcode = System.BitConverter.ToSingle(itc_stream.buffer, itc_para_techcode_start);      //技术代码
            itc_para.result = System.BitConverter.ToSingle(itc_stream.buffer, itc_para_result_start);      
            itc_para.Xmax = System.BitConverter.ToSingle(itc_stream.buffer, itc_para_Xmax_start);      
            itc_para.Xmin = System.BitConverter.ToSingle(itc_stream.buffer, itc_para_Xmin_start);      
            itc_para.Datalength = System.BitConverter.ToSingle(itc_stream.buffer, itc_para_Datalength_start);      
            itc_para.Ymax = System.BitConverter.ToSingle(itc_stream.buffer, itc_para_Ymax_start);      
            itc_para.Y2max = System.BitConverter.ToSingle(itc_stream.buffer, itc_para_Y2max_start);      
            itc_para.timeout = System.BitConverter.ToSingle(itc_stream.buffer, itc_para_timeout_start);      
        }
        /// <summary>
        /// Parses the same layout as the IPAD data decoder: a float count at byte 4 and three-float
        /// records from byte 8. The first value of each record is stored as time instead of
        /// potential.
        /// </summary>
        public bool decode_ITC_data(ref List<ITC_data_struct> itc_input, ITC_data_stream stream)
        {
            // Truncation and the loop bound follow the IPAD case. A count of 3 gives a bound of
            // 16, so one record is read from bytes 8 to 19.
            float i = BitConverter.ToSingle(stream.buffer, 4);
            // A zero count returns false before any record is read, leaving itc_input as it was.
            if (i == 0)
                return false;
            for (int j = 8; j < (int)i * 4 + 4; j += 12)
            {
                ITC_data_struct buffer = new ITC_data_struct();
                // Record layout is time at j, current_1 at j+4 and current_2 at j+8.
                buffer.time = System.BitConverter.ToSingle(stream.buffer, j);
                buffer.current_1 = System.BitConverter.ToSingle(stream.buffer, j + 4);
                buffer.current_2 = System.BitConverter.ToSingle(stream.buffer, j + 8);
                // New samples are appended after any entries already in itc_input.
                itc_input.Add(buffer); 
            }
            // True means only that the count was nonzero, not that any record was added.
            return true;
        }

        //LSV
        public void encode_LSV_struct(LSV_struct up, ref Data_stream en_output)
        {
            // Same field-copy scheme, with LSV_ offsets and lengths. After the shared fields, it
            // writes InitialPotential, FinalPotential, ScanRate, SampleInterval, QuietTime and
            // Sensitivity.
            int i;  //定义循环变量
            //技术代码
            byte[] temp = BitConverter.GetBytes(up.TechCode);   //int至byte转换
            for (i = 0; i < LSV_TechCode_len; i++)
            {
                en_output.buffer[LSV_TechCode_start + i] = temp[i];   //从地址中截取技术代码并复制
            }
            //大小
            temp = BitConverter.GetBytes(up.Size);  //int至byte转换
            for (i = 0; i < LSV_Size_len; i++)
            {
                en_output.buffer[LSV_Size_start + i] = temp[i];        //从地址中截取大小并复制
            }
            //放置电阻
            temp = BitConverter.GetBytes(up.DummyResistor); //int至byte转换
            for (i = 0; i < LSV_DummyResistor_len; i++)
            {
                en_output.buffer[LSV_DummyResistor_start + i] = temp[i];   //从地址中截取放置的值并复制
            }
            //IR补偿
            temp = BitConverter.GetBytes(up.IrPara); //int至byte转换
            for (i = 0; i < LSV_IrPara_len; i++)
            {
                en_output.buffer[LSV_IrPara_start + i] = temp[i];
            }
            //电位信号滤波频率
            temp = BitConverter.GetBytes(up.PotentialFilter);   //int至byte转换
            for (i = 0; i < LSV_PotentialFilter_len; i++)
            {
                en_output.buffer[LSV_PotentialFilter_start + i] = temp[i];   //从内参复制到上行指令
            }
            //We1电流转换滤波频率
            temp = BitConverter.GetBytes(up.We1ConvFilter);     //int至byte转换
            for (i = 0; i < LSV_We1ConvFilter_len; i++)
            {
                en_output.buffer[LSV_We1ConvFilter_start + i] = temp[i];      
            }
            //We1电流信号滤波频率
            temp = BitConverter.GetBytes(up.We1SignalFilter);   //int至byte转换
            for (i = 0; i < LSV_We1SignalFilter_len; i++)
            {
                en_output.buffer[LSV_We1SignalFilter_start + i] = temp[i];     
            }
            //We2电流转换滤波频率
            temp = BitConverter.GetBytes(up.We2ConvFilter);     //int至byte转换
            for (i = 0; i < LSV_We2ConvFilter_len; i++)
            {
                en_output.buffer[LSV_We2ConvFilter_start + i] = temp[i];      
            }
            //We2电流信号滤波频率
            temp = BitConverter.GetBytes(up.We2SignalFilter);   //int至byte转换
            for (i = 0; i < LSV_We2SignalFilter_len; i++)
            {
                en_output.buffer[LSV_We2SignalFilter_start + i] = temp[i];     
            }
            //cWe2
            temp = BitConverter.GetBytes(up.We2Mode);           //int至byte转换
            for (i = 0; i < LSV_We2Mode_len; i++)
            {
                en_output.buffer[LSV_We2Mode_start + i] = temp[i];     
            }
            //两个电极的直流电位
            temp = BitConverter.GetBytes(up.ConstantPotential); //int至byte转换
            for (i = 0; i < LSV_ConstantPotential_len; i++)
            {
                en_output.buffer[LSV_ConstantPotential_start + i] = temp[i];     
            }
            //Vdc2对Vdc1的差值电位
            temp = BitConverter.GetBytes(up.DifferencePotential);   //int至byte转换
            for (i = 0; i < LSV_DifferencePotential_len; i++)
            {
                en_output.buffer[LSV_DifferencePotential_start + i] = temp[i];     
            }
            //We2灵敏度
            temp = BitConverter.GetBytes(up.We2Sensitivity);    //int至byte转换
            for (i = 0; i < LSV_We2Sensitivity_len; i++)
            {
                en_output.buffer[LSV_We2Sensitivity_start + i] = temp[i];     
            }
            //We1We2电流交换
            temp = BitConverter.GetBytes(up.SwapWe1We2);    //int至byte转换
            for (i = 0; i < LSV_SwapWe1We2_len; i++)
            {
                en_output.buffer[LSV_SwapWe1We2_start + i] = temp[i];     
            }
            //初始电位
            temp = BitConverter.GetBytes(up.InitialPotential); //int至byte转换
            // Initial and final potentials are written as given. Nothing here checks their order
            // or requires them to differ.
            for (i = 0; i < LSV_InitialPotential_len; i++)
            {
                en_output.buffer[LSV_InitialPotential_start + i] = temp[i];     
            }
            //终止电位
            temp = BitConverter.GetBytes(up.FinalPotential); //int至byte转换
            for (i = 0; i < LSV_FinalPotential_len; i++)
            {
                en_output.buffer[LSV_FinalPotential_start + i] = temp[i];     
            }
            //扫描速率
            temp = BitConverter.GetBytes(up.ScanRate); //int至byte转换
            // ScanRate and SampleInterval are independent fields. No relation between them is
            // enforced before sending.
            for (i = 0; i < LSV_ScanRate_len; i++)
            {
                en_output.buffer[LSV_ScanRate_start + i] = temp[i];     
            }
            //采样间隔
            temp = BitConverter.GetBytes(up.SampleInterval); //int至byte转换
            for (i = 0; i < LSV_SampleInterval_len; i++)
            {
                en_output.buffer[LSV_SampleInterval_start + i] = temp[i];     
            }
            //初始静默时间
            temp = BitConverter.GetBytes(up.QuietTime); //int至byte转换
            for (i = 0; i < LSV_QuietTime_len; i++)
            {
                en_output.buffer[LSV_QuietTime_start + i] = temp[i];     
            }
            //初始量程
            temp = BitConverter.GetBytes(up.Sensitivity); //int至byte转换
            // Sensitivity is the last LSV field written. Any buffer bytes after the LSV ranges
            // keep their old contents.
            for (i = 0; i < LSV_Sensitivity_len; i++)
            {
                en_output.buffer[LSV_Sensitivity_start + i] = temp[i];     
            }
        }
        //下行解析
        public void decode_LSV_paramter_struct(ref LSV_parameter_struct lsv_para, Data_stream lsv_stream)
        {
            // Reads the eight float parameter fields at the lsv_para_ offsets into the caller's
            // lsv_para. A short buffer makes ToSingle throw partway, leaving the earlier fields
            // already assigned.
            lsv_para.techcode = System.BitConverter.ToSingle(lsv_stream.buffer, lsv_para_techcode_start);      //技术代码
            lsv_para.result = System.BitConverter.ToSingle(lsv_stream.buffer, lsv_para_result_start);      
            lsv_para.Xmax = System.BitConverter.ToSingle(lsv_stream.buffer, lsv_para_Xmax_start);      
            lsv_para.Xmin = System.BitConverter.ToSingle(lsv_stream.buffer, lsv_para_Xmin_start);      
            lsv_para.Datalength = System.BitConverter.ToSingle(lsv_stream.buffer, lsv_para_Datalength_start);      
            lsv_para.Ymax = System.BitConverter.ToSingle(lsv_stream.buffer, lsv_para_Ymax_start);      
            lsv_para.Y2max = System.BitConverter.ToSingle(lsv_stream.buffer, lsv_para_Y2max_start);      
            lsv_para.timeout = System.BitConverter.ToSingle(lsv_stream.buffer, lsv_para_timeout_start);      
        }
        /// <summary>
        /// Parses LSV samples with the same layout and loop as the IPAD data decoder: potential,
        /// current_1 and current_2 per 12-byte record from offset 8.
        /// </summary>
        public bool decode_LSV_data(ref List<LSV_data_struct> lsv_input, LSV_data_stream stream)
        {
            // The count read at byte 4 is a float. Only its truncated integer part sets the loop
            // bound.
            float i = BitConverter.ToSingle(stream.buffer, 4);
            // A zero count returns false with lsv_input unchanged.
            if (i == 0)
                return false;
            // With a count of 9, the bound is 40 and j takes 8, 20 and 32, giving three records
            // over bytes 8 to 43.
            for (int j = 8; j < (int)i * 4 + 4; j += 12)
            {
                LSV_data_struct buffer = new LSV_data_struct();
                buffer.potential = System.BitConverter.ToSingle(stream.buffer, j);
                buffer.current_1 = System.BitConverter.ToSingle(stream.buffer, j + 4);
                buffer.current_2 = System.BitConverter.ToSingle(stream.buffer, j + 8);
                // Appends to the existing list. A caller that wants only this block's samples must
                // pass an empty list.
                lsv_input.Add(buffer); 
            }
            // Returns true for any nonzero count, including a negative one that adds nothing.
            return true;
        }

    }
}
