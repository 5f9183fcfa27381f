/*
 * Keeps an in-memory table of device parameter values keyed by 32-bit address, and moves those
 * values to and from files and MIDI SysEx messages. Init builds it from three embedded CSV
 * resources. MakeTable loads the named text and numeric value tables. MakeDataBass then fills
 * mPrmList, mAdrsIndex and mData, and adds default copies of the scene and echo parameters for
 * nine preset and nine user memory areas. All state is static and shared, so Init must finish
 * before any lookup, and the list indices it records drive the scene/echo memory copies and the
 * block-wise save and send routines. Files hold a keyword header, two version bytes, then six-byte
 * address/value records.
 */
namespace PelbeBex
{
  using System;
  using System.Collections.Generic;
  using System.Text.RegularExpressions;
  using System.IO;
  using System.Reflection;
  using System.Threading;
  using System.Windows.Forms;

  using Microsoft.VisualBasic.FileIO;

  public class PrmDataBass
  {
    private readonly int [] mcGroupAdrs = new int [] {0,0x6000,0x6030,0x6100,0x6200};
    public PrmDataBass()
    {
    }

    //--------------------
    //  内部定義クラス定義
    //--------------------
    public enum BLOCK_GROUP
    {
      /// <summary>
      /// These values choose the address window used by LoadParam and PutMidiByBlock. REMOCON has a
      /// case only in PutMidiByBlock, so LoadParam treats it like SCENE through its default branch.
      /// </summary>
      SCENE=0,
      SCENE_MIC,
      SCENE_MUSIC,
      ECHO,
      SYSTEM,
      SYSTEM_EQ,
      SYSTEM_AF,
      CHANNEL_EQ,
      REMOCON,
    };

    public struct BLOCK_INFO
    {
      /// <summary>
      /// Position in mPrmList of the block's first parameter. The next block's prmIdx marks where
      /// this block ends, which SaveCurrentParam and PutMidiByBlock rely on.
      /// </summary>
      public int prmIdx; // Index of PrmList
      public string name;
      /// <summary>
      /// Taken from the CSV's first column. The strings "SCENE", "ECHO" and "CONTROL" are compared
      /// literally elsewhere.
      /// </summary>
      public string group;
      public BLOCK_INFO (int idx, string blkName, string grp)
      {
        prmIdx = idx;
        name = blkName;
        group = grp;
      }
    }

    public struct PARAMETER
    {
      public int adrs;
      /// <summary>
      /// Either 1 or 2 in practice. A size of 2 is sent over MIDI as two 7-bit bytes, and anything
      /// else as one byte.
      /// </summary>
      public byte size;
      public string name;
      public ushort min;
      public ushort max;
      public ushort def;
      /// <summary>
      /// Key into mPrmTbl, which GetValueTextTable(int) resolves.
      /// </summary>
      public string prmTblName;
      public PARAMETER (int adr, byte sz, string prmName, ushort minVal, ushort maxVal, ushort defVal, string tbl)
      {
        adrs = adr;
        size = sz;
        name = prmName;
        min = minVal;
        max = maxVal;
        def = defVal;
        prmTblName = tbl;
      }
      /// <summary>
      /// Copies a parameter with its address shifted by adrsOfst and every other field unchanged.
      /// </summary>
      public PARAMETER (PARAMETER prm, int adrsOfst)
      {
        adrs = prm.adrs + adrsOfst;
        size = prm.size;
        name = prm.name;
        min = prm.min;
        max = prm.max;
        def = prm.def;
        prmTblName = prm.prmTblName;
      }
    };

    //--------------
    //  内部変数定義
    //--------------
    private static readonly byte [] mAllFileKeyword = {
        75, 83, 80, 45, 49, 48, 48, 32, 65, 76, 76, 83, 69, 84
      }; // KSP-100 ALLSET
    /// <summary>
    /// Header keyword for single-group files. CheckFileHeader compares it byte by byte against the
    /// start of a file, as it does mAllFileKeyword for full saves.
    /// </summary>
    private static readonly byte [] mOneFileKeyword = {
        75, 83, 80, 45, 49, 48, 48, 32, 79, 78, 69, 83, 69, 84
      }; // KSP-100 ONESET

    /// <summary>
    /// One entry per " Block" row of the parameter list, in CSV order.
    /// </summary>
    public static List<BLOCK_INFO> mBlockInfo = new List<BLOCK_INFO> ();

    /// <summary>
    /// Text tables by name: each CSV row's first field is the key and the remaining fields are the
    /// entries, indexed by parameter value.
    /// </summary>
    private static Dictionary<string,string []> mPrmTbl = new Dictionary<string, string []> ();
    /// <summary>
    /// Numeric tables by name, with the row's remaining fields parsed as doubles.
    /// </summary>
    private static Dictionary<string,double []> mPrmTbl2 = new Dictionary<string, double []> ();
    /// <summary>
    /// Parameter definitions in CSV order. Blocks, scene/echo ranges and ResetValues all depend on
    /// this order.
    /// </summary>
    public static List<PARAMETER> mPrmList = new List<PARAMETER> ();
    /// <summary>
    /// Current values keyed by full address. This covers base parameter addresses plus their
    /// preset/user area copies, which are the base address plus an area offset.
    /// </summary>
    private static Dictionary<int,ushort> mData = new Dictionary<int,ushort> ();
    /// <summary>
    /// Maps base addresses only. Area addresses are masked with 0x7f7f before lookup.
    /// </summary>
    private static Dictionary<int,int> mAdrsIndex = new Dictionary<int, int> (); // int adrs, int prmListIndex;
    /// <summary>
    /// Indices into mPrmList, inclusive at both ends, set while MakeDataBass crosses group
    /// boundaries in the CSV.
    /// </summary>
    private static int mScenePrmTop = 0;
    private static int mScenePrmEnd = 0;
    private static int mEchoPrmTop = 0;
    private static int mEchoPrmEnd = 0;
    /// <summary>
    /// Index of the first parameter in the first CONTROL block, which equals the number of
    /// parameters listed before it.
    /// </summary>
    private static int mNotControlParamCount = 0;
    /// <summary>
    /// Returned by SearchPrm when the address is unknown. Its address is -1.
    /// </summary>
    public static PARAMETER NGPrm = new PARAMETER (-1, 0, "NG", 0, 0, 0, null);
    public static readonly string EMPTY_NAME = "-EMPTY-";
    private static Version mAppVer = new Version ();
    /// <summary>
    /// Set by CheckFileHeader from the two version bytes of the last file checked, and read by
    /// LoadAllParam right after.
    /// </summary>
    private static int mFileVer = 0;

    //--------------------
    // プロパティメソッド
    //--------------------
    public static int GetParamCountSceneAndEcho ()
    {
      // This is the last echo index plus one, i.e. the number of parameters from index 0 through
      // the end of the echo group.
      return mEchoPrmEnd + 1;
    }

    public static int GetParamCountNotControl ()
    {
      return mNotControlParamCount;
    }

    public static bool IsDataExist (int adrs)
    {
      return mData.ContainsKey (adrs);
    }

    public static int GetCurVal (int adrs)
    {
      // Unknown addresses show a message and read as 0 instead of throwing.
      if (mData.ContainsKey (adrs) == true) {
        return mData [adrs];
      } else {
        MessageBox.Show ("Invalid Address" + adrs.ToString ("X"));
        return 0;
      }
    }

    public static void SetCurVal (int adrs, int val)
    {
      try {
        // The mask keeps bits 0-6 and 8-14, so an area-prefixed address maps back to its base
        // parameter. For example, 0x01025008 becomes 0x5008, and limits come from that base
        // parameter.
        int aOfst = adrs & 0x7f7f;
        PARAMETER aPrm = mPrmList [mAdrsIndex [aOfst]];
        // The value is first cut to 16 bits and then clamped to [min, max]. For example, with max
        // 100, a value of 0x10005 becomes 5, while 150 becomes 100.
        val &= 0xffff;
        if (val > aPrm.max) {
          val = aPrm.max;
        } else if (val < aPrm.min) {
          val = aPrm.min;
        }
        // The write uses the full, unmasked address, so an area copy is stored under its own key.
        // An indexer set also adds the key if it is missing.
        mData [adrs] = (ushort)val;
      } catch {
        MessageBox.Show ("Invalid Address" + adrs.ToString ("X"));
      }
    }

    /// <summary>
    /// Walks mPrmList in order from topAdrs's entry, writing each default value. It moves to the
    /// next entry's address, not address+1, and stops once that address passes lastAdrs. topAdrs
    /// must be a base address present in mAdrsIndex.
    /// </summary>
    public static void ResetValues (int topAdrs, int lastAdrs, bool fMIDIout = false)
    {
      int aAdrs = topAdrs;
      int aIdx = mAdrsIndex [aAdrs];
      while (aAdrs <= lastAdrs) {
        mData [aAdrs] = mPrmList [aIdx].def;
        if (fMIDIout) {
          int m = mData [aAdrs];
          if (mPrmList [aIdx].size == 1) {
            MIDIOut.SendSysEx (aAdrs, (byte)m);
          } else {
            // Two-byte values are split into 7-bit halves for MIDI. For example, 300 is sent as 2
            // and 44.
            MIDIOut.SendSysEx (aAdrs, (byte)(m >> 7), (byte)(m & 0x7f));
          }
        }
        aIdx++;
        aAdrs = mPrmList [aIdx].adrs;
      }
    }

    public int GetAdrs (int theIndex)
    {
      return mPrmList [theIndex].adrs;
    }

    public static PARAMETER SearchPrm (int adrs)
    {
      // Same masking as SetCurVal, so preset/user area addresses resolve to their base definition.
      int aOfst = adrs & 0x7f7f;
      PARAMETER aPrm = NGPrm;
      try {
        aPrm = mPrmList [mAdrsIndex [aOfst]];
      } catch {
        MessageBox.Show ("Invalid Address" + adrs.ToString ("X"));
      }
      return aPrm;
    }

    public static int SearchPrmIdx (int adrs)
    {
      int aIdx = -1;
      int aOfst = adrs & 0x7f7f;
      try {
        aIdx = mAdrsIndex [aOfst];
      } catch {
        MessageBox.Show ("Invalid Address" + adrs.ToString ("X"));
      }
      return aIdx;
    }

    public static string GetName (int topAdrs, int length)
    {
      string aStr = "";
      for (int i=0; i<length; i++) {
        int aDat = GetCurVal (topAdrs + i);
        // Codes below 0x20 are skipped, and the space codes SetName pads with are trimmed below.
        // A name made only of such codes reads back as EMPTY_NAME.
        if (aDat >= 0x20) {
          aStr += (char)aDat;
        }
      }
      aStr = aStr.TrimEnd (' ');
      if (aStr == "") {
        aStr = EMPTY_NAME;
      }
      return aStr;
    }

    public static void SetName (string name, int topAdrs, int length)
    {
      // Each char is cast to byte, keeping only its low 8 bits. Positions beyond the name are
      // padded with 0x20, and every value still passes through SetCurVal's clamping.
      char [] aCharArray = name.ToCharArray ();
      for (int i=0; i<length; i++) {
        if (i < name.Length) {
          byte aCode = (byte)aCharArray [i];
          SetCurVal (topAdrs + i, aCode);
        } else {
          SetCurVal (topAdrs + i, 0x20);
        }
      }
    }

    public static string[] GetValueTextTable (string tblName)
    {
      if (mPrmTbl.ContainsKey (tblName) == false) {
        MessageBox.Show ("Error: Table Name [" + tblName + "]");
      }
      return mPrmTbl [tblName];
    }

    public static string[] GetValueTextTable (int adrs)
    {
      // The address is not masked here, so only base addresses resolve.
      int aIdx = mAdrsIndex [adrs];
      string aTblName = mPrmList [aIdx].prmTblName;
      // When the table is missing, the message is shown first and the dictionary indexer below
      // still throws KeyNotFoundException.
      if (mPrmTbl.ContainsKey (aTblName) == false) {
        MessageBox.Show ("Error: Table Name [" + aTblName + "]");
      }
      return mPrmTbl [aTblName];
    }

    public static double[] GetRealValueTable (string tblName)
    {
      if (mPrmTbl2.ContainsKey (tblName) == false) {
        MessageBox.Show ("Error: Table Name [" + tblName + "]");
      }
      return mPrmTbl2 [tblName];
    }

    public static bool IsValueTableExist (string tblName)
    {
      return mPrmTbl2.ContainsKey(tblName);
    }

    //--------------
    // メソッド
    //--------------
    public static bool Init ()
    {
      // Stored so that saved files carry the application version in their header bytes.
      mAppVer = Assembly.GetExecutingAssembly ().GetName ().Version;
      // The order matters: MakeTable must run before MakeDataBass. A false return from either step
      // means Init returns false.
      if (MakeTable () == false) {
        return false;
      }
      if (MakeDataBass () == false) {
        return false;
      }
      return true;
    }

    private static bool MakeTable ()
    {
      Assembly aAssembly = Assembly.GetExecutingAssembly ();
      TextFieldParser aParser;

      aParser = new TextFieldParser (aAssembly.GetManifestResourceStream (
                                     "PelbeBex.ParamTable.csv"));
      aParser.TextFieldType = FieldType.Delimited;
      aParser.SetDelimiters (",");
      mPrmTbl.Clear ();
      while (!aParser.EndOfData) {
        List<string> aRow = new List<string> (aParser.ReadFields ());
        // Rows whose first field is empty are skipped. A duplicate table name makes Dictionary.Add
        // throw, which stops loading with false.
        if (aRow [0] != "") {
          string aKey = aRow [0];
          aRow.RemoveAt (0);
          try {
            mPrmTbl.Add (aKey, aRow.ToArray ());
          } catch (System.ArgumentException) {
            MessageBox.Show ("テーブル名がかぶっています。\n" + aKey);
            return false;
          }
        }
      }
      aParser.Dispose ();
      // Under a zh-CN UI culture, specific entries of the loaded text tables are replaced by
      // index. The named tables and indices must exist in the CSV, or the indexers throw.
      if (Thread.CurrentThread.CurrentUICulture.Name == "zh-CN")
      {
        mPrmTbl["LeveldBTbl"][0] = "静音";
        mPrmTbl["Level6dBTbl"][0] = "静音";
        mPrmTbl["SubWooferFreqTbl"][39] = "回避";
        mPrmTbl["LowCutFreqTbl"][0] = "平直";
        mPrmTbl["ReverbHFFreqTbl"][0] = "平直";
        mPrmTbl["OnOffTbl"][0] = "关";
        mPrmTbl["OnOffTbl"][1] = "开";
        mPrmTbl["HwcPilotLevelTbl"][0] = "关";
        mPrmTbl["PanTbl"][50] = "中央";
        mPrmTbl["SubWooferPhaseTbl"][0] = "标准";
        mPrmTbl["SubWooferPhaseTbl"][1] = "反相";
        mPrmTbl["TopScreenTbl"][0] = "类型1";
        mPrmTbl["TopScreenTbl"][1] = "类型2";
        mPrmTbl["TopScreenTbl"][2] = "类型3";
        mPrmTbl["TopScreenTbl"][3] = "类型4";
        mPrmTbl["YesNoTbl"][0] = "不";
        mPrmTbl["YesNoTbl"][1] = "是";
        mPrmTbl["PresetUserTbl"][0] = "最后";
        mPrmTbl["PresetCustumTbl"][0] = "最后";
        mPrmTbl["HanaSwTbl"][0] = "关";
        mPrmTbl["HanaSwTbl"][1] = "开";
        mPrmTbl["HanaSwTbl"][2] = "自动";
        mPrmTbl["SubWooferLowCutTbl"][0] = "平直";
        mPrmTbl["HighCutFreq2Tbl"][14] = "平直";
        mPrmTbl["LFDampTbl"][0] = "平直";
        mPrmTbl["HFDampTbl"][41] = "平直";
        mPrmTbl["LastDefaultTbl"][0] = "最后";
        mPrmTbl["LastDefaultTbl"][1] = "默认";
      }

      aParser = new TextFieldParser (aAssembly.GetManifestResourceStream (
                              "PelbeBex.ParamTable2.csv"));
      aParser.TextFieldType = FieldType.Delimited;
      aParser.SetDelimiters (",");
      mPrmTbl2.Clear ();
      while (!aParser.EndOfData) {
        List<string> aRow = new List<string> (aParser.ReadFields ());
        List<double> aCol = new List<double> ();
        if (aRow [0] != "") {
          string aKey = aRow [0];
          aRow.RemoveAt (0);
          try {
            aCol.Clear ();
            for (int i = 0; i < aRow.Count; i++) {
              // Every remaining field must parse as a double. Only ArgumentException, i.e. a
              // duplicate key, is handled below.
              aCol.Add (Convert.ToDouble (aRow [i]));
            }
            mPrmTbl2.Add (aKey, aCol.ToArray ());
          } catch (System.ArgumentException) {
            MessageBox.Show ("テーブル名がかぶっています。\n" + aKey);
            return false;
          }
        }
      }
      aParser.Dispose ();
      return true;
    }

    private static bool MakeDataBass ()
    {
      Assembly aAssembly = Assembly.GetExecutingAssembly ();
      TextFieldParser aParser;

      aParser = new TextFieldParser (aAssembly.GetManifestResourceStream (
                                     "PelbeBex.ParamList.csv"));
      aParser.TextFieldType = FieldType.Delimited;
      aParser.SetDelimiters (",");
      mBlockInfo.Clear ();
      mPrmList.Clear ();
      mData.Clear ();
      mAdrsIndex.Clear ();

      // Tracks the previous block's group so that group boundaries can be detected as transitions
      // between consecutive blocks.
      string aOldGroup = "";
      int aIdx = 0;
      while (!aParser.EndOfData) {
        List<string> aFields = new List<string> (aParser.ReadFields ());
        // Column 2 is either a header such as "Mic Block" or an address written as four hex byte
        // pairs. Rows matching neither form are ignored.
        if (aFields [2] != "") {
          if (Regex.IsMatch (aFields[2], " Block")) {
            Regex aReg = new Regex (" Block");
            string aBlkName = aReg.Replace (aFields[2], "");
            string aGrp = aFields [0];
            BLOCK_INFO aInfo = new BLOCK_INFO (aIdx, aBlkName, aGrp);
            mBlockInfo.Add (aInfo);
            // Entering SCENE records the first scene index, and leaving it records the last. ECHO
            // is handled the same way, so each range assumes its group appears as one contiguous
            // run of blocks.
            if (aOldGroup != "SCENE" && aGrp ==  "SCENE") {
              mScenePrmTop = aIdx;
            } else if (aOldGroup == "SCENE" && aGrp != "SCENE") {
              mScenePrmEnd = aIdx - 1;
            }
            if (aOldGroup != "ECHO" && aGrp == "ECHO") {
              mEchoPrmTop = aIdx;
            } else if (aOldGroup == "ECHO" && aGrp != "ECHO") {
              mEchoPrmEnd = aIdx - 1;
            }
            // Only the first CONTROL block sets the count, because later ones find it non-zero.
            if (aGrp == "CONTROL" && mNotControlParamCount == 0) {
              mNotControlParamCount = aIdx;
            }
            aOldGroup = aGrp;
          } else if (Regex.IsMatch (aFields [2], @"^[0-9A-Fa-f][0-9A-Fa-f]\s[0-9A-Fa-f][0-9A-Fa-f]\s[0-9A-Fa-f][0-9A-Fa-f]\s[0-9A-Fa-f][0-9A-Fa-f]")) {
            try {
              string [] aPrms = Regex.Split(aFields [2], @"\s");
              // The four hex pairs are read as a big-endian 32-bit address, and column 1 adds a
              // decimal offset. For example, "00 00 50 00" with offset 8 gives 0x5008.
              int aAdrs = Convert.ToInt32 (aPrms [0], 16) * (256*256*256) +
                          Convert.ToInt32 (aPrms [1], 16) * 65536 +
                          Convert.ToInt32 (aPrms [2], 16) * 256 +
                          Convert.ToInt32 (aPrms [3], 16);
              aAdrs += int.Parse (aFields [1]);
              if (aAdrs >= MidiAdrs.HANAMICHI_DETAIL_TOP && aAdrs <= MidiAdrs.HANAMICHI_DETAIL_END) {
                // for Remote control
                continue;
              }
              byte aSize = byte.Parse (aFields [4]);
              ushort aMin = ushort.Parse(aFields [5]);
              ushort aMax = ushort.Parse (aFields [6]);
              ushort aDef = ushort.Parse (aFields [7]);
              string aName = aFields [12];
              if (aFields [11].Length > 0) {
                // A non-empty column 11 is prefixed to the parameter name.
                aName = aFields [11] + " " + aName;// Group
              }
              string aTblName = aFields [10];
              PARAMETER aPrmInfo = new PARAMETER (aAdrs, aSize, aName, aMin, aMax, aDef, aTblName);
              mPrmList.Add (aPrmInfo);
              mData.Add (aAdrs, aDef);
              mAdrsIndex.Add (aAdrs, aIdx);
            } catch (System.ArgumentException) {
              MessageBox.Show ("アドレスがかぶっています。\n" + aFields [2] + " : " + aFields [1]);
              return false;
            } catch (System.Collections.Generic.KeyNotFoundException) {
              MessageBox.Show ("テーブルが見つかりません。\n" + aFields [10]);
              return false;
            } catch (System.FormatException) {
              MessageBox.Show ("値の書式が違います。\n" + aFields [2]);
              return false;
            }
            // Only address rows advance aIdx, so aIdx always equals mPrmList.Count, and each
            // block's prmIdx points at its first parameter.
            aIdx++;
          }
        }
      }
      aParser.Dispose ();

      // for Control Parameters
      int aAreaAdrs;
      aAreaAdrs = MidiAdrs.PRESET1_AREA;
      // Creates nine preset area copies of every parameter from mScenePrmTop to mEchoPrmEnd, each
      // filled with its default. Area j sits at PRESET1_AREA + j * MEM_AREA_OFST.
      for (int j = 0; j < 9; j++) {
        aIdx = mScenePrmTop;
        for (; aIdx <= mEchoPrmEnd; aIdx++) {
          mData.Add (mPrmList [aIdx].adrs + aAreaAdrs, mPrmList [aIdx].def);
        }
        aAreaAdrs += MidiAdrs.MEM_AREA_OFST;
      }
      // for Control Parameters with File Load
      aAreaAdrs = MidiAdrs.USER1_AREA;
      for (int j = 0; j < 9; j++) {
        aIdx = mScenePrmTop;
        for (; aIdx <= mEchoPrmEnd; aIdx++) {
          mData.Add (mPrmList [aIdx].adrs + aAreaAdrs, mPrmList [aIdx].def);
        }
        aAreaAdrs += MidiAdrs.MEM_AREA_OFST;
      }
      
      return true;
    }

    //----------------
    // ファイル入出力
    //----------------
    public static bool SaveALLParam (string fname)
    {
      List <byte> aFileData = new List<byte> ();
      aFileData.AddRange (mAllFileKeyword);
      aFileData.Add ((byte)(mAppVer.Major * 16 + mAppVer.Minor) );
      aFileData.Add ((byte)(mAppVer.Build * 16 + mAppVer.Revision) );
      foreach (int key in mData.Keys) {
        // The remote-control detail range is tested on the low 16 bits of the key, so its area
        // copies are also dropped. Preset areas and the control block are skipped as well, while
        // user areas are kept.
        if (((key & 0xffff) >= MidiAdrs.HANAMICHI_DETAIL_TOP && (key & 0xffff) <= MidiAdrs.HANAMICHI_DETAIL_END)) {
          // for Remote control
          continue;
        } else if (key >= MidiAdrs.PRESET1_AREA && key < MidiAdrs.USER1_AREA) {
          // for Control Parameters
          continue;
        } else if (key >= MidiAdrs.CONTROL_BLOCK_TOP && key <= MidiAdrs.CONTROL_BLOCK_END) {
          continue;
        }
        // Each record is six bytes: the address big-endian, then the value as two 8-bit bytes. For
        // example, a value of 300 is written as 0x01, 0x2C.
        aFileData.Add ((byte)((key >> 24) & 0xff));
        aFileData.Add ((byte)((key >> 16) & 0xff));
        aFileData.Add ((byte)((key >> 8) & 0xff));
        aFileData.Add ((byte)(key & 0xff));
        aFileData.Add ((byte)((mData [key] >> 8) & 0xff));
        aFileData.Add ((byte)(mData [key] & 0xff));
      }
      File.WriteAllBytes (fname, aFileData.ToArray ());
      return true;
    }

    public static bool SaveCurrentParam (string fname)
    {
      int aMaxGroup = mBlockInfo.Count;
      int aMaxIdx = mPrmList.Count;
      int aPrmIdx = 0;
      int aBlkEndIdx = 0;
      List<byte> aFileData = new List<byte> ();
      aFileData.AddRange (mOneFileKeyword);
      aFileData.Add ((byte)(mAppVer.Major * 16 + mAppVer.Minor) );
      aFileData.Add ((byte)(mAppVer.Build * 16 + mAppVer.Revision) );
      GetCurVal (MidiAdrs.ECHO_TYPE);
      // Block i spans from its prmIdx up to the next block's prmIdx, and the last block runs to
      // the end of the list. Only base addresses are written.
      for (int i = 0; i < aMaxGroup; i++) {
        if (i + 1 == aMaxGroup) {
          aBlkEndIdx = aMaxIdx;
        } else {
          aBlkEndIdx = mBlockInfo [i+1].prmIdx;
        }
        if (mBlockInfo [i].group == "CONTROL") {
          // CONTROL blocks are skipped by moving the cursor straight to the block's end.
          aPrmIdx = aBlkEndIdx;
          continue;
        }
        while (aPrmIdx < aBlkEndIdx) {
          int aAdrs = mPrmList [aPrmIdx].adrs;
          if (aAdrs >= MidiAdrs.HANAMICHI_DETAIL_TOP && aAdrs <= MidiAdrs.HANAMICHI_DETAIL_END) {
            // NO for Remote control
            aPrmIdx++;
            continue;
          }
          aFileData.Add ((byte)((aAdrs >> 24) & 0xff));
          aFileData.Add ((byte)((aAdrs >> 16) & 0xff));
          aFileData.Add ((byte)((aAdrs >> 8) & 0xff));
          aFileData.Add ((byte)(aAdrs & 0xff));
          aFileData.Add ((byte)((mData [aAdrs] >> 8) & 0xff));
          aFileData.Add ((byte)(mData [aAdrs] & 0xff));
          aPrmIdx++;
        }
      }
      File.WriteAllBytes (fname, aFileData.ToArray ());
      return true;
    }
    public static bool SaveRacParam (string fname)
    {
      List<byte> aFileData = new List<byte> ();
      aFileData.AddRange (mOneFileKeyword);
      aFileData.Add ((byte)(mAppVer.Major * 16 + mAppVer.Minor) );
      aFileData.Add ((byte)(mAppVer.Build * 16 + mAppVer.Revision) );
      // Writes 15 consecutive addresses from RAC_TARGET in the same six-byte record format. Each
      // address must exist in mData or the indexer throws.
      int aAdrs = MidiAdrs.RAC_TARGET;
      for (int i = 0; i < 15; i++) {
        aFileData.Add ((byte)((aAdrs >> 24) & 0xff));
        aFileData.Add ((byte)((aAdrs >> 16) & 0xff));
        aFileData.Add ((byte)((aAdrs >> 8) & 0xff));
        aFileData.Add ((byte)(aAdrs & 0xff));
        aFileData.Add ((byte)((mData [aAdrs] >> 8) & 0xff));
        aFileData.Add ((byte)(mData [aAdrs] & 0xff));
        aAdrs++;
      }
      File.WriteAllBytes (fname, aFileData.ToArray ());
      return true;
    }

    public static bool SaveHanaEqParam(string fname)
    {
        List<byte> aFileData = new List<byte>();
        aFileData.AddRange(mOneFileKeyword);
        aFileData.Add((byte)(mAppVer.Major * 16 + mAppVer.Minor));
        aFileData.Add((byte)(mAppVer.Build * 16 + mAppVer.Revision));
        // Writes 14 consecutive addresses from the left top and 14 from the right top, 28 records
        // in all.
        int aAdrs = MidiAdrs.HANAMICHI_EQ_L_TOP;
        for (int i = 0; i < 14; i++)
        {
            aFileData.Add((byte)((aAdrs >> 24) & 0xff));
            aFileData.Add((byte)((aAdrs >> 16) & 0xff));
            aFileData.Add((byte)((aAdrs >> 8) & 0xff));
            aFileData.Add((byte)(aAdrs & 0xff));
            aFileData.Add((byte)((mData[aAdrs] >> 8) & 0xff));
            aFileData.Add((byte)(mData[aAdrs] & 0xff));
            aAdrs++;
        }
        aAdrs = MidiAdrs.HANAMICHI_EQ_R_TOP;
        for (int i = 0; i < 14; i++)
        {
            aFileData.Add((byte)((aAdrs >> 24) & 0xff));
            aFileData.Add((byte)((aAdrs >> 16) & 0xff));
            aFileData.Add((byte)((aAdrs >> 8) & 0xff));
            aFileData.Add((byte)(aAdrs & 0xff));
            aFileData.Add((byte)((mData[aAdrs] >> 8) & 0xff));
            aFileData.Add((byte)(mData[aAdrs] & 0xff));
            aAdrs++;
        }
        File.WriteAllBytes(fname, aFileData.ToArray());
        return true;
    }

    public static bool LoadAllParam (string fname)
    {
      byte [] aLoad = File.ReadAllBytes (fname);
      // The returned index points just past the keyword and version bytes, or is -1 if the header
      // was rejected. The same call sets mFileVer for the test below.
      int aIdx = CheckFileHeader (aLoad, mAllFileKeyword);
      if (aIdx < 0) {
        return false;
      } else if (mFileVer < 0x1100) {
        //  all handled by v1000 because old version
        var aRes = MessageBox.Show (
                "This file is for old version." + Environment.NewLine +
                "So, cannot load perfectly." + Environment.NewLine +
                "Are you sure to load this file?",
                "Cannot load perfectly", 
                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning );
        if (aRes == DialogResult.OK) {
          return LoadAll_V1000 (aIdx, aLoad);
        } else {
          return false;
        }
      }
      while (aIdx < aLoad.Length) {
        int aAdrs = aLoad [aIdx++] << 24;
        aAdrs += aLoad [aIdx++] << 16;
        aAdrs += aLoad [aIdx++] << 8;
        aAdrs += aLoad [aIdx++];
        // Preset area records are stepped over, value bytes included, so presets are never
        // overwritten from a file. User area records do load.
        if (aAdrs >= MidiAdrs.PRESET1_AREA && aAdrs < MidiAdrs.USER1_AREA) {
          // Signed Parameter - with load
          aIdx += 2;
          continue;
        }
        ushort aData = (ushort)(aLoad [aIdx++] << 8);
        aData += aLoad [aIdx++];
        // The value bytes were already consumed above, so skipping here leaves the read position
        // aligned.
        if (aAdrs >= MidiAdrs.SYS_EQ_BLOCK_TOP && aAdrs <= MidiAdrs.SYS_EQ_BLOCK_END) {
          continue;
        }
        // Addresses not present in mData are ignored rather than added.
        if (mData.ContainsKey (aAdrs) == true) {
          mData [aAdrs] = aData;
        }
      }
      return true;
    }

    private static bool LoadAll_V1000 (int idx, byte[] loadData)
    {
      while (idx < loadData.Length) {
        int aAdrs = loadData [idx++] << 24;
        aAdrs += loadData [idx++] << 16;
        aAdrs += loadData [idx++] << 8;
        aAdrs += loadData [idx++];
        if (aAdrs >= MidiAdrs.PRESET1_AREA && aAdrs < MidiAdrs.USER1_AREA) {
          // Signed Parameter - with load
          idx += 2;
          continue;
        }
        if (aAdrs >= MidiAdrs.SYS_EQ_BLOCK_TOP && aAdrs <= MidiAdrs.SYS_EQ_BLOCK_END) {
          idx += 2;
          continue;
        }
        // Older files also skip system EQ and control block records, and each skipped record steps
        // past its two value bytes.
        if (aAdrs >= MidiAdrs.CONTROL_BLOCK_TOP && aAdrs <= MidiAdrs.CONTROL_BLOCK_END) {
          idx += 2;
          continue;
        }
        ushort aData = (ushort)(loadData [idx++] << 8);
        aData += loadData [idx++];
        aAdrs = AdrsConv_V1000 (aAdrs);
        if (mData.ContainsKey (aAdrs) == true) {
          mData [aAdrs] = aData;
          // In the older layout one value fed both effect ranges, so a mic effect value is also
          // copied to the address 0x100 above it.
          if ((aAdrs & 0x7f7f) >= MidiAdrs.MIC_EFCT_TOP && (aAdrs & 0x7f7f) <= MidiAdrs.MIC_EFCT_END) {
            mData [aAdrs + 0x100] = aData;
          }
        }
      }
      return true;
    }

    private static int AdrsConv_V1000(int adrs)
    {
      int aBase;
      // The range test uses the masked address, and the upper area bits are kept as aBase. For
      // example, 0x5100 becomes 0x5201, and an area-prefixed 0x5100 keeps its prefix. Addresses
      // with no table entry are returned unchanged.
      int aAdrs = adrs & 0x7f7f;
      if (aAdrs >= MidiAdrs.ECHO_PARAM_TOP && aAdrs <= MidiAdrs.ECHO_OLD_CUSTOM_END) {
        aBase = adrs & 0x7f7f0000;
        if (mEchoCnvTbl.ContainsKey (aAdrs)) {
          adrs = aBase + mEchoCnvTbl [aAdrs];
        }
      }
      return adrs;
    }

    // convert for old version
    private static Dictionary<int, int> mEchoCnvTbl = new Dictionary<int, int> ()
    {
        {0x5008, 0x5200},
        {0x5009, 0x5221},
        {0x500a, 0x5222},
        {0x500b, 0x5240},
        {0x500c, 0x5252},
        {0x5100, 0x5201},
        {0x5101, 0x5241},
        {0x5104, 0x5205},
        {0x5150, 0x5220},
        {0x5153, 0x5223},
        {0x5154, 0x5224},
        {0x5155, 0x5225},
        {0x5156, 0x5226},
        {0x5157, 0x5227},
        {0x5158, 0x5228},
        {0x5159, 0x5229},
        {0x515a, 0x522a},
        {0x5161, 0x5251},
        {0x5163, 0x5253},
        {0x5166, 0x5260},
        {0x5167, 0x5261},
        {0x5168, 0x5262},
        {0x5169, 0x5263},
        {0x516a, 0x5264},
        {0x516b, 0x5265},
        {0x516c, 0x5266},
        {0x516d, 0x5267},
        {0x516e, 0x5268},
        {0x516f, 0x5269},
        {0x5170, 0x526a},
        {0x5171, 0x526b},
        {0x5172, 0x526c},
        {0x5173, 0x526d},
        {0x5174, 0x526e},
    };

    private static int CheckFileHeader (byte [] dat, byte [] keyword)
    {
      int i = 0;
      bool fOK = true;
      // Compares as many leading bytes as the keyword has. With a 14-byte keyword, the first
      // record starts at index 16 after the two version bytes.
      for (i = 0; i < keyword.Length; i++) {
        if (keyword [i] != dat [i]) {
          fOK = false;
          break;
        }
      }
      if (fOK == false) {
        mFileVer = 0;
        MessageBox.Show ("The file cannot read.");
        return -1;
      }
      // Big-endian version word. Anything below 0x1000 is rejected.
      mFileVer = dat [i] * 256 + dat [i+1];
      i += 2;
      if (mFileVer < 0x1000) {
        MessageBox.Show ("This file cannot open." + Environment.NewLine +
                "The file version is too old.");
        return -1;
      }
      return i;
    }

    public static bool LoadParam (string fname, BLOCK_GROUP grp = BLOCK_GROUP.SCENE, int adrsOfst = 0)
    {
      byte [] aLoad = File.ReadAllBytes (fname);
      int aIdx = CheckFileHeader (aLoad, mOneFileKeyword);
      if (aIdx < 0) {
        return false;
      }
      int aAdrsTop, aAdrsEnd;
      // The group picks an inclusive address window. Any group without a case here, SCENE
      // included, uses the scene range.
      switch (grp)
      {
      case BLOCK_GROUP.SYSTEM:
        aAdrsTop = MidiAdrs.SYSTEM_BLOCK_TOP;
        aAdrsEnd = MidiAdrs.SYSTEM_BLOCK_END;
        break;
      case BLOCK_GROUP.SYSTEM_EQ:
        aAdrsTop = MidiAdrs.SYS_EQ_BLOCK_TOP;
        aAdrsEnd = MidiAdrs.SYS_EQ_BLOCK_END;
        break;
      case BLOCK_GROUP.SYSTEM_AF:
        aAdrsTop = MidiAdrs.STATIC_AF_BLOCK_TOP;
        aAdrsEnd = MidiAdrs.STATIC_AF_BLOCK_END;
        break;
      case BLOCK_GROUP.CHANNEL_EQ:
        aAdrsTop = MidiAdrs.OUTPUT_EQ_BLOCK_TOP;
        aAdrsEnd = MidiAdrs.OUTPUT_EQ_BLOCK_END;
        break;
      case BLOCK_GROUP.ECHO:
        aAdrsTop = MidiAdrs.ECHO_PARAM_TOP;
        aAdrsEnd = MidiAdrs.ECHO_PARAM_END;
        break;
      case BLOCK_GROUP.SCENE_MIC:
        aAdrsTop = MidiAdrs.MIC_EFCT_TOP;
        aAdrsEnd = MidiAdrs.MIC_EFCT_END;
        break;
      case BLOCK_GROUP.SCENE_MUSIC:
        aAdrsTop = MidiAdrs.MUSIC_EFCT_TOP;
        aAdrsEnd = MidiAdrs.MUSIC_EFCT_END;
        break;
      default:
        aAdrsTop = MidiAdrs.SCENE_PARAM_TOP;
        aAdrsEnd = MidiAdrs.SCENE_PARAM_END;
        break;
      }
      while (aIdx < aLoad.Length) {
        int aAdrs = aLoad [aIdx++] << 24;
        aAdrs += aLoad [aIdx++] << 16;
        aAdrs += aLoad [aIdx++] << 8;
        aAdrs += aLoad [aIdx++];
        // Records inside the window are stored at adrsOfst + address, which targets a memory area
        // when the offset is non-zero. Records outside it are skipped.
        if (aAdrs >= aAdrsTop && aAdrs <= aAdrsEnd) {
          ushort aDat = (ushort)(aLoad [aIdx++] << 8);
          aDat += aLoad [aIdx++];
          if (mData.ContainsKey (adrsOfst + aAdrs) == true) {
            mData [adrsOfst + aAdrs] = aDat;
          }
        } else {
          aIdx += 2;
        }
      }
      return true;
    }

    public static bool LoadRacParam (string fname)
    {
      byte [] aLoad = File.ReadAllBytes (fname);
      int aIdx = CheckFileHeader (aLoad, mOneFileKeyword);
      if (aIdx < 0) {
        return false;
      }
      // No range filtering is done here: every record whose address already exists in mData is
      // loaded.
      while (aIdx < aLoad.Length) {
        int aAdrs = aLoad [aIdx++] << 24;
        aAdrs += aLoad [aIdx++] << 16;
        aAdrs += aLoad [aIdx++] << 8;
        aAdrs += aLoad [aIdx++];
        ushort aDat = (ushort)(aLoad [aIdx++] << 8);
        aDat += aLoad [aIdx++];
        if (mData.ContainsKey (aAdrs) == true) {
          mData [aAdrs] = aDat;
        }
      }
      return true;
    }

    // Send Parameters
    public static void PutMidiByBlock (BLOCK_GROUP grp = BLOCK_GROUP.SCENE,
                                       int adrsOfst = 0,
                                       bool fTmpReset = false)
    {
      int i, j;
      int aAdrsTop, aAdrsEnd;
      switch (grp)
      {
      case BLOCK_GROUP.REMOCON:
        aAdrsTop = MidiAdrs.REMOCON_BLOCK_TOP;
        aAdrsEnd = MidiAdrs.REMOCON_BLOCK_END;
        break;
      case BLOCK_GROUP.SYSTEM:
        aAdrsTop = MidiAdrs.SYSTEM_BLOCK_TOP;
        aAdrsEnd = MidiAdrs.SYSTEM_BLOCK_END;
        break;
      case BLOCK_GROUP.SYSTEM_EQ:
        aAdrsTop = MidiAdrs.SYS_EQ_BLOCK_TOP;
        aAdrsEnd = MidiAdrs.SYS_EQ_BLOCK_END;
        break;
      case BLOCK_GROUP.SYSTEM_AF:
        aAdrsTop = MidiAdrs.STATIC_AF_BLOCK_TOP;
        aAdrsEnd = MidiAdrs.STATIC_AF_BLOCK_END;
        break;
      case BLOCK_GROUP.CHANNEL_EQ:
        aAdrsTop = MidiAdrs.OUTPUT_EQ_BLOCK_TOP;
        aAdrsEnd = MidiAdrs.OUTPUT_EQ_BLOCK_END;
        break;
      case BLOCK_GROUP.ECHO:
        aAdrsTop = MidiAdrs.ECHO_PARAM_TOP;
        aAdrsEnd = MidiAdrs.ECHO_PARAM_END;
        break;
      case BLOCK_GROUP.SCENE_MIC:
        aAdrsTop = MidiAdrs.MIC_EFCT_TOP;
        aAdrsEnd = MidiAdrs.MIC_EFCT_END;
        break;
      case BLOCK_GROUP.SCENE_MUSIC:
        aAdrsTop = MidiAdrs.MUSIC_EFCT_TOP;
        aAdrsEnd = MidiAdrs.MUSIC_EFCT_END;
        break;
      default:
        aAdrsTop = MidiAdrs.SCENE_PARAM_TOP;
        aAdrsEnd = MidiAdrs.SCENE_PARAM_END;
        break;
      }
      List <byte> aData = new List<byte> ();
      // The loop stops at the first CONTROL block. Each earlier block uses the next block's prmIdx
      // as its end, so a later block must follow it.
      for (i = 0; i < mBlockInfo.Count; i++) {
        if (mBlockInfo [i].group == "CONTROL") {
          return;   // break and return ===>
        }
        aData.Clear ();
        int aAdrs = mPrmList [mBlockInfo [i].prmIdx].adrs;
        int aNextAdrs = aAdrs;
        // A block is sent only if its first parameter's address lies in the chosen window.
        if (aAdrs >= aAdrsTop && aAdrs <= aAdrsEnd) {
          int aMax = mBlockInfo [i + 1].prmIdx;
          // For example, parameters at 0x10 (size 2), 0x12 (size 1) and 0x20 give one message at
          // 0x10 carrying three bytes. The gap before 0x20 then starts a second message.
          for (j = mBlockInfo [i].prmIdx; j < aMax; j++ ) {
            // A gap in the addresses ends the current SysEx message, and a new message starts at
            // the next address. aNextAdrs tracks the address expected after the bytes collected so
            // far.
            if (mPrmList [j].adrs != aNextAdrs) {
              // 1～2 block cut
              if (fTmpReset == true) {
                // With fTmpReset, values are read from the offset area but sent to the base
                // address, so a stored scene can be pushed as the live one.
                MIDIOut.SendSysEx (aAdrs, aData.ToArray ());
              } else {
                MIDIOut.SendSysEx (adrsOfst + aAdrs, aData.ToArray ());
              }
              aData.Clear ();
              aAdrs = mPrmList [j].adrs;
              aNextAdrs = aAdrs;
            }
            ushort aDat = mData [adrsOfst + mPrmList [j].adrs];
            if (mPrmList [j].size == 2) {
              aData.Add((byte)(aDat >> 7));
              aData.Add ((byte)(aDat & 0x7f));
              aNextAdrs += 2;
            } else {
              aData.Add ((byte)(aDat & 0x7f));
              aNextAdrs += 1;
            }
          }
          if (fTmpReset == true) {
            MIDIOut.SendSysEx (aAdrs, aData.ToArray ());
          } else {
            MIDIOut.SendSysEx (adrsOfst + aAdrs, aData.ToArray ());
          }
          aData.Clear ();
          // Pauses 20 ms after each block's messages before the next block.
          Thread.Sleep (20);
        }
      }
    }

    public static string GetFileBlockName (string fname, BLOCK_GROUP blk)
    {
      string aBlk = "";
      byte [] aLoad = File.ReadAllBytes (fname);
      int aIdx = CheckFileHeader (aLoad, mOneFileKeyword);
      if (aIdx < 0) {
        return aBlk;
      }
      int aAdrsTop, aAdrsEnd;
      // The name is read from a fixed address range, echo or scene, and one character is taken per
      // record.
      if (blk == BLOCK_GROUP.ECHO) {
        aAdrsTop = MidiAdrs.ECHO_PARAM_TOP;
        aAdrsEnd = 0x5007;
      } else {
        aAdrsTop = 0x0;
        aAdrsEnd = 0x000b;
      }
      while (aIdx < aLoad.Length) {
        int aAdrs = aLoad [aIdx++] << 24;
        aAdrs += aLoad [aIdx++] << 16;
        aAdrs += aLoad [aIdx++] << 8;
        aAdrs += aLoad [aIdx++];
        if (aAdrs >= aAdrsTop && aAdrs <= aAdrsEnd) {
          // Only the low value byte becomes a character, and the high byte is skipped.
          aIdx += 1;
          aBlk += (char)aLoad [aIdx++];
        } else {
          if (aAdrs > aAdrsEnd) {
            // addresses are sorted, so stop past the name area
            break;
          }
          aIdx += 2;
        }
      }
      return aBlk;
    }

    public static bool SceneEchoChange (int num, bool fEcho)
    {
      int aOfst;
      // Slots 0-8 are preset areas and 9 onward are user areas. For example, num 10 selects
      // USER1_AREA + 1 * MEM_AREA_OFST.
      if (num < 9) {
        aOfst = MidiAdrs.PRESET1_AREA + num * MidiAdrs.MEM_AREA_OFST;
      } else {
        aOfst = MidiAdrs.USER1_AREA + (num - 9) * MidiAdrs.MEM_AREA_OFST;
      }
      int aSceneTop = fEcho? mEchoPrmTop : mScenePrmTop;
      int aSceneEnd = fEcho? mEchoPrmEnd : mScenePrmEnd;
      int aScnOfst = fEcho ? MidiAdrs.ECHO_PARAM_TOP : 0;
      // A zero at the area's first scene or echo address counts as an empty slot, so nothing is
      // copied and false is returned.
      if (mData [aOfst + aScnOfst] == 0) {
        return false;
      }
      // Copies each stored value from the slot into the live base address.
      for (int i = aSceneTop; i <= aSceneEnd; i++) {
        int t = mPrmList [i].adrs;
        mData [t] = mData [t + aOfst];
      }
      return true;
    }

    public static void SceneEchoSave (int num, bool fEcho)
    {
      // Unlike SceneEchoChange, num here is already the user slot index, with no -9 shift. Live
      // values are copied into that slot.
      int aOfst = MidiAdrs.USER1_AREA + num * MidiAdrs.MEM_AREA_OFST;
      int aSceneTop = fEcho ? mEchoPrmTop : mScenePrmTop;
      int aSceneEnd = fEcho ? mEchoPrmEnd : mScenePrmEnd;
      for (int i = aSceneTop; i <= aSceneEnd; i++) {
        int t = mPrmList [i].adrs;
        mData [t + aOfst] = mData [t];
      }
    }

    public static bool CheckSceneEchoModify (int num, bool fEcho)
    {
      int aOfst;
      if (num < 9) {
        aOfst = MidiAdrs.PRESET1_AREA + num * MidiAdrs.MEM_AREA_OFST;
      } else {
        aOfst = MidiAdrs.USER1_AREA + (num - 9) * MidiAdrs.MEM_AREA_OFST;
      }
      int aSceneTop = fEcho? mEchoPrmTop : mScenePrmTop;
      int aSceneEnd = fEcho? mEchoPrmEnd : mScenePrmEnd;
      // Returns true at the first parameter whose live value differs from the slot's stored copy,
      // and false if all match.
      for (int i = aSceneTop; i <= aSceneEnd; i++) {
        int t = mPrmList [i].adrs;
        if (mData [t + aOfst] != mData [t]) {
          return true;
        }
      }
      return false;
    }
  }
}
