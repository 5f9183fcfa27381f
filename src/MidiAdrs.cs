/*
 * Holds integer address constants in blocks that each open with a _TOP value and close with an
 * _END value, with named entries between them. The MIC, MUSIC and HANAMICHI groups fall inside
 * SCENE_PARAM_TOP..SCENE_PARAM_END. The ECHO, REMOCON, SYSTEM, SYS_EQ, STATIC_AF, OUTPUT_EQ and
 * CONTROL blocks follow in rising order without overlapping. Both bytes of every block address
 * stay at or below 0x7F, and all block addresses lie below 0x10000, where the PRESET and USER area
 * values begin.
 */
namespace PelbeBex
{
    /// <summary>
    /// Declares only const int members, so every value is fixed at compile time and is read by name
    /// without an instance.
    /// </summary>
    class MidiAdrs
    {
        public const int  SCENE_PARAM_TOP = 0x0000;
        public const int  SCENE_PARAM_END = 0x4F7F;
        public const int  MIC_EFCT_TOP = 0x1000;
        public const int  MIC_LOWCUT = 0x1008;
        public const int  MIC_EQ_TOP = 0x1020;
        /// <summary>
        /// The switch shares MIC_EQ_TOP's value, and the EQ layout puts PEQ two above it, GEQ at
        /// +0x40 and the end at +0x4F, e.g. 0x1020 + 0x40 = 0x1060.
        /// </summary>
        public const int  MIC_EQ_SWITCH = 0x1020;
        public const int  MIC_EQ_PEQ = 0x1022;
        public const int  MIC_EQ_GEQ = 0x1060;
        public const int  MIC_EQ_END = 0x106F;
        public const int  MIC_EFCT_END = 0x107F;
        /// <summary>
        /// The MIC34 effect block repeats the MIC effect span one page (0x100) higher, so
        /// 0x1000..0x107F becomes 0x1100..0x117F.
        /// </summary>
        public const int  MIC34_EFCT_TOP = 0X1100;
        public const int  MIC34_EFCT_END = 0X117F;
        
        public const int  MUSIC_EFCT_TOP = 0x2000;
        public const int  MUSIC_EQ_TOP = 0x2010;
        /// <summary>
        /// Music EQ uses the same offsets as mic EQ from a base of 0x2010, so MUSIC_EQ_GEQ = 0x2010
        /// + 0x40 = 0x2050.
        /// </summary>
        public const int  MUSIC_EQ_SWITCH = 0x2010;
        public const int  MUSIC_EQ_PEQ = 0x2012;
        public const int  MUSIC_EQ_GEQ = 0x2050;
        public const int  MUSIC_EQ_END = 0x205F;
        public const int  MUSIC_EFCT_END = 0x207F;
        
        public const int  HANAMICHI_TOP = 0x3000;
        public const int  HANAMICHI_SW = 0x3000;
        public const int  HANAMICHI_MODE = 0x3001;
        public const int  HANAMICHI_WIDTH = 0x3002;
        /// <summary>
        /// Unlike most _END values, this one names no entry of its own: it sits one above
        /// HANAMICHI_WIDTH and directly below HANAMICHI_DETAIL_TOP, so the two ranges meet without
        /// a gap.
        /// </summary>
        public const int  HANAMICHI_END = 0x3003;
        public const int  HANAMICHI_DETAIL_TOP = 0x3004;
        public const int  HANAMICHI_EQ_L_TOP = 0x3021;
        /// <summary>
        /// The right EQ starts 0x30 above the left one (0x3021 to 0x3051), both inside the detail
        /// range.
        /// </summary>
        public const int  HANAMICHI_EQ_R_TOP = 0x3051;
        public const int  HANAMICHI_DETAIL_END = 0x307F;
        
        public const int  ECHO_PARAM_TOP = 0x5000;
        public const int  ECHO_COMMON_END = 0x5008;
        public const int  ECHO_OLD_CUSTUM_TOP = 0x5100;
        public const int  ECHO_OLD_CUSTOM_END = 0x517F;
        public const int  ECHO_DETAIL_TOP = 0x5200;
        public const int  ECHO_PARAM_END = 0x527E;
        
        /// <summary>
        /// These three lie inside ECHO_OLD_CUSTUM_TOP..ECHO_OLD_CUSTOM_END, that is 0x5100..0x517F.
        /// </summary>
        public const int  OLD_ECHO_ROUTING = 0x5102;
        public const int  OLD_DELAY_TYPE = 0x5104;
        public const int  OLD_DELAY_FB_POINT = 0x5121;

        public const int  ECHO_DELAY_HPF = 0x5202;
        public const int  ECHO_DELAY_LPF = 0x5203;
        public const int  ECHO_DELAY_TYPE = 0x5205;
        public const int  ECHO_DLY_EQ_TOP = 0x5230;
        public const int  ECHO_DLY_EQ_END = 0x523F;
        /// <summary>
        /// Reverb HPF and LPF sit 0x40 above their delay counterparts (0x5202 to 0x5242, 0x5203 to
        /// 0x5243), while the reverb EQ range starts 0x30 above the delay EQ range.
        /// </summary>
        public const int  ECHO_REV_HPF = 0x5242;
        public const int  ECHO_REV_LPF = 0x5243;
        public const int  ECHO_REV_EQ_TOP = 0x5260;
        public const int  ECHO_REV_EQ_END = 0x526F;

        public const int  REMOCON_BLOCK_TOP = 0x6000;
        /// <summary>
        /// SCENE_NUMBER equals REMOCON_BLOCK_TOP and MUTE_SWITCH equals REMOCON_BLOCK_END, so this
        /// block's bounds are its own first and last entries, eight addresses in all.
        /// </summary>
        public const int  SCENE_NUMBER = 0x6000;
        public const int  ECHO_TYPE = 0x6001;
        public const int  MASTER_LEVEL = 0x6002;
        public const int  MUSIC_MASTER_LEVEL = 0x6003;
        public const int  MIC_MASTER_LEVEL = 0x6004;
        public const int  ECHO_LEVEL = 0x6005;
        public const int  INPUT_SELECT = 0x6006;
        public const int  MUTE_SWITCH = 0x6007;
        public const int  REMOCON_BLOCK_END = 0x6007;
        
        public const int  SYSTEM_BLOCK_TOP = 0x6100;
        public const int  SYSTEM_AUX1_TYPE = 0x610F;
        public const int  SYSTEM_AUX2_TYPE = 0x6110;
        public const int  SYSTEM_MIC34_BYPASS = 0x6113;
        public const int  SYSTEM_MAX_MASTER_LVL = 0x6121;
        public const int  SYSTEM_MAX_MUSIC_LVL = 0x6122;
        public const int  SYSTEM_MAX_MIC_LVL = 0x6123;
        /// <summary>
        /// The defaults list master, music, mic and echo in the same order as
        /// MASTER_LEVEL..ECHO_LEVEL, each 0x122 higher, e.g. 0x6002 + 0x122 = 0x6124; the maximums
        /// cover only the first three.
        /// </summary>
        public const int  SYSTEM_DEF_MASTER_LVL = 0x6124;
        public const int  SYSTEM_DEF_MUSIC_LVL = 0x6125;
        public const int  SYSTEM_DEF_MIC_LVL = 0x6126;
        public const int  SYSTEM_DEF_ECHO_LVL = 0x6127;
        public const int  SYSTEM_BLOCK_END = 0x612F;
        
        public const int  SYS_EQ_BLOCK_TOP = 0x6130;
        public const int  SYS_MIC_EQ = 0x6130;
        /// <summary>
        /// Mic and music system EQ start 0x20 apart inside 0x6130..0x617F.
        /// </summary>
        public const int  SYS_MUSIC_EQ = 0x6150;
        public const int  SYS_EQ_BLOCK_END = 0x617F;
        
        public const int  STATIC_AF_BLOCK_TOP = 0x6200;
        public const int  STATIC_AF_FILTER_NUM = 0x6200;
        public const int  STATIC_AF_FILTER_SW = 0x6201;
        public const int  DYNAMIC_AF_FITER_SW = 0x6202;
        public const int  DYNAMIC_AF_RELEASE = 0x6203;
        /// <summary>
        /// The static filter entries begin at 0x6210, after the four control addresses
        /// 0x6200..0x6203.
        /// </summary>
        public const int  STATIC_AF_FILTER_TOP = 0x6210;
        public const int  STATIC_AF_BLOCK_END = 0x627F;
        
        public const int  OUTPUT_EQ_BLOCK_TOP = 0x6300;
        /// <summary>
        /// Each output channel takes its own 0x100 page with the same offsets: switch +0x00, PEQ
        /// +0x02, GEQ +0x40 and lowcut +0x50, e.g. SR_GEQ = 0x6600 + 0x40 = 0x6640.
        /// </summary>
        public const int  FL_EQ_SWITCH = 0x6300;
        public const int  FL_PEQ = 0x6302;
        public const int  FL_GEQ = 0x6340;
        public const int  FL_LOWCUT = 0x6350;
        public const int  FR_EQ_SWITCH = 0x6400;
        public const int  FR_PEQ = 0x6402;
        public const int  FR_GEQ = 0x6440;
        public const int  FR_LOWCUT = 0x6450;
        public const int  SL_EQ_SWITCH = 0x6500;
        public const int  SL_PEQ = 0x6502;
        public const int  SL_GEQ = 0x6540;
        public const int  SL_LOWCUT = 0x6550;
        public const int  SR_EQ_SWITCH = 0x6600;
        public const int  SR_PEQ = 0x6602;
        public const int  SR_GEQ = 0x6640;
        public const int  SR_LOWCUT = 0x6650;
        public const int  CT_EQ_SWITCH = 0x6700;
        public const int  CT_PEQ = 0x6702;
        public const int  CT_GEQ = 0x6740;
        public const int  CT_LOWCUT = 0x6750;
        /// <summary>
        /// The SW page at 0x6800 breaks that pattern, with separate cut types and frequencies, the
        /// EQ switch at +0x10 and no PEQ or GEQ entry.
        /// </summary>
        public const int  SW_LOWCUT_TYPE = 0x6801;
        public const int  SW_LOWCUT_FREQ = 0x6802;
        public const int  SW_HICUT_TYPE = 0x6803;
        public const int  SW_HICUT_FREQ = 0x6804;
        public const int  SW_EQ_SWITCH = 0x6810;
        public const int  SW_COMP = 0x6820;
        public const int  OUTPUT_EQ_BLOCK_END = 0x687F;
        
        public const int  CONTROL_BLOCK_TOP = 0x7000;
        public const int  WRITE_SCENE_CMD = 0x7000;
        public const int  WRITE_SYSTEM_CMD = 0x7001;
        public const int  WRITE_ECHO_CMD = 0x7002;
        /// <summary>
        /// Each erase command is its write command plus 8, in the same scene, system, echo order:
        /// 0x7002 + 8 = 0x700A.
        /// </summary>
        public const int  ERASE_SCENE_CMD = 0x7008;
        public const int  ERASE_SYSTEM_CMD = 0x7009;
        public const int  ERASE_ECHO_CMD = 0x700A;
        public const int  INPUT_LEVEL = 0x7010;
        public const int  ACTIVE_SENS = 0x707F;

        public const int  AF_AUTO_START = 0x7100;
        public const int  AF_AUTO_STATUS = 0x7101;
        public const int  AF_PILOT_TONE = 0x7102;
        /// <summary>
        /// The dynamic filter range ends 0x1B above its top, at 0x712B.
        /// </summary>
        public const int  DYNAMIC_AF_FILTER_TOP = 0x7110;
        public const int  DYNAMIC_AF_FILTER_END = 0x712B;

        public const int  RAC_START = 0x7200;
        public const int  RAC_LOW_LMT = 0x7201;
        public const int  RAC_HIGH_LMT = 0x7202;
        public const int  RAC_STATUS = 0x7203;
        public const int  RAC_STEP = 0x7204;
        public const int  RAC_MODE_IN = 0x7205;
        public const int  RAC_INPUT_SENS = 0x7206;
        public const int  RAC_OSC_LEVEL = 0x7207;
        public const int  RAC_FRONT_SW = 0x7208;
        public const int  RAC_SUR_SW = 0x7209;
        public const int  RAC_CENTER_SW = 0x720A;
        public const int  RAC_CURRENT = 0x7210;
        public const int  RAC_INPUT_LEVEL = 0x721F;
        public const int  RAC_TARGET = 0x7220;

        /// <summary>
        /// Besides the write and erase commands, the control block holds the AF group at 0x7100 and
        /// the RAC group at 0x7200.
        /// </summary>
        public const int  CONTROL_BLOCK_END = 0x7F7F;

        public const int  PRESET1_AREA = 0x0100_0000;  // 0x0100_0000 を加算
        /// <summary>
        /// Each next area adds MEM_AREA_OFST to the previous one, so PRESET5_AREA = 0x0100_0000 + 4
        /// * 0x10000 = 0x0104_0000.
        /// </summary>
        public const int  PRESET2_AREA = 0x0101_0000;
        public const int  PRESET3_AREA = 0x0102_0000;
        public const int  PRESET4_AREA = 0x0103_0000;
        public const int  PRESET5_AREA = 0x0104_0000;
        public const int  PRESET6_AREA = 0x0105_0000;
        public const int  PRESET7_AREA = 0x0106_0000;
        public const int  PRESET8_AREA = 0x0107_0000;
        public const int  PRESET9_AREA = 0x0108_0000;

        /// <summary>
        /// User areas repeat the preset spacing from 0x0200_0000, so USER9_AREA = 0x0200_0000 + 8 *
        /// 0x10000 = 0x0208_0000.
        /// </summary>
        public const int  USER1_AREA = 0x0200_0000;
        public const int  USER2_AREA = 0x0201_0000;
        public const int  USER3_AREA = 0x0202_0000;
        public const int  USER4_AREA = 0x0203_0000;
        public const int  USER5_AREA = 0x0204_0000;
        public const int  USER6_AREA = 0x0205_0000;
        public const int  USER7_AREA = 0x0206_0000;
        public const int  USER8_AREA = 0x0207_0000;
        public const int  USER9_AREA = 0x0208_0000;

        /// <summary>
        /// Because every block address is below this step, adding an area base to a block address
        /// never carries into the area bits, e.g. PRESET2_AREA + MASTER_LEVEL = 0x0101_6002.
        /// </summary>
        public const int  MEM_AREA_OFST = 0x00010000;

    }
}
