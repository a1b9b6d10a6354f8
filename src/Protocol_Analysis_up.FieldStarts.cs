/*
 * Holds one table of fixed positions per prefix, such as BE, CA or CV. The tables are plain
 * private instance int fields, so every member of the class can read them and each instance
 * carries its own copy. Each uppercase group pairs a _start offset with a _len width for every
 * slot. Every width is 4 and every start is 4 past the one before, so a slot ends exactly where
 * the next begins. Each lowercase para group is a second, separate layout whose offsets overlap
 * the uppercase ones, so a start is only meaningful against the layout its own group describes.
 * Nothing here computes, checks or updates any value, so keeping the numbers consistent is left
 * entirely to whoever edits them.
 */
namespace SECMGUI
{
    partial class Protocol_Analysis_up
    {
        #region 方法参数数量及起始位置们
        /// <summary>
        /// The BE group has no TechCode start field. The gap from 0 up to Size_start at 4 is
        /// exactly TechCode_len wide, so TechCode is the slot at 0. Each later start adds the
        /// previous slot's width of 4: Size at 4 plus 4 gives DummyResistor at 8, plus 4 gives
        /// IrPara at 12, and so on. In general slot n, counting TechCode as slot 0, starts at 4n.
        /// </summary>
        int BE_Size_start = 4;
        int BE_DummyResistor_start = 8;
        int BE_IrPara_start = 12;
        int BE_PotentialFilter_start = 16;
        int BE_We1ConvFilter_start = 20;
        int BE_We1SignalFilter_start = 24;
        int BE_We2ConvFilter_start = 28;
        int BE_We2SignalFilter_start = 32;
        int BE_We2Mode_start = 36;
        int BE_ConstantPotential_start = 40;
        int BE_DifferencePotential_start = 44;
        int BE_We2Sensitivity_start = 48;
        /// <summary>
        /// SwapWe1We2 at 52 closes the common head. The fourteen slots from TechCode at 0 through
        /// SwapWe1We2 at 52 have the same offsets in every uppercase group in this region, so each
        /// group's own slots begin at 56.
        /// </summary>
        int BE_SwapWe1We2_start = 52;
        /// <summary>
        /// ElectrolysisPotential is the first BE-only slot, at 56 = 14 × 4. Inserting a slot
        /// anywhere in this run means adding 4 to every start after it, or two slots will share an
        /// offset.
        /// </summary>
        int BE_ElectrolysisPotential_start = 56;
        int BE_EndCurrentRatio_start = 60;
        int BE_MaxRunTime_start = 64;
        int BE_SampleInterval_start = 68;
        int BE_Sensitivity_start = 72;
        int BE_PreelectrolysisPotential_start = 76;
        /// <summary>
        /// This is the last BE slot. It ends at 80 + BE_PreelectrolysisTime_len = 84, so a BE
        /// layout spans 84 positions, which is 21 slots of 4 counting TechCode.
        /// </summary>
        int BE_PreelectrolysisTime_start = 80;


        /// <summary>
        /// The BE widths list one _len per slot, 21 in all, in the same order as the starts.
        /// Because each width is 4, the starts above advance in fours. Changing any one width
        /// without shifting every later _start by the difference would leave a gap or an overlap.
        /// </summary>
        int BE_TechCode_len = 4;
        int BE_Size_len = 4;
        int BE_DummyResistor_len = 4;
        int BE_IrPara_len = 4;
        int BE_PotentialFilter_len = 4;
        int BE_We1ConvFilter_len = 4;
        int BE_We1SignalFilter_len = 4;
        int BE_We2ConvFilter_len = 4;
        int BE_We2SignalFilter_len = 4;
        int BE_We2Mode_len = 4;
        int BE_ConstantPotential_len = 4;
        int BE_DifferencePotential_len = 4;
        int BE_We2Sensitivity_len = 4;
        int BE_SwapWe1We2_len = 4;
        int BE_ElectrolysisPotential_len = 4;
        int BE_EndCurrentRatio_len = 4;
        int BE_MaxRunTime_len = 4;
        int BE_SampleInterval_len = 4;
        int BE_Sensitivity_len = 4;
        int BE_PreelectrolysisPotential_len = 4;
        int BE_PreelectrolysisTime_len = 4;


        /// <summary>
        /// be_para is not part of the BE_ layout above. It reuses the values 8 and 12, which BE_
        /// gives to DummyResistor and IrPara, so reading a be_para start against a BE_-shaped
        /// buffer lands on the wrong slot. Its seven starts run from 8 to 32 in steps of 4. Like
        /// every lowercase group, it declares no _len fields and names nothing below 8.
        /// </summary>
        int be_para_result_start = 8;
        int be_para_Xmax_start = 12;
        int be_para_Xmin_start = 16;
        int be_para_Datalength_start = 20;
        int be_para_Ymax_start = 24;
        int be_para_Y2max_start = 28;
        /// <summary>
        /// timeout at 32 is the highest start in this seven-field shape. The same seven names and
        /// offsets (result 8, Xmax 12, Xmin 16, Datalength 20, Ymax 24, Y2max 28, timeout 32) recur
        /// in many lowercase groups below, each as its own set of fields.
        /// </summary>
        int be_para_timeout_start = 32;

        /// <summary>
        /// After the common head, CA adds eight slots, from InitialPotential at 56 to Sensitivity
        /// at 84. The layout ends at 84 + 4 = 88, which is 22 slots. The CC group below uses the
        /// same names at the same offsets, so an edit meant to keep them equal has to be made in
        /// both groups.
        /// </summary>
        int CA_Size_start = 4;
        int CA_DummyResistor_start = 8;
        int CA_IrPara_start = 12;
        int CA_PotentialFilter_start = 16;
        int CA_We1ConvFilter_start = 20;
        int CA_We1SignalFilter_start = 24;
        int CA_We2ConvFilter_start = 28;
        int CA_We2SignalFilter_start = 32;
        int CA_We2Mode_start = 36;
        int CA_ConstantPotential_start = 40;
        int CA_DifferencePotential_start = 44;
        int CA_We2Sensitivity_start = 48;
        int CA_SwapWe1We2_start = 52;
        int CA_InitialPotential_start = 56;
        int CA_FirstPotential_start = 60;
        int CA_SecondPotential_start = 64;
        int CA_PulseWidth_start = 68;
        int CA_NumberOfSteps_start = 72;
        int CA_SampleInterval_start = 76;
        /// <summary>
        /// QuietTime sits at 80 here, but its offset differs from group to group (84 in CV, 112 in
        /// DDPA, 72 in LSV). A QuietTime start from one prefix cannot be used for another.
        /// </summary>
        int CA_QuietTime_start = 80;
        int CA_Sensitivity_start = 84;

        /// <summary>
        /// Twenty-two widths of 4 sum to 88, which matches CA_Sensitivity_start 84 plus
        /// CA_Sensitivity_len 4. This sum is a quick check after any edit to this group.
        /// </summary>
        int CA_TechCode_len = 4;
        int CA_Size_len = 4;
        int CA_DummyResistor_len = 4;
        int CA_IrPara_len = 4;
        int CA_PotentialFilter_len = 4;
        int CA_We1ConvFilter_len = 4;
        int CA_We1SignalFilter_len = 4;
        int CA_We2ConvFilter_len = 4;
        int CA_We2SignalFilter_len = 4;
        int CA_We2Mode_len = 4;
        int CA_ConstantPotential_len = 4;
        int CA_DifferencePotential_len = 4;
        int CA_We2Sensitivity_len = 4;
        int CA_SwapWe1We2_len = 4;
        int CA_InitialPotential_len = 4;
        int CA_FirstPotential_len = 4;
        int CA_SecondPotential_len = 4;
        int CA_PulseWidth_len = 4;
        int CA_NumberOfSteps_len = 4;
        int CA_SampleInterval_len = 4;
        int CA_QuietTime_len = 4;
        int CA_Sensitivity_len = 4;


        /// <summary>
        /// ca_para repeats be_para's seven offsets exactly. Editing one lowercase group leaves the
        /// others as they are, so a layout change shared by several prefixes needs each of their
        /// groups updated.
        /// </summary>
        int ca_para_result_start = 8;
        int ca_para_Xmax_start = 12;
        int ca_para_Xmin_start = 16;
        int ca_para_Datalength_start = 20;
        int ca_para_Ymax_start = 24;
        int ca_para_Y2max_start = 28;
        int ca_para_timeout_start = 32;
        /// <summary>
        /// CC matches CA slot for slot: InitialPotential 56, FirstPotential 60, SecondPotential 64,
        /// PulseWidth 68, NumberOfSteps 72, SampleInterval 76, QuietTime 80, Sensitivity 84. The
        /// layout ends at 88.
        /// </summary>
        int CC_Size_start = 4;
        int CC_DummyResistor_start = 8;
        int CC_IrPara_start = 12;
        int CC_PotentialFilter_start = 16;
        int CC_We1ConvFilter_start = 20;
        int CC_We1SignalFilter_start = 24;
        int CC_We2ConvFilter_start = 28;
        int CC_We2SignalFilter_start = 32;
        int CC_We2Mode_start = 36;
        int CC_ConstantPotential_start = 40;
        int CC_DifferencePotential_start = 44;
        int CC_We2Sensitivity_start = 48;
        int CC_SwapWe1We2_start = 52;
        int CC_InitialPotential_start = 56;
        int CC_FirstPotential_start = 60;
        int CC_SecondPotential_start = 64;
        int CC_PulseWidth_start = 68;
        int CC_NumberOfSteps_start = 72;
        int CC_SampleInterval_start = 76;
        int CC_QuietTime_start = 80;
        int CC_Sensitivity_start = 84;

        /// <summary>
        /// These are CC's 22 widths, all 4, one for each slot from TechCode to Sensitivity.
        /// </summary>
        int CC_TechCode_len = 4;
        int CC_Size_len = 4;
        int CC_DummyResistor_len = 4;
        int CC_IrPara_len = 4;
        int CC_PotentialFilter_len = 4;
        int CC_We1ConvFilter_len = 4;
        int CC_We1SignalFilter_len = 4;
        int CC_We2ConvFilter_len = 4;
        int CC_We2SignalFilter_len = 4;
        int CC_We2Mode_len = 4;
        int CC_ConstantPotential_len = 4;
        int CC_DifferencePotential_len = 4;
        int CC_We2Sensitivity_len = 4;
        int CC_SwapWe1We2_len = 4;
        int CC_InitialPotential_len = 4;
        int CC_FirstPotential_len = 4;
        int CC_SecondPotential_len = 4;
        int CC_PulseWidth_len = 4;
        int CC_NumberOfSteps_len = 4;
        int CC_SampleInterval_len = 4;
        int CC_QuietTime_len = 4;
        int CC_Sensitivity_len = 4;


        /// <summary>
        /// cc_para uses the same seven-offset shape as be_para and ca_para.
        /// </summary>
        int cc_para_result_start = 8;
        int cc_para_Xmax_start = 12;
        int cc_para_Xmin_start = 16;
        int cc_para_Datalength_start = 20;
        int cc_para_Ymax_start = 24;
        int cc_para_Y2max_start = 28;
        int cc_para_timeout_start = 32;

        /// <summary>
        /// CPCR's own slots run from InitialCurrent at 56 to SampleInterval at 76, and the layout
        /// ends at 80 (20 slots). CPCR has no Sensitivity slot, so a reader that expects one at
        /// some fixed position finds none in this prefix.
        /// </summary>
        int CPCR_Size_start = 4;
        int CPCR_DummyResistor_start = 8;
        int CPCR_IrPara_start = 12;
        int CPCR_PotentialFilter_start = 16;
        int CPCR_We1ConvFilter_start = 20;
        int CPCR_We1SignalFilter_start = 24;
        int CPCR_We2ConvFilter_start = 28;
        int CPCR_We2SignalFilter_start = 32;
        int CPCR_We2Mode_start = 36;
        int CPCR_ConstantPotential_start = 40;
        int CPCR_DifferencePotential_start = 44;
        int CPCR_We2Sensitivity_start = 48;
        int CPCR_SwapWe1We2_start = 52;
        /// <summary>
        /// InitialCurrent takes position 56, where CA and CV place InitialPotential. Slots at the
        /// same offset can carry different names from prefix to prefix, so positions are only
        /// comparable within one group.
        /// </summary>
        int CPCR_InitialCurrent_start = 56;
        int CPCR_FinalCurrent_start = 60;
        int CPCR_ScanRate_start = 64;
        int CPCR_HighLimitPotential_start = 68;
        int CPCR_LowLimitPotential_start = 72;
        int CPCR_SampleInterval_start = 76;

        /// <summary>
        /// These are CPCR's twenty widths, TechCode included, each 4.
        /// </summary>
        int CPCR_TechCode_len = 4;
        int CPCR_Size_len = 4;
        int CPCR_DummyResistor_len = 4;
        int CPCR_IrPara_len = 4;
        int CPCR_PotentialFilter_len = 4;
        int CPCR_We1ConvFilter_len = 4;
        int CPCR_We1SignalFilter_len = 4;
        int CPCR_We2ConvFilter_len = 4;
        int CPCR_We2SignalFilter_len = 4;
        int CPCR_We2Mode_len = 4;
        int CPCR_ConstantPotential_len = 4;
        int CPCR_DifferencePotential_len = 4;
        int CPCR_We2Sensitivity_len = 4;
        int CPCR_SwapWe1We2_len = 4;
        int CPCR_InitialCurrent_len = 4;
        int CPCR_FinalCurrent_len = 4;
        int CPCR_ScanRate_len = 4;
        int CPCR_HighLimitPotential_len = 4;
        int CPCR_LowLimitPotential_len = 4;
        int CPCR_SampleInterval_len = 4;


        /// <summary>
        /// cpcr_para has the same seven fields as be_para, from result at 8 to timeout at 32.
        /// </summary>
        int cpcr_para_result_start = 8;
        int cpcr_para_Xmax_start = 12;
        int cpcr_para_Xmin_start = 16;
        int cpcr_para_Datalength_start = 20;
        int cpcr_para_Ymax_start = 24;
        int cpcr_para_Y2max_start = 28;
        int cpcr_para_timeout_start = 32;

        /// <summary>
        /// CP's own slots are CathodicCurrent 56, AnodicCurrent 60, CathodicTimel 64, AnodicTimel
        /// 68, HighLimitPotential 72, LowLimitPotential 76, InitialPolarity 80, NumberOfSegments 84
        /// and SampleInterval 88. The layout ends at 92, which is 23 slots. Like CPCR, it has no
        /// Sensitivity slot.
        /// </summary>
        int CP_Size_start = 4;
        int CP_DummyResistor_start = 8;
        int CP_IrPara_start = 12;
        int CP_PotentialFilter_start = 16;
        int CP_We1ConvFilter_start = 20;
        int CP_We1SignalFilter_start = 24;
        int CP_We2ConvFilter_start = 28;
        int CP_We2SignalFilter_start = 32;
        int CP_We2Mode_start = 36;
        int CP_ConstantPotential_start = 40;
        int CP_DifferencePotential_start = 44;
        int CP_We2Sensitivity_start = 48;
        int CP_SwapWe1We2_start = 52;
        int CP_CathodicCurrent_start = 56;
        int CP_AnodicCurrent_start = 60;
        int CP_CathodicTimel_start = 64;
        int CP_AnodicTimel_start = 68;
        int CP_HighLimitPotential_start = 72;
        int CP_LowLimitPotential_start = 76;
        int CP_InitialPolarity_start = 80;
        int CP_NumberOfSegments_start = 84;
        int CP_SampleInterval_start = 88;

        /// <summary>
        /// These are CP's 23 widths of 4. Twenty-three times 4 gives the same 92 as the last start
        /// plus its width.
        /// </summary>
        int CP_TechCode_len = 4;
        int CP_Size_len = 4;
        int CP_DummyResistor_len = 4;
        int CP_IrPara_len = 4;
        int CP_PotentialFilter_len = 4;
        int CP_We1ConvFilter_len = 4;
        int CP_We1SignalFilter_len = 4;
        int CP_We2ConvFilter_len = 4;
        int CP_We2SignalFilter_len = 4;
        int CP_We2Mode_len = 4;
        int CP_ConstantPotential_len = 4;
        int CP_DifferencePotential_len = 4;
        int CP_We2Sensitivity_len = 4;
        int CP_SwapWe1We2_len = 4;
        int CP_CathodicCurrent_len = 4;
        int CP_AnodicCurrent_len = 4;
        int CP_CathodicTimel_len = 4;
        int CP_AnodicTimel_len = 4;
        int CP_HighLimitPotential_len = 4;
        int CP_LowLimitPotential_len = 4;
        int CP_InitialPolarity_len = 4;
        int CP_NumberOfSegments_len = 4;
        int CP_SampleInterval_len = 4;


        /// <summary>
        /// cp_para uses the common seven-offset shape.
        /// </summary>
        int cp_para_result_start = 8;
        int cp_para_Xmax_start = 12;
        int cp_para_Xmin_start = 16;
        int cp_para_Datalength_start = 20;
        int cp_para_Ymax_start = 24;
        int cp_para_Y2max_start = 28;
        int cp_para_timeout_start = 32;

        /// <summary>
        /// CV places Sensitivity at 88, not at 84 as CA and CC do, and then adds
        /// EnableTerminatePotential at 92. The layout ends at 96, which is 24 slots. The two vertex
        /// potentials sit at 60 and 64, between InitialPotential at 56 and FinalPotential at 68.
        /// </summary>
        int CV_Size_start = 4;
        int CV_DummyResistor_start = 8;
        int CV_IrPara_start = 12;
        int CV_PotentialFilter_start = 16;
        int CV_We1ConvFilter_start = 20;
        int CV_We1SignalFilter_start = 24;
        int CV_We2ConvFilter_start = 28;
        int CV_We2SignalFilter_start = 32;
        int CV_We2Mode_start = 36;
        int CV_ConstantPotential_start = 40;
        int CV_DifferencePotential_start = 44;
        int CV_We2Sensitivity_start = 48;
        int CV_SwapWe1We2_start = 52;
        int CV_InitialPotential_start = 56;
        int CV_FirstVertexPotential_start = 60;
        int CV_SecondVertexPotential_start = 64;
        int CV_FinalPotential_start = 68;
        int CV_ScanRate_start = 72;
        int CV_SweepSegments_start = 76;
        int CV_SampleInterval_start = 80;
        int CV_QuietTime_start = 84;
        int CV_Sensitivity_start = 88;
        int CV_EnableTerminatePotential_start = 92;

        /// <summary>
        /// These are CV's 24 widths, all 4.
        /// </summary>
        int CV_TechCode_len = 4;
        int CV_Size_len = 4;
        int CV_DummyResistor_len = 4;
        int CV_IrPara_len = 4;
        int CV_PotentialFilter_len = 4;
        int CV_We1ConvFilter_len = 4;
        int CV_We1SignalFilter_len = 4;
        int CV_We2ConvFilter_len = 4;
        int CV_We2SignalFilter_len = 4;
        int CV_We2Mode_len = 4;
        int CV_ConstantPotential_len = 4;
        int CV_DifferencePotential_len = 4;
        int CV_We2Sensitivity_len = 4;
        int CV_SwapWe1We2_len = 4;
        int CV_InitialPotential_len = 4;
        int CV_FirstVertexPotential_len = 4;
        int CV_SecondVertexPotential_len = 4;
        int CV_FinalPotential_len = 4;
        int CV_ScanRate_len = 4;
        int CV_SweepSegments_len = 4;
        int CV_SampleInterval_len = 4;
        int CV_QuietTime_len = 4;
        int CV_Sensitivity_len = 4;
        int CV_EnableTerminatePotential_len = 4;


        /// <summary>
        /// cv_para uses the common seven-offset shape.
        /// </summary>
        int cv_para_result_start = 8;
        int cv_para_Xmax_start = 12;
        int cv_para_Xmin_start = 16;
        int cv_para_Datalength_start = 20;
        int cv_para_Ymax_start = 24;
        int cv_para_Y2max_start = 28;
        int cv_para_timeout_start = 32;

        /// <summary>
        /// DDPA has sixteen own slots, from 56 to 116, so the layout ends at 120 (30 slots). After
        /// InitialPotential, the slots come in potential/time or potential/width pairs 4 apart:
        /// cleaning 60/64, pulses 68/72 and 76/80, second cleaning 84/88, pulses 92/96 and 100/104.
        /// Then follow NumberOfCycles at 108, QuietTime at 112 and Sensitivity at 116.
        /// </summary>
        int DDPA_Size_start = 4;
        int DDPA_DummyResistor_start = 8;
        int DDPA_IrPara_start = 12;
        int DDPA_PotentialFilter_start = 16;
        int DDPA_We1ConvFilter_start = 20;
        int DDPA_We1SignalFilter_start = 24;
        int DDPA_We2ConvFilter_start = 28;
        int DDPA_We2SignalFilter_start = 32;
        int DDPA_We2Mode_start = 36;
        int DDPA_ConstantPotential_start = 40;
        int DDPA_DifferencePotential_start = 44;
        int DDPA_We2Sensitivity_start = 48;
        int DDPA_SwapWe1We2_start = 52;
        int DDPA_InitialPotential_start = 56;
        int DDPA_FirstCleaningPotential_start = 60;
        int DDPA_FirstCleaningTime_start = 64;
        int DDPA_FirstPulsePotential_start = 68;
        int DDPA_FirstPulseWidth_start = 72;
        int DDPA_SecondPulsePotential_start = 76;
        int DDPA_SecondPulseWidth_start = 80;
        int DDPA_SecondCleaningPotential_start = 84;
        int DDPA_SecondCleaningTime_start = 88;
        int DDPA_ThirdPulsePotential_start = 92;
        int DDPA_ThirdPulseWidth_start = 96;
        int DDPA_FourthPulsePotential_start = 100;
        int DDPA_FourthPulseWidth_start = 104;
        int DDPA_NumberOfCycles_start = 108;
        int DDPA_QuietTime_start = 112;
        int DDPA_Sensitivity_start = 116;

        /// <summary>
        /// These are DDPA's thirty widths, each 4.
        /// </summary>
        int DDPA_TechCode_len = 4;
        int DDPA_Size_len = 4;
        int DDPA_DummyResistor_len = 4;
        int DDPA_IrPara_len = 4;
        int DDPA_PotentialFilter_len = 4;
        int DDPA_We1ConvFilter_len = 4;
        int DDPA_We1SignalFilter_len = 4;
        int DDPA_We2ConvFilter_len = 4;
        int DDPA_We2SignalFilter_len = 4;
        int DDPA_We2Mode_len = 4;
        int DDPA_ConstantPotential_len = 4;
        int DDPA_DifferencePotential_len = 4;
        int DDPA_We2Sensitivity_len = 4;
        int DDPA_SwapWe1We2_len = 4;
        int DDPA_InitialPotential_len = 4;
        int DDPA_FirstCleaningPotential_len = 4;
        int DDPA_FirstCleaningTime_len = 4;
        int DDPA_FirstPulsePotential_len = 4;
        int DDPA_FirstPulseWidth_len = 4;
        int DDPA_SecondPulsePotential_len = 4;
        int DDPA_SecondPulseWidth_len = 4;
        int DDPA_SecondCleaningPotential_len = 4;
        int DDPA_SecondCleaningTime_len = 4;
        int DDPA_ThirdPulsePotential_len = 4;
        int DDPA_ThirdPulseWidth_len = 4;
        int DDPA_FourthPulsePotential_len = 4;
        int DDPA_FourthPulseWidth_len = 4;
        int DDPA_NumberOfCycles_len = 4;
        int DDPA_QuietTime_len = 4;
        int DDPA_Sensitivity_len = 4;


        /// <summary>
        /// ddpa_para uses the common seven-offset shape.
        /// </summary>
        int ddpa_para_result_start = 8;
        int ddpa_para_Xmax_start = 12;
        int ddpa_para_Xmin_start = 16;
        int ddpa_para_Datalength_start = 20;
        int ddpa_para_Ymax_start = 24;
        int ddpa_para_Y2max_start = 28;
        int ddpa_para_timeout_start = 32;
        /// <summary>
        /// DNPV differs from DPV by holding FirstPulseWidth at 72 and SecondPulseWidth at 76 where
        /// DPV has a single PulseWidth at 72. Every DNPV slot after that sits 4 later than DPV's:
        /// PulsePeriod is at 80 against 76, and Sensitivity is at 92 against 88. The layout ends at
        /// 96, which is 24 slots.
        /// </summary>
        int DNPV_Size_start = 4;
        int DNPV_DummyResistor_start = 8;
        int DNPV_IrPara_start = 12;
        int DNPV_PotentialFilter_start = 16;
        int DNPV_We1ConvFilter_start = 20;
        int DNPV_We1SignalFilter_start = 24;
        int DNPV_We2ConvFilter_start = 28;
        int DNPV_We2SignalFilter_start = 32;
        int DNPV_We2Mode_start = 36;
        int DNPV_ConstantPotential_start = 40;
        int DNPV_DifferencePotential_start = 44;
        int DNPV_We2Sensitivity_start = 48;
        int DNPV_SwapWe1We2_start = 52;
        int DNPV_InitialPotential_start = 56;
        int DNPV_FinalPotential_start = 60;
        int DNPV_IncrementPotential_start = 64;
        int DNPV_Amplitude_start = 68;
        int DNPV_FirstPulseWidth_start = 72;
        int DNPV_SecondPulseWidth_start = 76;
        int DNPV_PulsePeriod_start = 80;
        int DNPV_SampleWidth_start = 84;
        int DNPV_QuietTime_start = 88;
        int DNPV_Sensitivity_start = 92;

        /// <summary>
        /// These are DNPV's 24 widths of 4.
        /// </summary>
        int DNPV_TechCode_len = 4;
        int DNPV_Size_len = 4;
        int DNPV_DummyResistor_len = 4;
        int DNPV_IrPara_len = 4;
        int DNPV_PotentialFilter_len = 4;
        int DNPV_We1ConvFilter_len = 4;
        int DNPV_We1SignalFilter_len = 4;
        int DNPV_We2ConvFilter_len = 4;
        int DNPV_We2SignalFilter_len = 4;
        int DNPV_We2Mode_len = 4;
        int DNPV_ConstantPotential_len = 4;
        int DNPV_DifferencePotential_len = 4;
        int DNPV_We2Sensitivity_len = 4;
        int DNPV_SwapWe1We2_len = 4;
        int DNPV_InitialPotential_len = 4;
        int DNPV_FinalPotential_len = 4;
        int DNPV_IncrementPotential_len = 4;
        int DNPV_Amplitude_len = 4;
        int DNPV_FirstPulseWidth_len = 4;
        int DNPV_SecondPulseWidth_len = 4;
        int DNPV_PulsePeriod_len = 4;
        int DNPV_SampleWidth_len = 4;
        int DNPV_QuietTime_len = 4;
        int DNPV_Sensitivity_len = 4;


        /// <summary>
        /// dnpv_para uses the common seven-offset shape. The DPA group starts on the line right
        /// after its timeout.
        /// </summary>
        int dnpv_para_result_start = 8; 
        int dnpv_para_Xmax_start = 12;
        int dnpv_para_Xmin_start = 16;
        int dnpv_para_Datalength_start = 20;
        int dnpv_para_Ymax_start = 24;
        int dnpv_para_Y2max_start = 28;
        int dnpv_para_timeout_start = 32;
        /// <summary>
        /// DPA has a single cleaning step (potential 60, time 64) followed by two pulse pairs at
        /// 68/72 and 76/80. NumberOfCycles therefore sits at 84, while DDPA, with its extra
        /// cleaning step and pulses, puts it at 108. The layout ends at 96, which is 24 slots.
        /// </summary>
        int DPA_Size_start = 4;
        int DPA_DummyResistor_start = 8;
        int DPA_IrPara_start = 12;
        int DPA_PotentialFilter_start = 16;
        int DPA_We1ConvFilter_start = 20;
        int DPA_We1SignalFilter_start = 24;
        int DPA_We2ConvFilter_start = 28;
        int DPA_We2SignalFilter_start = 32;
        int DPA_We2Mode_start = 36;
        int DPA_ConstantPotential_start = 40;
        int DPA_DifferencePotential_start = 44;
        int DPA_We2Sensitivity_start = 48;
        int DPA_SwapWe1We2_start = 52;
        int DPA_InitialPotential_start = 56;
        int DPA_CleaningPotential_start = 60;
        int DPA_CleaningTime_start = 64;
        int DPA_FirstPulsePotential_start = 68;
        int DPA_FirstPulseWidth_start = 72;
        int DPA_SecondPulsePotential_start = 76;
        int DPA_SecondPulseWidth_start = 80;
        int DPA_NumberOfCycles_start = 84;
        int DPA_QuietTime_start = 88;
        int DPA_Sensitivity_start = 92;

        /// <summary>
        /// These are DPA's 24 widths, all 4.
        /// </summary>
        int DPA_TechCode_len = 4;
        int DPA_Size_len = 4;
        int DPA_DummyResistor_len = 4;
        int DPA_IrPara_len = 4;
        int DPA_PotentialFilter_len = 4;
        int DPA_We1ConvFilter_len = 4;
        int DPA_We1SignalFilter_len = 4;
        int DPA_We2ConvFilter_len = 4;
        int DPA_We2SignalFilter_len = 4;
        int DPA_We2Mode_len = 4;
        int DPA_ConstantPotential_len = 4;
        int DPA_DifferencePotential_len = 4;
        int DPA_We2Sensitivity_len = 4;
        int DPA_SwapWe1We2_len = 4;
        int DPA_InitialPotential_len = 4;
        int DPA_CleaningPotential_len = 4;
        int DPA_CleaningTime_len = 4;
        int DPA_FirstPulsePotential_len = 4;
        int DPA_FirstPulseWidth_len = 4;
        int DPA_SecondPulsePotential_len = 4;
        int DPA_SecondPulseWidth_len = 4;
        int DPA_NumberOfCycles_len = 4;
        int DPA_QuietTime_len = 4;
        int DPA_Sensitivity_len = 4;


        /// <summary>
        /// dpa_para uses the common seven-offset shape.
        /// </summary>
        int dpa_para_result_start = 8;
        int dpa_para_Xmax_start = 12;
        int dpa_para_Xmin_start = 16;
        int dpa_para_Datalength_start = 20;
        int dpa_para_Ymax_start = 24;
        int dpa_para_Y2max_start = 28;
        int dpa_para_timeout_start = 32;  
        
        /// <summary>
        /// DPV's own slots run from InitialPotential 56 through Sensitivity 88, and the layout ends
        /// at 92 (23 slots). Amplitude at 68 is the slot that NPV lacks. As a result, NPV's
        /// PulseWidth, PulsePeriod, SampleWidth, QuietTime and Sensitivity each sit 4 earlier than
        /// here.
        /// </summary>
        int DPV_Size_start = 4;
        int DPV_DummyResistor_start = 8;
        int DPV_IrPara_start = 12;
        int DPV_PotentialFilter_start = 16;
        int DPV_We1ConvFilter_start = 20;
        int DPV_We1SignalFilter_start = 24;
        int DPV_We2ConvFilter_start = 28;
        int DPV_We2SignalFilter_start = 32;
        int DPV_We2Mode_start = 36;
        int DPV_ConstantPotential_start = 40;
        int DPV_DifferencePotential_start = 44;
        int DPV_We2Sensitivity_start = 48;
        int DPV_SwapWe1We2_start = 52;
        int DPV_InitialPotential_start = 56;
        int DPV_FinalPotential_start = 60;
        int DPV_IncrementPotential_start = 64;
        int DPV_Amplitude_start = 68;
        int DPV_PulseWidth_start = 72;
        int DPV_PulsePeriod_start = 76;
        int DPV_SampleWidth_start = 80;
        int DPV_QuietTime_start = 84;
        int DPV_Sensitivity_start = 88;

        /// <summary>
        /// These are DPV's 23 widths of 4.
        /// </summary>
        int DPV_TechCode_len = 4;
        int DPV_Size_len = 4;
        int DPV_DummyResistor_len = 4;
        int DPV_IrPara_len = 4;
        int DPV_PotentialFilter_len = 4;
        int DPV_We1ConvFilter_len = 4;
        int DPV_We1SignalFilter_len = 4;
        int DPV_We2ConvFilter_len = 4;
        int DPV_We2SignalFilter_len = 4;
        int DPV_We2Mode_len = 4;
        int DPV_ConstantPotential_len = 4;
        int DPV_DifferencePotential_len = 4;
        int DPV_We2Sensitivity_len = 4;
        int DPV_SwapWe1We2_len = 4;
        int DPV_InitialPotential_len = 4;
        int DPV_FinalPotential_len = 4;
        int DPV_IncrementPotential_len = 4;
        int DPV_Amplitude_len = 4;
        int DPV_PulseWidth_len = 4;
        int DPV_PulsePeriod_len = 4;
        int DPV_SampleWidth_len = 4;
        int DPV_QuietTime_len = 4;
        int DPV_Sensitivity_len = 4;


        /// <summary>
        /// dpv_para uses the common seven-offset shape.
        /// </summary>
        int dpv_para_result_start = 8;
        int dpv_para_Xmax_start = 12;
        int dpv_para_Xmin_start = 16;
        int dpv_para_Datalength_start = 20;
        int dpv_para_Ymax_start = 24;
        int dpv_para_Y2max_start = 28;
        int dpv_para_timeout_start = 32;

        /// <summary>
        /// IMPP's layout is repeated exactly by IMPT, IMP, ACV and SHACV: OffsetPotential 56,
        /// Amplitude 60, Frequency 64, QuietTime 68, Sensitivity 72, SamplePreCycles 76,
        /// NumberOfCycles 80, SweepSegments 84, SampleInterval 88 and EnableTerminatePotential 92.
        /// Each of these layouts ends at 96, which is 24 slots. An edit to one of these five groups
        /// does not carry over to the other four.
        /// </summary>
        int IMPP_Size_start = 4;
        int IMPP_DummyResistor_start = 8;
        int IMPP_IrPara_start = 12;
        int IMPP_PotentialFilter_start = 16;
        int IMPP_We1ConvFilter_start = 20;
        int IMPP_We1SignalFilter_start = 24;
        int IMPP_We2ConvFilter_start = 28;
        int IMPP_We2SignalFilter_start = 32;
        int IMPP_We2Mode_start = 36;
        int IMPP_ConstantPotential_start = 40;
        int IMPP_DifferencePotential_start = 44;
        int IMPP_We2Sensitivity_start = 48;
        int IMPP_SwapWe1We2_start = 52;
        int IMPP_OffsetPotential_start = 56;
        int IMPP_Amplitude_start = 60;
        int IMPP_Frequency_start = 64;
        int IMPP_QuietTime_start = 68;
        int IMPP_Sensitivity_start = 72;
        int IMPP_SamplePreCycles_start = 76;
        int IMPP_NumberOfCycles_start = 80;
        int IMPP_SweepSegments_start = 84;
        int IMPP_SampleInterval_start = 88;
        int IMPP_EnableTerminatePotential_start = 92;

        /// <summary>
        /// These are IMPP's 24 widths, each 4.
        /// </summary>
        int IMPP_TechCode_len = 4;
        int IMPP_Size_len = 4;
        int IMPP_DummyResistor_len = 4;
        int IMPP_IrPara_len = 4;
        int IMPP_PotentialFilter_len = 4;
        int IMPP_We1ConvFilter_len = 4;
        int IMPP_We1SignalFilter_len = 4;
        int IMPP_We2ConvFilter_len = 4;
        int IMPP_We2SignalFilter_len = 4;
        int IMPP_We2Mode_len = 4;
        int IMPP_ConstantPotential_len = 4;
        int IMPP_DifferencePotential_len = 4;
        int IMPP_We2Sensitivity_len = 4;
        int IMPP_SwapWe1We2_len = 4;
        int IMPP_OffsetPotential_len = 4;
        int IMPP_Amplitude_len = 4;
        int IMPP_Frequency_len = 4;
        int IMPP_QuietTime_len = 4;
        int IMPP_Sensitivity_len = 4;
        int IMPP_SamplePreCycles_len = 4;
        int IMPP_NumberOfCycles_len = 4;
        int IMPP_SweepSegments_len = 4;
        int IMPP_SampleInterval_len = 4;
        int IMPP_EnableTerminatePotential_len = 4;

        /// <summary>
        /// impp_para uses the common seven-offset shape.
        /// </summary>
        int impp_para_result_start = 8;
        int impp_para_Xmax_start = 12;
        int impp_para_Xmin_start = 16;
        int impp_para_Datalength_start = 20;
        int impp_para_Ymax_start = 24;
        int impp_para_Y2max_start = 28;
        int impp_para_timeout_start = 32;

        /// <summary>
        /// IMPT holds the same slots at the same offsets as IMPP, from OffsetPotential at 56 to
        /// EnableTerminatePotential at 92.
        /// </summary>
        int IMPT_Size_start = 4;
        int IMPT_DummyResistor_start = 8;
        int IMPT_IrPara_start = 12;
        int IMPT_PotentialFilter_start = 16;
        int IMPT_We1ConvFilter_start = 20;
        int IMPT_We1SignalFilter_start = 24;
        int IMPT_We2ConvFilter_start = 28;
        int IMPT_We2SignalFilter_start = 32;
        int IMPT_We2Mode_start = 36;
        int IMPT_ConstantPotential_start = 40;
        int IMPT_DifferencePotential_start = 44;
        int IMPT_We2Sensitivity_start = 48;
        int IMPT_SwapWe1We2_start = 52;
        int IMPT_OffsetPotential_start = 56;
        int IMPT_Amplitude_start = 60;
        int IMPT_Frequency_start = 64;
        int IMPT_QuietTime_start = 68;
        int IMPT_Sensitivity_start = 72;
        int IMPT_SamplePreCycles_start = 76;
        int IMPT_NumberOfCycles_start = 80;
        int IMPT_SweepSegments_start = 84;
        int IMPT_SampleInterval_start = 88;
        int IMPT_EnableTerminatePotential_start = 92;

        /// <summary>
        /// These are IMPT's 24 widths of 4.
        /// </summary>
        int IMPT_TechCode_len = 4;
        int IMPT_Size_len = 4;
        int IMPT_DummyResistor_len = 4;
        int IMPT_IrPara_len = 4;
        int IMPT_PotentialFilter_len = 4;
        int IMPT_We1ConvFilter_len = 4;
        int IMPT_We1SignalFilter_len = 4;
        int IMPT_We2ConvFilter_len = 4;
        int IMPT_We2SignalFilter_len = 4;
        int IMPT_We2Mode_len = 4;
        int IMPT_ConstantPotential_len = 4;
        int IMPT_DifferencePotential_len = 4;
        int IMPT_We2Sensitivity_len = 4;
        int IMPT_SwapWe1We2_len = 4;
        int IMPT_OffsetPotential_len = 4;
        int IMPT_Amplitude_len = 4;
        int IMPT_Frequency_len = 4;
        int IMPT_QuietTime_len = 4;
        int IMPT_Sensitivity_len = 4;
        int IMPT_SamplePreCycles_len = 4;
        int IMPT_NumberOfCycles_len = 4;
        int IMPT_SweepSegments_len = 4;
        int IMPT_SampleInterval_len = 4;
        int IMPT_EnableTerminatePotential_len = 4;

        /// <summary>
        /// impt_para uses the common seven-offset shape.
        /// </summary>
        int impt_para_result_start = 8;
        int impt_para_Xmax_start = 12;
        int impt_para_Xmin_start = 16;
        int impt_para_Datalength_start = 20;
        int impt_para_Ymax_start = 24;
        int impt_para_Y2max_start = 28;
        int impt_para_timeout_start = 32;

        /// <summary>
        /// IMP is the third group with the IMPP layout. Its Sensitivity is at 72, earlier than in
        /// CV (88) or DPV (88), because QuietTime and Sensitivity follow Frequency directly here.
        /// </summary>
        int IMP_Size_start = 4;
        int IMP_DummyResistor_start = 8;
        int IMP_IrPara_start = 12;
        int IMP_PotentialFilter_start = 16;
        int IMP_We1ConvFilter_start = 20;
        int IMP_We1SignalFilter_start = 24;
        int IMP_We2ConvFilter_start = 28;
        int IMP_We2SignalFilter_start = 32;
        int IMP_We2Mode_start = 36;
        int IMP_ConstantPotential_start = 40;
        int IMP_DifferencePotential_start = 44;
        int IMP_We2Sensitivity_start = 48;
        int IMP_SwapWe1We2_start = 52;
        int IMP_OffsetPotential_start = 56;
        int IMP_Amplitude_start = 60;
        int IMP_Frequency_start = 64;
        int IMP_QuietTime_start = 68;
        int IMP_Sensitivity_start = 72;
        int IMP_SamplePreCycles_start = 76;
        int IMP_NumberOfCycles_start = 80;
        int IMP_SweepSegments_start = 84;
        int IMP_SampleInterval_start = 88;
        int IMP_EnableTerminatePotential_start = 92;

        /// <summary>
        /// These are IMP's 24 widths. imp_para follows on the next line with no blank line between
        /// them, but it is still a separate layout.
        /// </summary>
        int IMP_TechCode_len = 4;
        int IMP_Size_len = 4;
        int IMP_DummyResistor_len = 4;
        int IMP_IrPara_len = 4;
        int IMP_PotentialFilter_len = 4;
        int IMP_We1ConvFilter_len = 4;
        int IMP_We1SignalFilter_len = 4;
        int IMP_We2ConvFilter_len = 4;
        int IMP_We2SignalFilter_len = 4;
        int IMP_We2Mode_len = 4;
        int IMP_ConstantPotential_len = 4;
        int IMP_DifferencePotential_len = 4;
        int IMP_We2Sensitivity_len = 4;
        int IMP_SwapWe1We2_len = 4;
        int IMP_OffsetPotential_len = 4;
        int IMP_Amplitude_len = 4;
        int IMP_Frequency_len = 4;
        int IMP_QuietTime_len = 4;
        int IMP_Sensitivity_len = 4;
        int IMP_SamplePreCycles_len = 4;
        int IMP_NumberOfCycles_len = 4;
        int IMP_SweepSegments_len = 4;
        int IMP_SampleInterval_len = 4;
        int IMP_EnableTerminatePotential_len = 4;
        /// <summary>
        /// imp_para uses the common seven-offset shape, from result at 8 to timeout at 32. The IPAD
        /// group begins directly after it.
        /// </summary>
        int imp_para_result_start = 8;
        int imp_para_Xmax_start = 12;
        int imp_para_Xmin_start = 16;
        int imp_para_Datalength_start = 20;
        int imp_para_Ymax_start = 24;
        int imp_para_Y2max_start = 28;
        int imp_para_timeout_start = 32;
        /// <summary>
        /// IPAD has fifteen own slots, from 56 to 112, and the layout ends at 116 (29 slots). Most
        /// come as potential/time pairs: InitialPotential 56 with its hold time 60, PeakPotential
        /// 64 with ForwardScanTime 68, ReturnPotential 72 with ReverseScanTime 76, HoldPotential
        /// 80/84, OxidationPotential 88/92 and ReductionPotential 96/100. These are followed by
        /// NumberOfCycles 104, QuietTime 108 and Sensitivity 112.
        /// </summary>
        int IPAD_Size_start = 4;
        int IPAD_DummyResistor_start = 8;
        int IPAD_IrPara_start = 12;
        int IPAD_PotentialFilter_start = 16;
        int IPAD_We1ConvFilter_start = 20;
        int IPAD_We1SignalFilter_start = 24;
        int IPAD_We2ConvFilter_start = 28;
        int IPAD_We2SignalFilter_start = 32;
        int IPAD_We2Mode_start = 36;
        int IPAD_ConstantPotential_start = 40;
        int IPAD_DifferencePotential_start = 44;
        int IPAD_We2Sensitivity_start = 48;
        int IPAD_SwapWe1We2_start = 52;
        int IPAD_InitialPotential_start = 56;
        int IPAD_InitialPotentialHoldTime_start = 60;
        int IPAD_PeakPotential_start = 64;
        int IPAD_ForwardScanTime_start = 68;
        int IPAD_ReturnPotential_start = 72;
        int IPAD_ReverseScanTime_start = 76;
        int IPAD_HoldPotential_start = 80;
        int IPAD_HoldPotentialHoldTime_start = 84;
        int IPAD_OxidationPotential_start = 88;
        int IPAD_OxidationTime_start = 92;
        int IPAD_ReductionPotential_start = 96;
        int IPAD_ReductionTime_start = 100;
        int IPAD_NumberOfCycles_start = 104;
        int IPAD_QuietTime_start = 108;
        int IPAD_Sensitivity_start = 112;

        /// <summary>
        /// These are IPAD's 29 widths of 4.
        /// </summary>
        int IPAD_TechCode_len = 4;
        int IPAD_Size_len = 4;
        int IPAD_DummyResistor_len = 4;
        int IPAD_IrPara_len = 4;
        int IPAD_PotentialFilter_len = 4;
        int IPAD_We1ConvFilter_len = 4;
        int IPAD_We1SignalFilter_len = 4;
        int IPAD_We2ConvFilter_len = 4;
        int IPAD_We2SignalFilter_len = 4;
        int IPAD_We2Mode_len = 4;
        int IPAD_ConstantPotential_len = 4;
        int IPAD_DifferencePotential_len = 4;
        int IPAD_We2Sensitivity_len = 4;
        int IPAD_SwapWe1We2_len = 4;
        int IPAD_InitialPotential_len = 4;
        int IPAD_InitialPotentialHoldTime_len = 4;
        int IPAD_PeakPotential_len = 4;
        int IPAD_ForwardScanTime_len = 4;
        int IPAD_ReturnPotential_len = 4;
        int IPAD_ReverseScanTime_len = 4;
        int IPAD_HoldPotential_len = 4;
        int IPAD_HoldPotentialHoldTime_len = 4;
        int IPAD_OxidationPotential_len = 4;
        int IPAD_OxidationTime_len = 4;
        int IPAD_ReductionPotential_len = 4;
        int IPAD_ReductionTime_len = 4;
        int IPAD_NumberOfCycles_len = 4;
        int IPAD_QuietTime_len = 4;
        int IPAD_Sensitivity_len = 4;

        /// <summary>
        /// ipad_para uses the common seven-offset shape.
        /// </summary>
        int ipad_para_result_start = 8;
        int ipad_para_Xmax_start = 12;
        int ipad_para_Xmin_start = 16;
        int ipad_para_Datalength_start = 20;
        int ipad_para_Ymax_start = 24;
        int ipad_para_Y2max_start = 28;
        int ipad_para_timeout_start = 32;

        /// <summary>
        /// ITC adds only five slots after the common head: InitialPotential 56, RunTime 60,
        /// SampleInterval 64, QuietTime 68 and Sensitivity 72. The layout ends at 76, which is 19
        /// slots.
        /// </summary>
        int ITC_Size_start = 4;
        int ITC_DummyResistor_start = 8;
        int ITC_IrPara_start = 12;
        int ITC_PotentialFilter_start = 16;
        int ITC_We1ConvFilter_start = 20;
        int ITC_We1SignalFilter_start = 24;
        int ITC_We2ConvFilter_start = 28;
        int ITC_We2SignalFilter_start = 32;
        int ITC_We2Mode_start = 36;
        int ITC_ConstantPotential_start = 40;
        int ITC_DifferencePotential_start = 44;
        int ITC_We2Sensitivity_start = 48;
        int ITC_SwapWe1We2_start = 52;
        int ITC_InitialPotential_start = 56;
        int ITC_RunTime_start = 60;
        int ITC_SampleInterval_start = 64;
        int ITC_QuietTime_start = 68;
        int ITC_Sensitivity_start = 72;

        /// <summary>
        /// These are ITC's 19 widths, each 4.
        /// </summary>
        int ITC_TechCode_len = 4;
        int ITC_Size_len = 4;
        int ITC_DummyResistor_len = 4;
        int ITC_IrPara_len = 4;
        int ITC_PotentialFilter_len = 4;
        int ITC_We1ConvFilter_len = 4;
        int ITC_We1SignalFilter_len = 4;
        int ITC_We2ConvFilter_len = 4;
        int ITC_We2SignalFilter_len = 4;
        int ITC_We2Mode_len = 4;
        int ITC_ConstantPotential_len = 4;
        int ITC_DifferencePotential_len = 4;
        int ITC_We2Sensitivity_len = 4;
        int ITC_SwapWe1We2_len = 4;
        int ITC_InitialPotential_len = 4;
        int ITC_RunTime_len = 4;
        int ITC_SampleInterval_len = 4;
        int ITC_QuietTime_len = 4;
        int ITC_Sensitivity_len = 4;

        /// <summary>
        /// itc_para uses the common seven-offset shape.
        /// </summary>
        int itc_para_result_start = 8;
        int itc_para_Xmax_start = 12;
        int itc_para_Xmin_start = 16;
        int itc_para_Datalength_start = 20;
        int itc_para_Ymax_start = 24;
        int itc_para_Y2max_start = 28;
        int itc_para_timeout_start = 32;

        /// <summary>
        /// LSV's own slots are InitialPotential 56, FinalPotential 60, ScanRate 64, SampleInterval
        /// 68, QuietTime 72 and Sensitivity 76. The layout ends at 80, which is 20 slots.
        /// </summary>
        int LSV_Size_start = 4;
        int LSV_DummyResistor_start = 8;
        int LSV_IrPara_start = 12;
        int LSV_PotentialFilter_start = 16;
        int LSV_We1ConvFilter_start = 20;
        int LSV_We1SignalFilter_start = 24;
        int LSV_We2ConvFilter_start = 28;
        int LSV_We2SignalFilter_start = 32;
        int LSV_We2Mode_start = 36;
        int LSV_ConstantPotential_start = 40;
        int LSV_DifferencePotential_start = 44;
        int LSV_We2Sensitivity_start = 48;
        int LSV_SwapWe1We2_start = 52;
        int LSV_InitialPotential_start = 56;
        int LSV_FinalPotential_start = 60;
        int LSV_ScanRate_start = 64;
        int LSV_SampleInterval_start = 68;
        int LSV_QuietTime_start = 72;
        int LSV_Sensitivity_start = 76;

        /// <summary>
        /// These are LSV's 20 widths of 4.
        /// </summary>
        int LSV_TechCode_len = 4;
        int LSV_Size_len = 4;
        int LSV_DummyResistor_len = 4;
        int LSV_IrPara_len = 4;
        int LSV_PotentialFilter_len = 4;
        int LSV_We1ConvFilter_len = 4;
        int LSV_We1SignalFilter_len = 4;
        int LSV_We2ConvFilter_len = 4;
        int LSV_We2SignalFilter_len = 4;
        int LSV_We2Mode_len = 4;
        int LSV_ConstantPotential_len = 4;
        int LSV_DifferencePotential_len = 4;
        int LSV_We2Sensitivity_len = 4;
        int LSV_SwapWe1We2_len = 4;
        int LSV_InitialPotential_len = 4;
        int LSV_FinalPotential_len = 4;
        int LSV_ScanRate_len = 4;
        int LSV_SampleInterval_len = 4;
        int LSV_QuietTime_len = 4;
        int LSV_Sensitivity_len = 4;

        /// <summary>
        /// lsv_para uses the common seven-offset shape.
        /// </summary>
        int lsv_para_result_start = 8;
        int lsv_para_Xmax_start = 12;
        int lsv_para_Xmin_start = 16;
        int lsv_para_Datalength_start = 20;
        int lsv_para_Ymax_start = 24;
        int lsv_para_Y2max_start = 28;
        int lsv_para_timeout_start = 32;

        /// <summary>
        /// MCS interleaves twelve current/time steps. StepCurrent k starts at 56 + 8(k − 1) and
        /// StepTime k starts at 60 + 8(k − 1), so for k = 12 these are 144 and 148. After the steps
        /// come NumberOfCycles 152, SampleInterval 156, QuietTime 160 and the two limit potentials
        /// at 164 and 168. The layout ends at 172, which is 43 slots. MCS has no Sensitivity slot.
        /// </summary>
        int MCS_Size_start = 4;
        int MCS_DummyResistor_start = 8;
        int MCS_IrPara_start = 12;
        int MCS_PotentialFilter_start = 16;
        int MCS_We1ConvFilter_start = 20;
        int MCS_We1SignalFilter_start = 24;
        int MCS_We2ConvFilter_start = 28;
        int MCS_We2SignalFilter_start = 32;
        int MCS_We2Mode_start = 36;
        int MCS_ConstantPotential_start = 40;
        int MCS_DifferencePotential_start = 44;
        int MCS_We2Sensitivity_start = 48;
        int MCS_SwapWe1We2_start = 52;
        int MCS_StepCurrent1_start = 56;
        int MCS_StepTime1_start = 60;
        int MCS_StepCurrent2_start = 64;
        int MCS_StepTime2_start = 68;
        int MCS_StepCurrent3_start = 72;
        int MCS_StepTime3_start = 76;
        int MCS_StepCurrent4_start = 80;
        int MCS_StepTime4_start = 84;
        int MCS_StepCurrent5_start = 88;
        int MCS_StepTime5_start = 92;
        int MCS_StepCurrent6_start = 96;
        int MCS_StepTime6_start = 100;
        int MCS_StepCurrent7_start = 104;
        int MCS_StepTime7_start = 108;
        int MCS_StepCurrent8_start = 112;
        int MCS_StepTime8_start = 116;
        int MCS_StepCurrent9_start = 120;
        int MCS_StepTime9_start = 124;
        int MCS_StepCurrent10_start = 128;
        int MCS_StepTime10_start = 132;
        int MCS_StepCurrent11_start = 136;
        int MCS_StepTime11_start = 140;
        int MCS_StepCurrent12_start = 144;
        int MCS_StepTime12_start = 148;
        int MCS_NumberOfCycles_start = 152;
        int MCS_SampleInterval_start = 156;
        int MCS_QuietTime_start = 160;
        int MCS_HighLimitPotential_start = 164;
        int MCS_LowLimitPotential_start = 168;

        /// <summary>
        /// These are MCS's 43 widths: the 14 common slots, the 24 step slots and 5 trailing slots.
        /// At 4 each, they make 172.
        /// </summary>
        int MCS_TechCode_len = 4;
        int MCS_Size_len = 4;
        int MCS_DummyResistor_len = 4;
        int MCS_IrPara_len = 4;
        int MCS_PotentialFilter_len = 4;
        int MCS_We1ConvFilter_len = 4;
        int MCS_We1SignalFilter_len = 4;
        int MCS_We2ConvFilter_len = 4;
        int MCS_We2SignalFilter_len = 4;
        int MCS_We2Mode_len = 4;
        int MCS_ConstantPotential_len = 4;
        int MCS_DifferencePotential_len = 4;
        int MCS_We2Sensitivity_len = 4;
        int MCS_SwapWe1We2_len = 4;
        int MCS_StepCurrent1_len = 4;
        int MCS_StepTime1_len = 4;
        int MCS_StepCurrent2_len = 4;
        int MCS_StepTime2_len = 4;
        int MCS_StepCurrent3_len = 4;
        int MCS_StepTime3_len = 4;
        int MCS_StepCurrent4_len = 4;
        int MCS_StepTime4_len = 4;
        int MCS_StepCurrent5_len = 4;
        int MCS_StepTime5_len = 4;
        int MCS_StepCurrent6_len = 4;
        int MCS_StepTime6_len = 4;
        int MCS_StepCurrent7_len = 4;
        int MCS_StepTime7_len = 4;
        int MCS_StepCurrent8_len = 4;
        int MCS_StepTime8_len = 4;
        int MCS_StepCurrent9_len = 4;
        int MCS_StepTime9_len = 4;
        int MCS_StepCurrent10_len = 4;
        int MCS_StepTime10_len = 4;
        int MCS_StepCurrent11_len = 4;
        int MCS_StepTime11_len = 4;
        int MCS_StepCurrent12_len = 4;
        int MCS_StepTime12_len = 4;
        int MCS_NumberOfCycles_len = 4;
        int MCS_SampleInterval_len = 4;
        int MCS_QuietTime_len = 4;
        int MCS_HighLimitPotential_len = 4;
        int MCS_LowLimitPotential_len = 4;

        /// <summary>
        /// mcs_para uses the common seven-offset shape, even though the MCS layout is far longer.
        /// </summary>
        int mcs_para_result_start = 8;
        int mcs_para_Xmax_start = 12;
        int mcs_para_Xmin_start = 16;
        int mcs_para_Datalength_start = 20;
        int mcs_para_Ymax_start = 24;
        int mcs_para_Y2max_start = 28;
        int mcs_para_timeout_start = 32;  

        /// <summary>
        /// MPS uses the same step positions as MCS, with StepPotential k at 56 + 8(k − 1) and
        /// StepTime k at 60 + 8(k − 1). After the steps, however, MPS puts InitialPotential at 152,
        /// which pushes NumberOfCycles to 156 (MCS has it at 152). MPS ends with Sensitivity at
        /// 168, and the layout ends at 172, which is 43 slots.
        /// </summary>
        int MPS_Size_start = 4;
        int MPS_DummyResistor_start = 8;
        int MPS_IrPara_start = 12;
        int MPS_PotentialFilter_start = 16;
        int MPS_We1ConvFilter_start = 20;
        int MPS_We1SignalFilter_start = 24;
        int MPS_We2ConvFilter_start = 28;
        int MPS_We2SignalFilter_start = 32;
        int MPS_We2Mode_start = 36;
        int MPS_ConstantPotential_start = 40;
        int MPS_DifferencePotential_start = 44;
        int MPS_We2Sensitivity_start = 48;
        int MPS_SwapWe1We2_start = 52;
        int MPS_StepPotential1_start = 56;
        int MPS_StepTime1_start = 60;
        int MPS_StepPotential2_start = 64;
        int MPS_StepTime2_start = 68;
        int MPS_StepPotential3_start = 72;
        int MPS_StepTime3_start = 76;
        int MPS_StepPotential4_start = 80;
        int MPS_StepTime4_start = 84;
        int MPS_StepPotential5_start = 88;
        int MPS_StepTime5_start = 92;
        int MPS_StepPotential6_start = 96;
        int MPS_StepTime6_start = 100;
        int MPS_StepPotential7_start = 104;
        int MPS_StepTime7_start = 108;
        int MPS_StepPotential8_start = 112;
        int MPS_StepTime8_start = 116;
        int MPS_StepPotential9_start = 120;
        int MPS_StepTime9_start = 124;
        int MPS_StepPotential10_start = 128;
        int MPS_StepTime10_start = 132;
        int MPS_StepPotential11_start = 136;
        int MPS_StepTime11_start = 140;
        int MPS_StepPotential12_start = 144;
        int MPS_StepTime12_start = 148;
        int MPS_InitialPotential_start = 152;
        int MPS_NumberOfCycles_start = 156;
        int MPS_SampleInterval_start = 160;
        int MPS_QuietTime_start = 164;
        int MPS_Sensitivity_start = 168;

        /// <summary>
        /// These are MPS's 43 widths, each 4.
        /// </summary>
        int MPS_TechCode_len = 4;
        int MPS_Size_len = 4;
        int MPS_DummyResistor_len = 4;
        int MPS_IrPara_len = 4;
        int MPS_PotentialFilter_len = 4;
        int MPS_We1ConvFilter_len = 4;
        int MPS_We1SignalFilter_len = 4;
        int MPS_We2ConvFilter_len = 4;
        int MPS_We2SignalFilter_len = 4;
        int MPS_We2Mode_len = 4;
        int MPS_ConstantPotential_len = 4;
        int MPS_DifferencePotential_len = 4;
        int MPS_We2Sensitivity_len = 4;
        int MPS_SwapWe1We2_len = 4;
        int MPS_StepPotential1_len = 4;
        int MPS_StepTime1_len = 4;
        int MPS_StepPotential2_len = 4;
        int MPS_StepTime2_len = 4;
        int MPS_StepPotential3_len = 4;
        int MPS_StepTime3_len = 4;
        int MPS_StepPotential4_len = 4;
        int MPS_StepTime4_len = 4;
        int MPS_StepPotential5_len = 4;
        int MPS_StepTime5_len = 4;
        int MPS_StepPotential6_len = 4;
        int MPS_StepTime6_len = 4;
        int MPS_StepPotential7_len = 4;
        int MPS_StepTime7_len = 4;
        int MPS_StepPotential8_len = 4;
        int MPS_StepTime8_len = 4;
        int MPS_StepPotential9_len = 4;
        int MPS_StepTime9_len = 4;
        int MPS_StepPotential10_len = 4;
        int MPS_StepTime10_len = 4;
        int MPS_StepPotential11_len = 4;
        int MPS_StepTime11_len = 4;
        int MPS_StepPotential12_len = 4;
        int MPS_StepTime12_len = 4;
        int MPS_InitialPotential_len = 4;
        int MPS_NumberOfCycles_len = 4;
        int MPS_SampleInterval_len = 4;
        int MPS_QuietTime_len = 4;
        int MPS_Sensitivity_len = 4;

        /// <summary>
        /// mps_para uses the common seven-offset shape.
        /// </summary>
        int mps_para_result_start = 8;
        int mps_para_Xmax_start = 12;
        int mps_para_Xmin_start = 16;
        int mps_para_Datalength_start = 20;
        int mps_para_Ymax_start = 24;
        int mps_para_Y2max_start = 28;
        int mps_para_timeout_start = 32;

        /// <summary>
        /// NPV's own slots run from InitialPotential 56 to Sensitivity 84, and the layout ends at
        /// 88 (22 slots). Without an Amplitude slot, PulseWidth sits at 68 here instead of DPV's
        /// 72.
        /// </summary>
        int NPV_Size_start = 4;
        int NPV_DummyResistor_start = 8;
        int NPV_IrPara_start = 12;
        int NPV_PotentialFilter_start = 16;
        int NPV_We1ConvFilter_start = 20;
        int NPV_We1SignalFilter_start = 24;
        int NPV_We2ConvFilter_start = 28;
        int NPV_We2SignalFilter_start = 32;
        int NPV_We2Mode_start = 36;
        int NPV_ConstantPotential_start = 40;
        int NPV_DifferencePotential_start = 44;
        int NPV_We2Sensitivity_start = 48;
        int NPV_SwapWe1We2_start = 52;
        int NPV_InitialPotential_start = 56;
        int NPV_FinalPotential_start = 60;
        int NPV_IncrementPotential_start = 64;
        int NPV_PulseWidth_start = 68;
        int NPV_PulsePeriod_start = 72;
        int NPV_SampleWidth_start = 76;
        int NPV_QuietTime_start = 80;
        int NPV_Sensitivity_start = 84;

        /// <summary>
        /// These are NPV's 22 widths of 4.
        /// </summary>
        int NPV_TechCode_len = 4;
        int NPV_Size_len = 4;
        int NPV_DummyResistor_len = 4;
        int NPV_IrPara_len = 4;
        int NPV_PotentialFilter_len = 4;
        int NPV_We1ConvFilter_len = 4;
        int NPV_We1SignalFilter_len = 4;
        int NPV_We2ConvFilter_len = 4;
        int NPV_We2SignalFilter_len = 4;
        int NPV_We2Mode_len = 4;
        int NPV_ConstantPotential_len = 4;
        int NPV_DifferencePotential_len = 4;
        int NPV_We2Sensitivity_len = 4;
        int NPV_SwapWe1We2_len = 4;
        int NPV_InitialPotential_len = 4;
        int NPV_FinalPotential_len = 4;
        int NPV_IncrementPotential_len = 4;
        int NPV_PulseWidth_len = 4;
        int NPV_PulsePeriod_len = 4;
        int NPV_SampleWidth_len = 4;
        int NPV_QuietTime_len = 4;
        int NPV_Sensitivity_len = 4;

        /// <summary>
        /// npv_para uses the common seven-offset shape. The OCV group follows it directly.
        /// </summary>
        int npv_para_result_start = 8;
        int npv_para_Xmax_start = 12;
        int npv_para_Xmin_start = 16;
        int npv_para_Datalength_start = 20;
        int npv_para_Ymax_start = 24;
        int npv_para_Y2max_start = 28;
        int npv_para_timeout_start = 32;  
        /// <summary>
        /// OCV is the shortest layout in this region. It adds only RunTime 56, SampleInterval 60,
        /// HighLimitPotential 64 and LowLimitPotential 68, and ends at 72 (18 slots).
        /// </summary>
        int OCV_Size_start = 4;
        int OCV_DummyResistor_start = 8;
        int OCV_IrPara_start = 12;
        int OCV_PotentialFilter_start = 16;
        int OCV_We1ConvFilter_start = 20;
        int OCV_We1SignalFilter_start = 24;
        int OCV_We2ConvFilter_start = 28;
        int OCV_We2SignalFilter_start = 32;
        int OCV_We2Mode_start = 36;
        int OCV_ConstantPotential_start = 40;
        int OCV_DifferencePotential_start = 44;
        int OCV_We2Sensitivity_start = 48;
        int OCV_SwapWe1We2_start = 52;
        int OCV_RunTime_start = 56;
        int OCV_SampleInterval_start = 60;
        int OCV_HighLimitPotential_start = 64;
        int OCV_LowLimitPotential_start = 68;

        /// <summary>
        /// These are OCV's 18 widths, each 4.
        /// </summary>
        int OCV_TechCode_len = 4;
        int OCV_Size_len = 4;
        int OCV_DummyResistor_len = 4;
        int OCV_IrPara_len = 4;
        int OCV_PotentialFilter_len = 4;
        int OCV_We1ConvFilter_len = 4;
        int OCV_We1SignalFilter_len = 4;
        int OCV_We2ConvFilter_len = 4;
        int OCV_We2SignalFilter_len = 4;
        int OCV_We2Mode_len = 4;
        int OCV_ConstantPotential_len = 4;
        int OCV_DifferencePotential_len = 4;
        int OCV_We2Sensitivity_len = 4;
        int OCV_SwapWe1We2_len = 4;
        int OCV_RunTime_len = 4;
        int OCV_SampleInterval_len = 4;
        int OCV_HighLimitPotential_len = 4;
        int OCV_LowLimitPotential_len = 4;

        /// <summary>
        /// ocv_para uses the common seven-offset shape.
        /// </summary>
        int ocv_para_result_start = 8;
        int ocv_para_Xmax_start = 12;
        int ocv_para_Xmin_start = 16;
        int ocv_para_Datalength_start = 20;
        int ocv_para_Ymax_start = 24;
        int ocv_para_Y2max_start = 28;
        int ocv_para_timeout_start = 32;
        /// <summary>
        /// PACU places Sensitivity at 60, directly after ProbePotential at 56, and then runs
        /// through pulse, stop-current and motor slots to QuietTime at 120. The layout ends at 124,
        /// which is 31 slots. PAC below has the same names at the same offsets.
        /// </summary>
        int PACU_Size_start = 4;
        int PACU_DummyResistor_start = 8;
        int PACU_IrPara_start = 12;
        int PACU_PotentialFilter_start = 16;
        int PACU_We1ConvFilter_start = 20;
        int PACU_We1SignalFilter_start = 24;
        int PACU_We2ConvFilter_start = 28;
        int PACU_We2SignalFilter_start = 32;
        int PACU_We2Mode_start = 36;
        int PACU_ConstantPotential_start = 40;
        int PACU_DifferencePotential_start = 44;
        int PACU_We2Sensitivity_start = 48;
        int PACU_SwapWe1We2_start = 52;
        int PACU_ProbePotential_start = 56;
        int PACU_Sensitivity_start = 60;
        int PACU_ProbePotentialPulseOn_start = 64;
        int PACU_PulsePotential_start = 68;
        int PACU_PulseWidth_start = 72;
        int PACU_DelayTime_start = 76;
        /// <summary>
        /// StopCurrentMode at 80 is followed here by two ratio slots (84, 88) and then two
        /// absolute-current slots (92, 96). PSCA and SECMA have no ratio slots, which moves their
        /// HighAbsoluteCurrent to 84.
        /// </summary>
        int PACU_StopCurrentMode_start = 80;
        int PACU_HighStopCurrentRatio_start = 84;
        int PACU_LowStopCurrentRatio_start = 88;
        int PACU_HighAbsoluteCurrent_start = 92;
        int PACU_LowAbsoluteCurrent_start = 96;
        int PACU_MotorSelection_start = 100;
        int PACU_ApproachMode_start = 104;
        int PACU_DistanceIncrement_start = 108;
        int PACU_WithDrawDistance_start = 112;
        int PACU_IncrementInterval_start = 116;
        int PACU_QuietTime_start = 120;

        /// <summary>
        /// These are PACU's 31 widths of 4.
        /// </summary>
        int PACU_TechCode_len = 4;
        int PACU_Size_len = 4;
        int PACU_DummyResistor_len = 4;
        int PACU_IrPara_len = 4;
        int PACU_PotentialFilter_len = 4;
        int PACU_We1ConvFilter_len = 4;
        int PACU_We1SignalFilter_len = 4;
        int PACU_We2ConvFilter_len = 4;
        int PACU_We2SignalFilter_len = 4;
        int PACU_We2Mode_len = 4;
        int PACU_ConstantPotential_len = 4;
        int PACU_DifferencePotential_len = 4;
        int PACU_We2Sensitivity_len = 4;
        int PACU_SwapWe1We2_len = 4;
        int PACU_ProbePotential_len = 4;
        int PACU_Sensitivity_len = 4;
        int PACU_ProbePotentialPulseOn_len = 4;
        int PACU_PulsePotential_len = 4;
        int PACU_PulseWidth_len = 4;
        int PACU_DelayTime_len = 4;
        int PACU_StopCurrentMode_len = 4;
        int PACU_HighStopCurrentRatio_len = 4;
        int PACU_LowStopCurrentRatio_len = 4;
        int PACU_HighAbsoluteCurrent_len = 4;
        int PACU_LowAbsoluteCurrent_len = 4;
        int PACU_MotorSelection_len = 4;
        int PACU_ApproachMode_len = 4;
        int PACU_DistanceIncrement_len = 4;
        int PACU_WithDrawDistance_len = 4;
        int PACU_IncrementInterval_len = 4;
        int PACU_QuietTime_len = 4;

        /// <summary>
        /// pacu_para does not follow the common seven-offset shape. It has no Xmax or Xmin,
        /// Datalength moves to 24, and Ymax, Y2max and timeout follow at 28, 32 and 36. The
        /// positions 12, 16 and 20 between result and Datalength are supplied by the secm fields
        /// declared after timeout, so declaration order here is not offset order.
        /// </summary>
        int pacu_para_result_start = 8;
        int pacu_para_Datalength_start = 24;
        int pacu_para_Ymax_start = 28;
        int pacu_para_Y2max_start = 32;
        int pacu_para_timeout_start = 36;


        /// <summary>
        /// The secm_x, secm_y and secm_z fields fill 12, 16 and 20. With them, this layout runs
        /// without gaps from result at 8 to timeout at 36.
        /// </summary>
        int pacu_para_secm_x_start = 12;
        int pacu_para_secm_y_start = 16;
        int pacu_para_secm_z_start = 20;
        /// <summary>
        /// PAC matches PACU slot for slot, from ProbePotential at 56 to QuietTime at 120, and ends
        /// at 124.
        /// </summary>
        int PAC_Size_start = 4;
        int PAC_DummyResistor_start = 8;
        int PAC_IrPara_start = 12;
        int PAC_PotentialFilter_start = 16;
        int PAC_We1ConvFilter_start = 20;
        int PAC_We1SignalFilter_start = 24;
        int PAC_We2ConvFilter_start = 28;
        int PAC_We2SignalFilter_start = 32;
        int PAC_We2Mode_start = 36;
        int PAC_ConstantPotential_start = 40;
        int PAC_DifferencePotential_start = 44;
        int PAC_We2Sensitivity_start = 48;
        int PAC_SwapWe1We2_start = 52;
        int PAC_ProbePotential_start = 56;
        int PAC_Sensitivity_start = 60;
        int PAC_ProbePotentialPulseOn_start = 64;
        int PAC_PulsePotential_start = 68;
        int PAC_PulseWidth_start = 72;
        int PAC_DelayTime_start = 76;
        int PAC_StopCurrentMode_start = 80;
        int PAC_HighStopCurrentRatio_start = 84;
        int PAC_LowStopCurrentRatio_start = 88;
        int PAC_HighAbsoluteCurrent_start = 92;
        int PAC_LowAbsoluteCurrent_start = 96;
        int PAC_MotorSelection_start = 100;
        int PAC_ApproachMode_start = 104;
        int PAC_DistanceIncrement_start = 108;
        int PAC_WithDrawDistance_start = 112;
        int PAC_IncrementInterval_start = 116;
        int PAC_QuietTime_start = 120;

        /// <summary>
        /// These are PAC's 31 widths, each 4.
        /// </summary>
        int PAC_TechCode_len = 4;
        int PAC_Size_len = 4;
        int PAC_DummyResistor_len = 4;
        int PAC_IrPara_len = 4;
        int PAC_PotentialFilter_len = 4;
        int PAC_We1ConvFilter_len = 4;
        int PAC_We1SignalFilter_len = 4;
        int PAC_We2ConvFilter_len = 4;
        int PAC_We2SignalFilter_len = 4;
        int PAC_We2Mode_len = 4;
        int PAC_ConstantPotential_len = 4;
        int PAC_DifferencePotential_len = 4;
        int PAC_We2Sensitivity_len = 4;
        int PAC_SwapWe1We2_len = 4;
        int PAC_ProbePotential_len = 4;
        int PAC_Sensitivity_len = 4;
        int PAC_ProbePotentialPulseOn_len = 4;
        int PAC_PulsePotential_len = 4;
        int PAC_PulseWidth_len = 4;
        int PAC_DelayTime_len = 4;
        int PAC_StopCurrentMode_len = 4;
        int PAC_HighStopCurrentRatio_len = 4;
        int PAC_LowStopCurrentRatio_len = 4;
        int PAC_HighAbsoluteCurrent_len = 4;
        int PAC_LowAbsoluteCurrent_len = 4;
        int PAC_MotorSelection_len = 4;
        int PAC_ApproachMode_len = 4;
        int PAC_DistanceIncrement_len = 4;
        int PAC_WithDrawDistance_len = 4;
        int PAC_IncrementInterval_len = 4;
        int PAC_QuietTime_len = 4;

        /// <summary>
        /// pac_para uses the same eight-field shape as pacu_para: result 8, secm_x 12, secm_y 16,
        /// secm_z 20, Datalength 24, Ymax 28, Y2max 32 and timeout 36.
        /// </summary>
        int pac_para_result_start = 8;
        int pac_para_Datalength_start = 24;
        int pac_para_Ymax_start = 28;
        int pac_para_Y2max_start = 32;
        int pac_para_timeout_start = 36;


        /// <summary>
        /// As in the PACU group, the secm triple is declared after timeout but occupies 12 to 23.
        /// </summary>
        int pac_para_secm_x_start = 12;
        int pac_para_secm_y_start = 16;
        int pac_para_secm_z_start = 20;
        /// <summary>
        /// PSCA follows PAC up to StopCurrentMode at 80, then skips the stop-current ratios, so
        /// HighAbsoluteCurrent is at 84 rather than 92. Its tail is MotorSelection 92,
        /// ScanDirection 96, ScanDistance 100, DistanceIncrement 104, IncrementInterval 108 and
        /// QuietTime 112. The layout ends at 116, which is 29 slots.
        /// </summary>
        int PSCA_Size_start = 4;
        int PSCA_DummyResistor_start = 8;
        int PSCA_IrPara_start = 12;
        int PSCA_PotentialFilter_start = 16;
        int PSCA_We1ConvFilter_start = 20;
        int PSCA_We1SignalFilter_start = 24;
        int PSCA_We2ConvFilter_start = 28;
        int PSCA_We2SignalFilter_start = 32;
        int PSCA_We2Mode_start = 36;
        int PSCA_ConstantPotential_start = 40;
        int PSCA_DifferencePotential_start = 44;
        int PSCA_We2Sensitivity_start = 48;
        int PSCA_SwapWe1We2_start = 52;
        int PSCA_ProbePotential_start = 56;
        int PSCA_Sensitivity_start = 60;
        int PSCA_ProbePotentialPulseOn_start = 64;
        int PSCA_PulsePotential_start = 68;
        int PSCA_PulseWidth_start = 72;
        int PSCA_DelayTime_start = 76;
        int PSCA_StopCurrentMode_start = 80;
        int PSCA_HighAbsoluteCurrent_start = 84;
        int PSCA_LowAbsoluteCurrent_start = 88;
        int PSCA_MotorSelection_start = 92;
        int PSCA_ScanDirection_start = 96;
        int PSCA_ScanDistance_start = 100;
        int PSCA_DistanceIncrement_start = 104;
        int PSCA_IncrementInterval_start = 108;
        int PSCA_QuietTime_start = 112;


        /// <summary>
        /// These are PSCA's 29 widths of 4.
        /// </summary>
        int PSCA_TechCode_len = 4;
        int PSCA_Size_len = 4;
        int PSCA_DummyResistor_len = 4;
        int PSCA_IrPara_len = 4;
        int PSCA_PotentialFilter_len = 4;
        int PSCA_We1ConvFilter_len = 4;
        int PSCA_We1SignalFilter_len = 4;
        int PSCA_We2ConvFilter_len = 4;
        int PSCA_We2SignalFilter_len = 4;
        int PSCA_We2Mode_len = 4;
        int PSCA_ConstantPotential_len = 4;
        int PSCA_DifferencePotential_len = 4;
        int PSCA_We2Sensitivity_len = 4;
        int PSCA_SwapWe1We2_len = 4;
        int PSCA_ProbePotential_len = 4;
        int PSCA_Sensitivity_len = 4;
        int PSCA_ProbePotentialPulseOn_len = 4;
        int PSCA_PulsePotential_len = 4;
        int PSCA_PulseWidth_len = 4;
        int PSCA_DelayTime_len = 4;
        int PSCA_StopCurrentMode_len = 4;
        int PSCA_HighAbsoluteCurrent_len = 4;
        int PSCA_LowAbsoluteCurrent_len = 4;
        int PSCA_MotorSelection_len = 4;
        int PSCA_ScanDirection_len = 4;
        int PSCA_ScanDistance_len = 4;
        int PSCA_DistanceIncrement_len = 4;
        int PSCA_IncrementInterval_len = 4;
        int PSCA_QuietTime_len = 4;


        /// <summary>
        /// psca_para uses the eight-field shape shared with pac_para, with timeout at 36.
        /// </summary>
        int psca_para_result_start = 8;
        int psca_para_Datalength_start = 24;
        int psca_para_Ymax_start = 28;
        int psca_para_Y2max_start = 32;
        int psca_para_timeout_start = 36;


        /// <summary>
        /// The secm triple again fills 12, 16 and 20, ahead of Datalength at 24.
        /// </summary>
        int psca_para_secm_x_start = 12;
        int psca_para_secm_y_start = 16;
        int psca_para_secm_z_start = 20;
        /// <summary>
        /// PSCCC shares PAC's slots through DelayTime at 76. It then holds ConstantCurrent 80,
        /// CurrentTolerance 84, MaxZIncrement 88 and MaxZDistance 92. The scan slots that follow,
        /// from MotorSelection 96 to QuietTime 116, are PSCA's scan slots moved 4 later. The layout
        /// ends at 120, which is 30 slots.
        /// </summary>
        int PSCCC_Size_start = 4;
        int PSCCC_DummyResistor_start = 8;
        int PSCCC_IrPara_start = 12;
        int PSCCC_PotentialFilter_start = 16;
        int PSCCC_We1ConvFilter_start = 20;
        int PSCCC_We1SignalFilter_start = 24;
        int PSCCC_We2ConvFilter_start = 28;
        int PSCCC_We2SignalFilter_start = 32;
        int PSCCC_We2Mode_start = 36;
        int PSCCC_ConstantPotential_start = 40;
        int PSCCC_DifferencePotential_start = 44;
        int PSCCC_We2Sensitivity_start = 48;
        int PSCCC_SwapWe1We2_start = 52;
        int PSCCC_ProbePotential_start = 56;
        int PSCCC_Sensitivity_start = 60;
        int PSCCC_ProbePotentialPulseOn_start = 64;
        int PSCCC_PulsePotential_start = 68;
        int PSCCC_PulseWidth_start = 72;
        int PSCCC_DelayTime_start = 76;
        int PSCCC_ConstantCurrent_start = 80;
        int PSCCC_CurrentTolerance_start = 84;
        int PSCCC_MaxZIncrement_start = 88;
        int PSCCC_MaxZDistance_start = 92;
        int PSCCC_MotorSelection_start = 96;
        int PSCCC_ScanDirection_start = 100;
        int PSCCC_ScanDistance_start = 104;
        int PSCCC_DistanceIncrement_start = 108;
        int PSCCC_IncrementInterval_start = 112;
        int PSCCC_QuietTime_start = 116;


        /// <summary>
        /// These are PSCCC's thirty widths, each 4.
        /// </summary>
        int PSCCC_TechCode_len = 4;
        int PSCCC_Size_len = 4;
        int PSCCC_DummyResistor_len = 4;
        int PSCCC_IrPara_len = 4;
        int PSCCC_PotentialFilter_len = 4;
        int PSCCC_We1ConvFilter_len = 4;
        int PSCCC_We1SignalFilter_len = 4;
        int PSCCC_We2ConvFilter_len = 4;
        int PSCCC_We2SignalFilter_len = 4;
        int PSCCC_We2Mode_len = 4;
        int PSCCC_ConstantPotential_len = 4;
        int PSCCC_DifferencePotential_len = 4;
        int PSCCC_We2Sensitivity_len = 4;
        int PSCCC_SwapWe1We2_len = 4;
        int PSCCC_ProbePotential_len = 4;
        int PSCCC_Sensitivity_len = 4;
        int PSCCC_ProbePotentialPulseOn_len = 4;
        int PSCCC_PulsePotential_len = 4;
        int PSCCC_PulseWidth_len = 4;
        int PSCCC_DelayTime_len = 4;
        int PSCCC_ConstantCurrent_len = 4;
        int PSCCC_CurrentTolerance_len = 4;
        int PSCCC_MaxZIncrement_len = 4;
        int PSCCC_MaxZDistance_len = 4;
        int PSCCC_MotorSelection_len = 4;
        int PSCCC_ScanDirection_len = 4;
        int PSCCC_ScanDistance_len = 4;
        int PSCCC_DistanceIncrement_len = 4;
        int PSCCC_IncrementInterval_len = 4;
        int PSCCC_QuietTime_len = 4;


        /// <summary>
        /// psccc_para uses the eight-field shape, with the secm triple at 12 to 20 declared below.
        /// </summary>
        int psccc_para_result_start = 8;
        int psccc_para_Datalength_start = 24;
        int psccc_para_Ymax_start = 28;
        int psccc_para_Y2max_start = 32;
        int psccc_para_timeout_start = 36;


        /// <summary>
        /// The secm_x, secm_y and secm_z positions here equal those of the pac, pacu and psca
        /// groups.
        /// </summary>
        int psccc_para_secm_x_start = 12;
        int psccc_para_secm_y_start = 16;
        int psccc_para_secm_z_start = 20;
        /// <summary>
        /// PSCP has no probe or current slots, so MotorSelection lands right after the common head
        /// at 56. The scan slots follow at 60 to 76 in the same order PSCA uses at 92 to 112, that
        /// is, 36 earlier. The layout ends at 80, which is 20 slots.
        /// </summary>
        int PSCP_Size_start = 4;
        int PSCP_DummyResistor_start = 8;
        int PSCP_IrPara_start = 12;
        int PSCP_PotentialFilter_start = 16;
        int PSCP_We1ConvFilter_start = 20;
        int PSCP_We1SignalFilter_start = 24;
        int PSCP_We2ConvFilter_start = 28;
        int PSCP_We2SignalFilter_start = 32;
        int PSCP_We2Mode_start = 36;
        int PSCP_ConstantPotential_start = 40;
        int PSCP_DifferencePotential_start = 44;
        int PSCP_We2Sensitivity_start = 48;
        int PSCP_SwapWe1We2_start = 52;
        int PSCP_MotorSelection_start = 56;
        int PSCP_ScanDirection_start = 60;
        int PSCP_ScanDistance_start = 64;
        int PSCP_DistanceIncrement_start = 68;
        int PSCP_IncrementInterval_start = 72;
        int PSCP_QuietTime_start = 76;

        /// <summary>
        /// These are PSCP's 20 widths of 4.
        /// </summary>
        int PSCP_TechCode_len = 4;
        int PSCP_Size_len = 4;
        int PSCP_DummyResistor_len = 4;
        int PSCP_IrPara_len = 4;
        int PSCP_PotentialFilter_len = 4;
        int PSCP_We1ConvFilter_len = 4;
        int PSCP_We1SignalFilter_len = 4;
        int PSCP_We2ConvFilter_len = 4;
        int PSCP_We2SignalFilter_len = 4;
        int PSCP_We2Mode_len = 4;
        int PSCP_ConstantPotential_len = 4;
        int PSCP_DifferencePotential_len = 4;
        int PSCP_We2Sensitivity_len = 4;
        int PSCP_SwapWe1We2_len = 4;
        int PSCP_MotorSelection_len = 4;
        int PSCP_ScanDirection_len = 4;
        int PSCP_ScanDistance_len = 4;
        int PSCP_DistanceIncrement_len = 4;
        int PSCP_IncrementInterval_len = 4;
        int PSCP_QuietTime_len = 4;

        /// <summary>
        /// pscp_para uses the eight-field shape with timeout at 36.
        /// </summary>
        int pscp_para_result_start = 8;
        int pscp_para_Datalength_start = 24;
        int pscp_para_Ymax_start = 28;
        int pscp_para_Y2max_start = 32;
        int pscp_para_timeout_start = 36;


        /// <summary>
        /// The secm triple fills 12, 16 and 20. Declaring it after timeout does not change its
        /// offsets.
        /// </summary>
        int pscp_para_secm_x_start = 12;
        int pscp_para_secm_y_start = 16;
        int pscp_para_secm_z_start = 20;
        /// <summary>
        /// SECMA shares PSCA's slots up to MotorSelection at 92. It then holds LongTravelDirection
        /// 96, XDistance 100, YDistance 104, MotoSpeed 108, DistanceIncrement 112,
        /// IncrementInterval 116, QuietTime 120 and BackToInitialPosition 124. The layout ends at
        /// 128, which is 32 slots.
        /// </summary>
        int SECMA_Size_start = 4;
        int SECMA_DummyResistor_start = 8;
        int SECMA_IrPara_start = 12;
        int SECMA_PotentialFilter_start = 16;
        int SECMA_We1ConvFilter_start = 20;
        int SECMA_We1SignalFilter_start = 24;
        int SECMA_We2ConvFilter_start = 28;
        int SECMA_We2SignalFilter_start = 32;
        int SECMA_We2Mode_start = 36;
        int SECMA_ConstantPotential_start = 40;
        int SECMA_DifferencePotential_start = 44;
        int SECMA_We2Sensitivity_start = 48;
        int SECMA_SwapWe1We2_start = 52;
        int SECMA_ProbePotential_start = 56;
        int SECMA_Sensitivity_start = 60;
        int SECMA_ProbePotentialPulseOn_start = 64;
        int SECMA_PulsePotential_start = 68;
        int SECMA_PulseWidth_start = 72;
        int SECMA_DelayTime_start = 76;
        int SECMA_StopCurrentMode_start = 80;
        int SECMA_HighAbsoluteCurrent_start = 84;
        int SECMA_LowAbsoluteCurrent_start = 88;
        int SECMA_MotorSelection_start = 92;
        int SECMA_LongTravelDirection_start = 96;
        int SECMA_XDistance_start = 100;
        int SECMA_YDistance_start = 104;
        int SECMA_MotoSpeed_start = 108;
        int SECMA_DistanceIncrement_start = 112;
        int SECMA_IncrementInterval_start = 116;
        int SECMA_QuietTime_start = 120;
        int SECMA_BackToInitialPosition_start = 124;

        /// <summary>
        /// These are SECMA's 32 widths, each 4.
        /// </summary>
        int SECMA_TechCode_len = 4;
        int SECMA_Size_len = 4;
        int SECMA_DummyResistor_len = 4;
        int SECMA_IrPara_len = 4;
        int SECMA_PotentialFilter_len = 4;
        int SECMA_We1ConvFilter_len = 4;
        int SECMA_We1SignalFilter_len = 4;
        int SECMA_We2ConvFilter_len = 4;
        int SECMA_We2SignalFilter_len = 4;
        int SECMA_We2Mode_len = 4;
        int SECMA_ConstantPotential_len = 4;
        int SECMA_DifferencePotential_len = 4;
        int SECMA_We2Sensitivity_len = 4;
        int SECMA_SwapWe1We2_len = 4;
        int SECMA_ProbePotential_len = 4;
        int SECMA_Sensitivity_len = 4;
        int SECMA_ProbePotentialPulseOn_len = 4;
        int SECMA_PulsePotential_len = 4;
        int SECMA_PulseWidth_len = 4;
        int SECMA_DelayTime_len = 4;
        int SECMA_StopCurrentMode_len = 4;
        int SECMA_HighAbsoluteCurrent_len = 4;
        int SECMA_LowAbsoluteCurrent_len = 4;
        int SECMA_MotorSelection_len = 4;
        int SECMA_LongTravelDirection_len = 4;
        int SECMA_XDistance_len = 4;
        int SECMA_YDistance_len = 4;
        int SECMA_MotoSpeed_len = 4;
        int SECMA_DistanceIncrement_len = 4;
        int SECMA_IncrementInterval_len = 4;
        int SECMA_QuietTime_len = 4;
        int SECMA_BackToInitialPosition_len = 4;

        /// <summary>
        /// secma_para is declared out of offset order. Sorted, it reads result 8, Xmin 12, Ymin 16,
        /// secm_z 20, Datalength 24, Zmax 28, Zmin 32, timeout 44, Xmax 48, Ymax 52, x_inc 56 and
        /// y_inc 60. Each axis's min and max are far apart, and the list jumps from Zmin at 32 to
        /// timeout at 44.
        /// </summary>
        int secma_para_result_start = 8;// 00000008
        int secma_para_Xmax_start = 48;// 00000030
        int secma_para_Xmin_start = 12;// 0000000c
        int secma_para_Datalength_start = 24;// 00000018
        int secma_para_Ymax_start = 52;// 00000034
        int secma_para_Ymin_start = 16;// 00000010
        int secma_para_timeout_start = 44;// 0000002C
        int secma_para_secm_z_start = 20;// 00000014
        int secma_para_Zmax_start = 28;// 0000001C
        int secma_para_Zmin_start = 32;
        /// <summary>
        /// x_inc at 56 and y_inc at 60 are the highest starts in any lowercase group here. The
        /// secmcc and secmp groups repeat the same twelve offsets.
        /// </summary>
        int secma_para_x_inc_start = 56;
        int secma_para_y_inc_start = 60;

        /// <summary>
        /// SECMCC follows SECMA through DelayTime at 76. It then takes PSCCC's constant-current
        /// slots at 80 to 92, which moves the SECMA motion slots 4 later: MotorSelection 96 through
        /// BackToInitialPosition 128. The layout ends at 132, which is 33 slots.
        /// </summary>
        int SECMCC_Size_start = 4;
        int SECMCC_DummyResistor_start = 8;
        int SECMCC_IrPara_start = 12;
        int SECMCC_PotentialFilter_start = 16;
        int SECMCC_We1ConvFilter_start = 20;
        int SECMCC_We1SignalFilter_start = 24;
        int SECMCC_We2ConvFilter_start = 28;
        int SECMCC_We2SignalFilter_start = 32;
        int SECMCC_We2Mode_start = 36;
        int SECMCC_ConstantPotential_start = 40;
        int SECMCC_DifferencePotential_start = 44;
        int SECMCC_We2Sensitivity_start = 48;
        int SECMCC_SwapWe1We2_start = 52;
        int SECMCC_ProbePotential_start = 56;
        int SECMCC_Sensitivity_start = 60;
        int SECMCC_ProbePotentialPulseOn_start = 64;
        int SECMCC_PulsePotential_start = 68;
        int SECMCC_PulseWidth_start = 72;
        int SECMCC_DelayTime_start = 76;
        int SECMCC_ConstantCurrent_start = 80;
        int SECMCC_CurrentTolerance_start = 84;
        int SECMCC_MaxZIncrement_start = 88;
        int SECMCC_MaxZDistance_start = 92;
        int SECMCC_MotorSelection_start = 96;
        int SECMCC_LongTravelDirection_start = 100;
        int SECMCC_XDistance_start = 104;
        int SECMCC_YDistance_start = 108;
        int SECMCC_MotoSpeed_start = 112;
        int SECMCC_DistanceIncrement_start = 116;
        int SECMCC_IncrementInterval_start = 120;
        int SECMCC_QuietTime_start = 124;
        int SECMCC_BackToInitialPosition_start = 128;

        /// <summary>
        /// These are SECMCC's 33 widths of 4.
        /// </summary>
        int SECMCC_TechCode_len = 4;
        int SECMCC_Size_len = 4;
        int SECMCC_DummyResistor_len = 4;
        int SECMCC_IrPara_len = 4;
        int SECMCC_PotentialFilter_len = 4;
        int SECMCC_We1ConvFilter_len = 4;
        int SECMCC_We1SignalFilter_len = 4;
        int SECMCC_We2ConvFilter_len = 4;
        int SECMCC_We2SignalFilter_len = 4;
        int SECMCC_We2Mode_len = 4;
        int SECMCC_ConstantPotential_len = 4;
        int SECMCC_DifferencePotential_len = 4;
        int SECMCC_We2Sensitivity_len = 4;
        int SECMCC_SwapWe1We2_len = 4;
        int SECMCC_ProbePotential_len = 4;
        int SECMCC_Sensitivity_len = 4;
        int SECMCC_ProbePotentialPulseOn_len = 4;
        int SECMCC_PulsePotential_len = 4;
        int SECMCC_PulseWidth_len = 4;
        int SECMCC_DelayTime_len = 4;
        int SECMCC_ConstantCurrent_len = 4;
        int SECMCC_CurrentTolerance_len = 4;
        int SECMCC_MaxZIncrement_len = 4;
        int SECMCC_MaxZDistance_len = 4;
        int SECMCC_MotorSelection_len = 4;
        int SECMCC_LongTravelDirection_len = 4;
        int SECMCC_XDistance_len = 4;
        int SECMCC_YDistance_len = 4;
        int SECMCC_MotoSpeed_len = 4;
        int SECMCC_DistanceIncrement_len = 4;
        int SECMCC_IncrementInterval_len = 4;
        int SECMCC_QuietTime_len = 4;
        int SECMCC_BackToInitialPosition_len = 4;


        /// <summary>
        /// secmcc_para repeats secma_para's twelve offsets exactly, including the jump from Zmin at
        /// 32 to timeout at 44. Only the existing hex notes on the secma lines are absent here.
        /// </summary>
        int secmcc_para_result_start = 8;
        int secmcc_para_Xmax_start = 48;
        int secmcc_para_Xmin_start = 12;
        int secmcc_para_Datalength_start = 24;
        int secmcc_para_Ymax_start = 52;
        int secmcc_para_Ymin_start = 16;
        int secmcc_para_timeout_start = 44;
        int secmcc_para_secm_z_start = 20;
        int secmcc_para_Zmax_start = 28;
        int secmcc_para_Zmin_start = 32;
        int secmcc_para_x_inc_start = 56;
        int secmcc_para_y_inc_start = 60;

        /// <summary>
        /// SECMP keeps only the motion slots. They start at 56 with MotorSelection and end with
        /// BackToInitialPosition at 88, each 36 earlier than in SECMA. The layout ends at 92, which
        /// is 23 slots.
        /// </summary>
        int SECMP_Size_start = 4;
        int SECMP_DummyResistor_start = 8;
        int SECMP_IrPara_start = 12;
        int SECMP_PotentialFilter_start = 16;
        int SECMP_We1ConvFilter_start = 20;
        int SECMP_We1SignalFilter_start = 24;
        int SECMP_We2ConvFilter_start = 28;
        int SECMP_We2SignalFilter_start = 32;
        int SECMP_We2Mode_start = 36;
        int SECMP_ConstantPotential_start = 40;
        int SECMP_DifferencePotential_start = 44;
        int SECMP_We2Sensitivity_start = 48;
        int SECMP_SwapWe1We2_start = 52;
        int SECMP_MotorSelection_start = 56;
        int SECMP_LongTravelDirection_start = 60;
        int SECMP_XDistance_start = 64;
        int SECMP_YDistance_start = 68;
        int SECMP_MotoSpeed_start = 72;
        int SECMP_DistanceIncrement_start = 76;
        int SECMP_IncrementInterval_start = 80;
        int SECMP_QuietTime_start = 84;
        int SECMP_BackToInitialPosition_start = 88;

        /// <summary>
        /// These are SECMP's 23 widths, each 4.
        /// </summary>
        int SECMP_TechCode_len = 4;
        int SECMP_Size_len = 4;
        int SECMP_DummyResistor_len = 4;
        int SECMP_IrPara_len = 4;
        int SECMP_PotentialFilter_len = 4;
        int SECMP_We1ConvFilter_len = 4;
        int SECMP_We1SignalFilter_len = 4;
        int SECMP_We2ConvFilter_len = 4;
        int SECMP_We2SignalFilter_len = 4;
        int SECMP_We2Mode_len = 4;
        int SECMP_ConstantPotential_len = 4;
        int SECMP_DifferencePotential_len = 4;
        int SECMP_We2Sensitivity_len = 4;
        int SECMP_SwapWe1We2_len = 4;
        int SECMP_MotorSelection_len = 4;
        int SECMP_LongTravelDirection_len = 4;
        int SECMP_XDistance_len = 4;
        int SECMP_YDistance_len = 4;
        int SECMP_MotoSpeed_len = 4;
        int SECMP_DistanceIncrement_len = 4;
        int SECMP_IncrementInterval_len = 4;
        int SECMP_QuietTime_len = 4;
        int SECMP_BackToInitialPosition_len = 4;

        /// <summary>
        /// secmp_para uses the same twelve offsets as secma_para and secmcc_para, sorted from
        /// result at 8 to y_inc at 60.
        /// </summary>
        int secmp_para_result_start = 8;
        int secmp_para_Xmax_start = 48;
        int secmp_para_Xmin_start = 12;
        int secmp_para_Datalength_start = 24;
        int secmp_para_Ymax_start = 52;
        int secmp_para_Ymin_start = 16;
        int secmp_para_timeout_start = 44;
        int secmp_para_secm_z_start = 20;
        int secmp_para_Zmax_start = 28;//0000001C
        int secmp_para_Zmin_start = 32;
        int secmp_para_x_inc_start = 56;
        int secmp_para_y_inc_start = 60;

        /// <summary>
        /// SV's own slots are InitialPotential 56, FinalPotential 60, IncrementPotential 64,
        /// StepPeriod 68, SweepSegments 72, QuietTime 76 and Sensitivity 80. The layout ends at 84,
        /// which is 21 slots.
        /// </summary>
        int SV_Size_start = 4;
        int SV_DummyResistor_start = 8;
        int SV_IrPara_start = 12;
        int SV_PotentialFilter_start = 16;
        int SV_We1ConvFilter_start = 20;
        int SV_We1SignalFilter_start = 24;
        int SV_We2ConvFilter_start = 28;
        int SV_We2SignalFilter_start = 32;
        int SV_We2Mode_start = 36;
        int SV_ConstantPotential_start = 40;
        int SV_DifferencePotential_start = 44;
        int SV_We2Sensitivity_start = 48;
        int SV_SwapWe1We2_start = 52;
        int SV_InitialPotential_start = 56;
        int SV_FinalPotential_start = 60;
        int SV_IncrementPotential_start = 64;
        int SV_StepPeriod_start = 68;
        int SV_SweepSegments_start = 72;
        int SV_QuietTime_start = 76;
        int SV_Sensitivity_start = 80;

        /// <summary>
        /// These are SV's 21 widths of 4.
        /// </summary>
        int SV_TechCode_len = 4;
        int SV_Size_len = 4;
        int SV_DummyResistor_len = 4;
        int SV_IrPara_len = 4;
        int SV_PotentialFilter_len = 4;
        int SV_We1ConvFilter_len = 4;
        int SV_We1SignalFilter_len = 4;
        int SV_We2ConvFilter_len = 4;
        int SV_We2SignalFilter_len = 4;
        int SV_We2Mode_len = 4;
        int SV_ConstantPotential_len = 4;
        int SV_DifferencePotential_len = 4;
        int SV_We2Sensitivity_len = 4;
        int SV_SwapWe1We2_len = 4;
        int SV_InitialPotential_len = 4;
        int SV_FinalPotential_len = 4;
        int SV_IncrementPotential_len = 4;
        int SV_StepPeriod_len = 4;
        int SV_SweepSegments_len = 4;
        int SV_QuietTime_len = 4;
        int SV_Sensitivity_len = 4;

        /// <summary>
        /// sv_para uses the common seven-offset shape.
        /// </summary>
        int sv_para_result_start = 8;
        int sv_para_Xmax_start = 12;
        int sv_para_Xmin_start = 16;
        int sv_para_Datalength_start = 20;
        int sv_para_Ymax_start = 24;
        int sv_para_Y2max_start = 28;
        int sv_para_timeout_start = 32;

        /// <summary>
        /// SWV puts Frequency at 72, where DPV has PulseWidth, and SampleWidth at 76. QuietTime and
        /// Sensitivity follow at 80 and 84, and the layout ends at 88 (22 slots).
        /// </summary>
        int SWV_Size_start = 4;
        int SWV_DummyResistor_start = 8;
        int SWV_IrPara_start = 12;
        int SWV_PotentialFilter_start = 16;
        int SWV_We1ConvFilter_start = 20;
        int SWV_We1SignalFilter_start = 24;
        int SWV_We2ConvFilter_start = 28;
        int SWV_We2SignalFilter_start = 32;
        int SWV_We2Mode_start = 36;
        int SWV_ConstantPotential_start = 40;
        int SWV_DifferencePotential_start = 44;
        int SWV_We2Sensitivity_start = 48;
        int SWV_SwapWe1We2_start = 52;
        int SWV_InitialPotential_start = 56;
        int SWV_FinalPotential_start = 60;
        int SWV_IncrementPotential_start = 64;
        int SWV_Amplitude_start = 68;
        int SWV_Frequency_start = 72;
        int SWV_SampleWidth_start = 76;
        int SWV_QuietTime_start = 80;
        int SWV_Sensitivity_start = 84;

        /// <summary>
        /// These are SWV's 22 widths, each 4.
        /// </summary>
        int SWV_TechCode_len = 4;
        int SWV_Size_len = 4;
        int SWV_DummyResistor_len = 4;
        int SWV_IrPara_len = 4;
        int SWV_PotentialFilter_len = 4;
        int SWV_We1ConvFilter_len = 4;
        int SWV_We1SignalFilter_len = 4;
        int SWV_We2ConvFilter_len = 4;
        int SWV_We2SignalFilter_len = 4;
        int SWV_We2Mode_len = 4;
        int SWV_ConstantPotential_len = 4;
        int SWV_DifferencePotential_len = 4;
        int SWV_We2Sensitivity_len = 4;
        int SWV_SwapWe1We2_len = 4;
        int SWV_InitialPotential_len = 4;
        int SWV_FinalPotential_len = 4;
        int SWV_IncrementPotential_len = 4;
        int SWV_Amplitude_len = 4;
        int SWV_Frequency_len = 4;
        int SWV_SampleWidth_len = 4;
        int SWV_QuietTime_len = 4;
        int SWV_Sensitivity_len = 4;

        /// <summary>
        /// swv_para uses the common seven-offset shape.
        /// </summary>
        int swv_para_result_start = 8;
        int swv_para_Xmax_start = 12;
        int swv_para_Xmin_start = 16;
        int swv_para_Datalength_start = 20;
        int swv_para_Ymax_start = 24;
        int swv_para_Y2max_start = 28;
        int swv_para_timeout_start = 32;

        /// <summary>
        /// TPA holds three potential/width pulse pairs at 64/68, 72/76 and 80/84, between
        /// FinalPotential at 60 and IncrementPotential at 88. After them come NumberOfCycles 92,
        /// QuietTime 96 and Sensitivity 100. The layout ends at 104, which is 26 slots.
        /// </summary>
        int TPA_Size_start = 4;
        int TPA_DummyResistor_start = 8;
        int TPA_IrPara_start = 12;
        int TPA_PotentialFilter_start = 16;
        int TPA_We1ConvFilter_start = 20;
        int TPA_We1SignalFilter_start = 24;
        int TPA_We2ConvFilter_start = 28;
        int TPA_We2SignalFilter_start = 32;
        int TPA_We2Mode_start = 36;
        int TPA_ConstantPotential_start = 40;
        int TPA_DifferencePotential_start = 44;
        int TPA_We2Sensitivity_start = 48;
        int TPA_SwapWe1We2_start = 52;
        int TPA_InitialPotential_start = 56;
        int TPA_FinalPotential_start = 60;
        int TPA_FirstPulsePotential_start = 64;
        int TPA_FirstPulseWidth_start = 68;
        int TPA_SecondPulsePotential_start = 72;
        int TPA_SecondPulseWidth_start = 76;
        int TPA_ThirdPulsePotential_start = 80;
        int TPA_ThirdPulseWidth_start = 84;
        int TPA_IncrementPotential_start = 88;
        int TPA_NumberOfCycles_start = 92;
        int TPA_QuietTime_start = 96;
        int TPA_Sensitivity_start = 100;

        /// <summary>
        /// These are TPA's 26 widths of 4.
        /// </summary>
        int TPA_TechCode_len = 4;
        int TPA_Size_len = 4;
        int TPA_DummyResistor_len = 4;
        int TPA_IrPara_len = 4;
        int TPA_PotentialFilter_len = 4;
        int TPA_We1ConvFilter_len = 4;
        int TPA_We1SignalFilter_len = 4;
        int TPA_We2ConvFilter_len = 4;
        int TPA_We2SignalFilter_len = 4;
        int TPA_We2Mode_len = 4;
        int TPA_ConstantPotential_len = 4;
        int TPA_DifferencePotential_len = 4;
        int TPA_We2Sensitivity_len = 4;
        int TPA_SwapWe1We2_len = 4;
        int TPA_InitialPotential_len = 4;
        int TPA_FinalPotential_len = 4;
        int TPA_FirstPulsePotential_len = 4;
        int TPA_FirstPulseWidth_len = 4;
        int TPA_SecondPulsePotential_len = 4;
        int TPA_SecondPulseWidth_len = 4;
        int TPA_ThirdPulsePotential_len = 4;
        int TPA_ThirdPulseWidth_len = 4;
        int TPA_IncrementPotential_len = 4;
        int TPA_NumberOfCycles_len = 4;
        int TPA_QuietTime_len = 4;
        int TPA_Sensitivity_len = 4;

        /// <summary>
        /// tpa_para uses the common seven-offset shape. The TP group begins on the next line.
        /// </summary>
        int tpa_para_result_start = 8;
        int tpa_para_Xmax_start = 12;
        int tpa_para_Xmin_start = 16;
        int tpa_para_Datalength_start = 20;
        int tpa_para_Ymax_start = 24;
        int tpa_para_Y2max_start = 28;
        int tpa_para_timeout_start = 32;
        /// <summary>
        /// TP's own slots run from InitialPotential at 56 to Sensitivity at 84, and the layout ends
        /// at 88 (22 slots).
        /// </summary>
        int TP_Size_start = 4;
        int TP_DummyResistor_start = 8;
        int TP_IrPara_start = 12;
        int TP_PotentialFilter_start = 16;
        int TP_We1ConvFilter_start = 20;
        int TP_We1SignalFilter_start = 24;
        int TP_We2ConvFilter_start = 28;
        int TP_We2SignalFilter_start = 32;
        int TP_We2Mode_start = 36;
        int TP_ConstantPotential_start = 40;
        int TP_DifferencePotential_start = 44;
        int TP_We2Sensitivity_start = 48;
        int TP_SwapWe1We2_start = 52;
        int TP_InitialPotential_start = 56;
        int TP_FinalPotential_start = 60;
        /// <summary>
        /// This line declares two fields, FinalPotentialHoldTime at 64 and ScanRate at 68. Both
        /// belong to the chain of 4-step offsets, so a search down the left margin for one slot per
        /// line will miss ScanRate.
        /// </summary>
        int TP_FinalPotentialHoldTime_start = 64; int TP_ScanRate_start = 68;
        int TP_SweepSegments_start = 72;
        int TP_SampleInterval_start = 76;
        int TP_QuietTime_start = 80;
        int TP_Sensitivity_start = 84;

        /// <summary>
        /// These are TP's 22 widths, each 4.
        /// </summary>
        int TP_TechCode_len = 4;
        int TP_Size_len = 4;
        int TP_DummyResistor_len = 4;
        int TP_IrPara_len = 4;
        int TP_PotentialFilter_len = 4;
        int TP_We1ConvFilter_len = 4;
        int TP_We1SignalFilter_len = 4;
        int TP_We2ConvFilter_len = 4;
        int TP_We2SignalFilter_len = 4;
        int TP_We2Mode_len = 4;
        int TP_ConstantPotential_len = 4;
        int TP_DifferencePotential_len = 4;
        int TP_We2Sensitivity_len = 4;
        int TP_SwapWe1We2_len = 4;
        int TP_InitialPotential_len = 4;
        int TP_FinalPotential_len = 4;
        int TP_FinalPotentialHoldTime_len = 4;
        int TP_ScanRate_len = 4;
        int TP_SweepSegments_len = 4;
        int TP_SampleInterval_len = 4;
        int TP_QuietTime_len = 4;
        int TP_Sensitivity_len = 4;

        /// <summary>
        /// tp_para uses the common seven-offset shape.
        /// </summary>
        int tp_para_result_start = 8;
        int tp_para_Xmax_start = 12;
        int tp_para_Xmin_start = 16;
        int tp_para_Datalength_start = 20;
        int tp_para_Ymax_start = 24;
        int tp_para_Y2max_start = 28;
        int tp_para_timeout_start = 32;

        /// <summary>
        /// ACV is the fourth group with the IMPP layout, from OffsetPotential at 56 to
        /// EnableTerminatePotential at 92. It ends at 96.
        /// </summary>
        int ACV_Size_start = 4;
        int ACV_DummyResistor_start = 8;
        int ACV_IrPara_start = 12;
        int ACV_PotentialFilter_start = 16;
        int ACV_We1ConvFilter_start = 20;
        int ACV_We1SignalFilter_start = 24;
        int ACV_We2ConvFilter_start = 28;
        int ACV_We2SignalFilter_start = 32;
        int ACV_We2Mode_start = 36;
        int ACV_ConstantPotential_start = 40;
        int ACV_DifferencePotential_start = 44;
        int ACV_We2Sensitivity_start = 48;
        int ACV_SwapWe1We2_start = 52;
        int ACV_OffsetPotential_start = 56;
        int ACV_Amplitude_start = 60;
        int ACV_Frequency_start = 64;
        int ACV_QuietTime_start = 68;
        int ACV_Sensitivity_start = 72;
        int ACV_SamplePreCycles_start = 76;
        int ACV_NumberOfCycles_start = 80;
        int ACV_SweepSegments_start = 84;
        int ACV_SampleInterval_start = 88;
        int ACV_EnableTerminatePotential_start = 92;

        /// <summary>
        /// These are ACV's 24 widths of 4.
        /// </summary>
        int ACV_TechCode_len = 4;
        int ACV_Size_len = 4;
        int ACV_DummyResistor_len = 4;
        int ACV_IrPara_len = 4;
        int ACV_PotentialFilter_len = 4;
        int ACV_We1ConvFilter_len = 4;
        int ACV_We1SignalFilter_len = 4;
        int ACV_We2ConvFilter_len = 4;
        int ACV_We2SignalFilter_len = 4;
        int ACV_We2Mode_len = 4;
        int ACV_ConstantPotential_len = 4;
        int ACV_DifferencePotential_len = 4;
        int ACV_We2Sensitivity_len = 4;
        int ACV_SwapWe1We2_len = 4;
        int ACV_OffsetPotential_len = 4;
        int ACV_Amplitude_len = 4;
        int ACV_Frequency_len = 4;
        int ACV_QuietTime_len = 4;
        int ACV_Sensitivity_len = 4;
        int ACV_SamplePreCycles_len = 4;
        int ACV_NumberOfCycles_len = 4;
        int ACV_SweepSegments_len = 4;
        int ACV_SampleInterval_len = 4;
        int ACV_EnableTerminatePotential_len = 4;

        /// <summary>
        /// acv_para uses the common seven-offset shape.
        /// </summary>
        int acv_para_result_start = 8;
        int acv_para_Xmax_start = 12;
        int acv_para_Xmin_start = 16;
        int acv_para_Datalength_start = 20;
        int acv_para_Ymax_start = 24;
        int acv_para_Y2max_start = 28;
        int acv_para_timeout_start = 32;

        /// <summary>
        /// SHACV is the fifth group with the IMPP layout. The slot names and offsets match ACV
        /// exactly.
        /// </summary>
        int SHACV_Size_start = 4;
        int SHACV_DummyResistor_start = 8;
        int SHACV_IrPara_start = 12;
        int SHACV_PotentialFilter_start = 16;
        int SHACV_We1ConvFilter_start = 20;
        int SHACV_We1SignalFilter_start = 24;
        int SHACV_We2ConvFilter_start = 28;
        int SHACV_We2SignalFilter_start = 32;
        int SHACV_We2Mode_start = 36;
        int SHACV_ConstantPotential_start = 40;
        int SHACV_DifferencePotential_start = 44;
        int SHACV_We2Sensitivity_start = 48;
        int SHACV_SwapWe1We2_start = 52;
        int SHACV_OffsetPotential_start = 56;
        int SHACV_Amplitude_start = 60;
        int SHACV_Frequency_start = 64;
        int SHACV_QuietTime_start = 68;
        int SHACV_Sensitivity_start = 72;
        int SHACV_SamplePreCycles_start = 76;
        int SHACV_NumberOfCycles_start = 80;
        int SHACV_SweepSegments_start = 84;
        int SHACV_SampleInterval_start = 88;
        int SHACV_EnableTerminatePotential_start = 92;

        /// <summary>
        /// These are SHACV's 24 widths, each 4, for a total of 96.
        /// </summary>
        int SHACV_TechCode_len = 4;
        int SHACV_Size_len = 4;
        int SHACV_DummyResistor_len = 4;
        int SHACV_IrPara_len = 4;
        int SHACV_PotentialFilter_len = 4;
        int SHACV_We1ConvFilter_len = 4;
        int SHACV_We1SignalFilter_len = 4;
        int SHACV_We2ConvFilter_len = 4;
        int SHACV_We2SignalFilter_len = 4;
        int SHACV_We2Mode_len = 4;
        int SHACV_ConstantPotential_len = 4;
        int SHACV_DifferencePotential_len = 4;
        int SHACV_We2Sensitivity_len = 4;
        int SHACV_SwapWe1We2_len = 4;
        int SHACV_OffsetPotential_len = 4;
        int SHACV_Amplitude_len = 4;
        int SHACV_Frequency_len = 4;
        int SHACV_QuietTime_len = 4;
        int SHACV_Sensitivity_len = 4;
        int SHACV_SamplePreCycles_len = 4;
        int SHACV_NumberOfCycles_len = 4;
        int SHACV_SweepSegments_len = 4;
        int SHACV_SampleInterval_len = 4;
        int SHACV_EnableTerminatePotential_len = 4;

        /// <summary>
        /// shacv_para is the last group in this region and uses the common seven-offset shape, from
        /// result at 8 to timeout at 32.
        /// </summary>
        int shacv_para_result_start = 8;
        int shacv_para_Xmax_start = 12;
        int shacv_para_Xmin_start = 16;
        int shacv_para_Datalength_start = 20;
        int shacv_para_Ymax_start = 24;
        int shacv_para_Y2max_start = 28;
        int shacv_para_timeout_start = 32;
        #endregion


    }
}
