/*
 * Reads and checks a binary firmware pack holding MPM, PSM and DRVM firmware, exposes their
 * versions, and judges them against a device's installed versions. Create first calls ReadHeader,
 * which marshals the fixed-size header into tagHeader and checks its identifier, header version
 * and CRC-64, and can also check that each firmware's bytes are present. Create then takes name,
 * date and status from a server pack matched by MD5 hash, or from file metadata, and takes the MPM
 * version from a string in the header or else from a build number found in the filename or that
 * pack. CalcIsCompatible sets the flags that IsCompatibleWith later returns, so it must run first;
 * SetUpdateType compares the pack with current versions.
 */
namespace OBDETO.RC5
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using System.IO;
  using System.Linq;
  using System.Runtime.InteropServices;
  using System.Text.RegularExpressions;
  using System.Xml.Serialization;
  using Data;
  using Localization;
  using CYDENOR.Common;
  using MellaVan.Data;
  using MellaVan.Data.DAL;
  using MellaVan.Data.Dto;

  public class RC5FirmwarePack : FirmwarePackBase
  {
    #region Static

    /// <summary>
    /// ReadHeader accepts a header version only when its major equals this value and its minor is
    /// at most HEADER_VERSION_MINOR, so 1.0 to 1.2 pass and 1.3 or 2.0 throw.
    /// </summary>
    private const int HEADER_VERSION_MAJOR = 1;
    private const int HEADER_VERSION_MINOR = 2;
    /// <summary>
    /// Seed passed to Crc64.Compute when ReadHeader checks the header CRC; every bit starts set.
    /// </summary>
    private const ulong INITIALCRC = 0xFFFFFFFFFFFFFFFFUL;

    /// <summary>
    /// ReadHeader compares the header's three Ident bytes with this array using SequenceEqual and
    /// throws on any difference.
    /// </summary>
    private static byte[] IDENTSTRING = new byte[] { 84, 69, 76 };

    /// <summary>
    /// Supported soft types in firmware package
    /// </summary>
    private static eSoftTypes[] Supported = new eSoftTypes[] { eSoftTypes.FW_MPM, eSoftTypes.FW_PSM, eSoftTypes.FW_DRVM };

    /// <summary>
    /// Maps an MPM minor number under major 2 to the lowest full version that passes the device-id
    /// check. For device 12050 with MPM 2.61.4 the minimum is 2.61.5, so the check fails; 2.61.5
    /// passes, and a minor not listed here, such as 59, is not restricted.
    /// </summary>
    private static Dictionary<Int32, String> FwMinor_x_12kMinSupport = new Dictionary<Int32, String>
      {
        { 45, "2.45.4" },
        { 50, "2.50.3" },
        { 54, "2.54.1" },
        { 55, "2.55.7" },
        { 56, "2.56.21" },
        { 58, "2.58.18" },
        { 60, "2.60.6" },
        { 61, "2.61.5" },
        { 62, "2.62.9" }
      };

    #endregion Static

    #region Properties
    /// <summary>
    /// Set by Create, either from the header's version string or rebuilt from header major and
    /// minor plus a build number; Create also copies it to the base Version.
    /// </summary>
    public Version MPMver { get; private set; }
    public Version PSMver { get; private set; }
    public Version DRVMver { get; private set; }

    /// <summary>
    /// These flags are set only by CalcIsCompatible and stay false until it has run.
    /// </summary>
    [XmlIgnore]
    public Boolean CompatibleWithDeviceID { get; private set; }

    [XmlIgnore]
    public Boolean IsMPMCompatible { get; private set; }

    [XmlIgnore]
    public Boolean IsDRVMCompatible { get; private set; }

    [XmlIgnore]
    public Boolean IsPSMCompatible { get; private set; }

    #endregion Properties

    #region Public

    /// <summary>
    /// Checks each module and the device id, adds a critical error for each failing part, and
    /// returns true only if all four flags are true. The MPM check reads the pack's own MPMver,
    /// whose major must be 2; PSM and DRVM pass when the device's major equals the pack's, so
    /// device PSM 8.52 with pack 8.x passes and with pack 9.x fails.
    /// </summary>
    public Boolean CalcIsCompatible(UInt32 deviceId, Version mpmVer, Version psmVer, Version drvmVer, eLangs lang)
    {
      if (mpmVer == null) { throw new ArgumentNullException("mpmVer"); }
      if (psmVer == null) { throw new ArgumentNullException("psmVer"); }
      if (drvmVer == null) { throw new ArgumentNullException("drvmVer"); }

      this.ClearCompatibilityErrors();

      // MPM
      IsMPMCompatible = (MPMver.Major == 2);
      if (!IsMPMCompatible)
      {
        AddCriticalCompatibilityError(eSoftTypes.FW_MPM, Helper.Fill(T.must_be____.Get(lang, false), 2));
      };

      // PSM
      IsPSMCompatible = (psmVer.Major == PSMver.Major);
      if (!IsPSMCompatible)
      {
        AddCriticalCompatibilityError(eSoftTypes.FW_PSM, Helper.Fill(T.must_be____.Get(lang, false), psmVer.Major));
      }

      // DRVM
      IsDRVMCompatible = (drvmVer.Major == DRVMver.Major);
      if (!IsDRVMCompatible)
      {
        AddCriticalCompatibilityError(eSoftTypes.FW_DRVM, Helper.Fill(T.must_be____.Get(lang, false), drvmVer.Major));
      }

      // check device Id compatibility
      // 12000 -> 12096
      CompatibleWithDeviceID = true;
      // The device-id check runs only for ids of 12000 and above, MPM major 2 and a listed minor;
      // otherwise CompatibleWithDeviceID stays true. Device 12000 with MPM 2.56.20 meets minimum
      // 2.56.21 and fails; device 11999 skips the check.
      if (deviceId >= 12000 && MPMver.Major == 2 && FwMinor_x_12kMinSupport.ContainsKey(MPMver.Minor))
      {
        var mpm12kMin = new Version(FwMinor_x_12kMinSupport[MPMver.Minor]);
        CompatibleWithDeviceID = (MPMver >= mpm12kMin);
        if (!CompatibleWithDeviceID)
        {
          AddCriticalCompatibilityError(eSoftTypes.FW_MPM, "Incompatible by DeviceID (12000 limit)");
        }
      }

      return IsMPMCompatible && CompatibleWithDeviceID && IsPSMCompatible && IsDRVMCompatible;
    }

    /// <summary>
    /// Returns the flag from the latest CalcIsCompatible call, so all three are false before it
    /// runs; any other type throws.
    /// </summary>
    public override bool IsCompatibleWith(eSoftTypes type)
    {
      switch (type)
      {
        case eSoftTypes.FW_MPM:
          return IsMPMCompatible;

        case eSoftTypes.FW_PSM:
          return IsPSMCompatible;

        case eSoftTypes.FW_DRVM:
          return IsDRVMCompatible;

        default:
          throw new Exception(Helper.Fill("Unknown type={0} for compatibility check", type));
      }
      ;
    }

    /// <summary>
    /// Formats the stored version through RC5Helper.VerToUIString; types not listed throw instead
    /// of returning an empty string.
    /// </summary>
    public override string GetVersion(eSoftTypes type)
    {
      switch (type)
      {
        // SW_ACS and the pack's firmware (Firmware) are reported with the MPM version.
        case eSoftTypes.SW_ACS:
        case eSoftTypes.Firmware:
        case eSoftTypes.FW_MPM:
          return RC5Helper.VerToUIString(eSoftTypes.FW_MPM, MPMver, true);

        case eSoftTypes.FW_PSM:
          return RC5Helper.VerToUIString(eSoftTypes.FW_PSM, PSMver, true);

        case eSoftTypes.FW_DRVM:
          return RC5Helper.VerToUIString(eSoftTypes.FW_DRVM, DRVMver, true);

        default:
          throw new Exception(Helper.Fill("Can't get version of {0}", type));
      }
      ;
    }

    public override eSoftTypes[] GetSupportedTypes()
    {
      // Returns the shared static array itself, so a caller changing an element changes it for
      // every instance.
      return Supported;
    }

    /// <summary>
    /// Determines UpdateType by comparing versions (see inner logic for UpdateType types and constraints!!!)
    /// </summary>
    /// <param name="curMPMver"></param>
    /// <param name="curPSMver"></param>
    /// <param name="curDRVMver"></param>
    public void SetUpdateType(Version curMPMver, Version curPSMver, Version curDRVMver)
    {
      // Upgrade when the pack's MPM is newer, or when MPM is equal and PSM or DRVM is newer. With
      // current 2.61.5, 8.52, 7.11, a pack of 2.61.5, 8.53, 7.11 gives Upgrade, and an identical
      // pack gives Downgrade.
      if (MPMver > curMPMver || ((MPMver == curMPMver) && ((PSMver > curPSMver) || (DRVMver > curDRVMver))))
      {
        base.UpdateType = eUpdateTypes.Upgrade;
      }

      // This check runs only when the upgrade check fails, so an equal MPM version ends as
      // Downgrade only when neither PSM nor DRVM is newer. If neither branch runs, UpdateType keeps its
      // earlier value.
      else if (MPMver <= curMPMver)
      {
        base.UpdateType = eUpdateTypes.Downgrade;
      };
    }
    #endregion Public

    #region Static factory

    /// <summary>
    /// File extension
    /// </summary>
    public static string EXT { get { return ".bin"; } }

    /// <summary>
    /// From filename like 2016-12-20_11-43-40_MPMv2.61.6_PSMv8.52_DRVMv7.11_Pack4.3(f:12416).bin
    /// returns build number from MPMv2.61.6 part
    /// </summary>
    /// <param name="filename">Firmware Pack filename without extension</param>
    /// <param name="date">Returns CYDENOR date instead of File date</param>
    private static Int32? ParseMPMbuild_1(string filename, out DateTime? date)
    {
      // Cleared first so every return, including the swallowed-exception path, leaves date
      // defined.
      date = null;

      // Expects a date and time, then MPM with three parts, PSM and DRVM with two, then Pack
      // digit.digit. For the filename in the summary, group 1 is 2016-12-20_11-43-40 and group 2
      // is 2.61.6, giving build 6.
      String pattern = @"(\d{4}\-\d{2}\-\d{2}_\d{1,2}\-\d{1,2}\-\d{1,2})_MPMv(\d{1,2}\.\d{1,3}\.\d{1,3})_PSMv(\d{1,2}\.\d{1,3})_DRVMv(\d{1,2}\.\d{1,3})_Pack\d{1}\.\d{1}";
      if (Regex.IsMatch(filename, pattern))
      {
        Match m = Regex.Match(filename, pattern);
        // Errors from ParseExact or the Version constructor are caught and give null; date keeps
        // any value already parsed.
        try
        {
          string str = m.Groups[1].Value;
          date = DateTime.ParseExact(str, "yyyy-MM-dd_HH-mm-ss", CultureInfo.InvariantCulture);

          var mpmVer = new Version(m.Groups[2].Value);
          // Build is -1 for a two-part version, so this only passes when a third part is present.
          if (mpmVer.Build >= 0)
          {
            return mpmVer.Build;
          }
        }
        catch (Exception) { }
      }

      return null;
    }

    /// <summary>
    /// Takes the text between the last '(' and the last ')', splits it on '_' and reads the first
    /// piece as a version. From "(2.61.6_x)" it returns 6; from "(f:12416)" the Version constructor
    /// throws and null is returned.
    /// </summary>
    private static Int32? ParseMPMbuild_2(string filename)
    {
      Int32 s = filename.LastIndexOf('(');
      Int32 e = filename.LastIndexOf(')');

      // s must be above zero, so a '(' at the very start is not used; e > s keeps the substring
      // length non-negative, and "()" gives an empty string that is skipped.
      if (s > 0 && e > 0 && e > s)
      {
        var substr = filename.Substring(s + 1, e - s - 1);

        if (!String.IsNullOrEmpty(substr))
        {
          String[] parts = substr.Split(new Char[] { '_' });

          try
          {
            var mpmVer = new Version(parts[0]);
            if (mpmVer.Build >= 0)
            {
              return mpmVer.Build;
            }
          }
          catch (Exception) { }
        }
      }

      return null;
    }

    /// <summary>
    /// Uses the first FW_MPM item of the matched pack and keeps only digits and dots in its version
    /// text, so "v2.61.6b" becomes "2.61.6" and gives 6. The Version constructor is not wrapped in
    /// try here, so its exceptions reach Create.
    /// </summary>
    private static Int32? GetMPMbuildFromMetabase(SoftPackDto pack)
    {
      if (pack == null || pack.Items == null || pack.Items.Count == 0) { return null; }

      var pIt = pack.Items.FirstOrDefault(o => o.TypeId == eSoftTypes.FW_MPM);

      if (pIt != null && !Helper.IsEmpty(pIt.VersionStr))
      {
        var regex = new Regex("[^0-9\\.]");
        String ver = regex.Replace(pIt.VersionStr, "");
        var mpmVer = new Version(ver);

        if (mpmVer.Build >= 0)
        {
          return mpmVer.Build;
        }
      }

      return null;
    }

    /// <summary>
    /// Creates a new <see cref="RC5FirmwarePack"/>
    /// </summary>
    /// <param name="path"> Full path to input file</param>
    /// <param name="softPacks">
    /// List of available on server soft packages
    /// (we try to find package with the same MD5 with output soft name)
    /// </param>
    public static RC5FirmwarePack Create(String path, List<SoftPackDto> softPacks = null, Boolean checkFWsSize = true)
    {
      // Runs before anything else so an unreadable or invalid file throws before a pack object is
      // built.
      var header = ReadHeader(path, checkFWsSize);

      RC5FirmwarePack res = new RC5FirmwarePack();

      res.Path = path;
      res.Filename = System.IO.Path.GetFileNameWithoutExtension(path);

      // try to find soft in metabase by hash
      SoftPackDto sp = null;
      if (softPacks != null)
      {
        // The file is hashed only when a list is passed; the match must be an RC5 pack with a
        // non-empty stored hash.
        String hash = Helper.CalcFileMD5Hash(path);
        sp = softPacks.FirstOrDefault(o => o.DevSeriesId == eDevSeries.RC5 && Helper.IsNotEmpty(o.FileHash) && Helper.StrCmpI(o.FileHash, hash));
      }

      // parse package
      if (sp != null)
      {
        res.Name = sp.Name;
        res.Date = sp.BuildDate;
        res.Status = sp.StatusId;
      }
      else
      {
        FileInfo fi = new FileInfo(path);
        // Takes the earlier of the two times, since a copied file can have a creation time later
        // than its last write time.
        res.Date = (fi.LastWriteTime < fi.CreationTime) ? fi.LastWriteTime : fi.CreationTime;
        res.Name = res.Filename;
      }

      // firmware version
      res.MPMver = header.ParseMPMVersion();
      // Without a version string, the build comes from the dated filename pattern, then the
      // parentheses, then the matched pack, and is 0 if all fail; major and minor always come from
      // the header. Header 2.61 with "_MPMv2.61.6_" in the name gives 2.61.6.
      if (res.MPMver == null)
      {
        DateTime? d;
        Int32? buildNumber = ParseMPMbuild_1(res.Filename, out d);

        // try parse filename
        if (buildNumber == null)
        {
          buildNumber = ParseMPMbuild_2(res.Filename);
          // file name doesn't have build number
          if (buildNumber == null)
          {
            buildNumber = GetMPMbuildFromMetabase(sp);
          }
        }
        res.MPMver = new Version(header.MPM.Version.Major, header.MPM.Version.Minor, buildNumber ?? 0);
        // A date parsed from the filename replaces whichever date was set above.
        if (d != null) { res.Date = d.Value; }
      }
      // PSM and DRVM keep only header major and minor with build 0; DRVMReserv is checked by
      // ReadHeader but gives no version.
      res.PSMver = new Version(header.PSM.Version.Major, header.PSM.Version.Minor, 0);
      res.DRVMver = new Version(header.DRVMWork.Version.Major, header.DRVMWork.Version.Minor, 0);
      res.Version = res.MPMver;

      return res;
    }
    #endregion Static Factory

    #region http://www.codeproject.com/Articles/34388/Reading-and-Writing-Binary-File-Structures-in-C
    /// <summary>
    /// Table-driven CRC-64 over bytes in order: each step XORs the low byte of crc with the input
    /// byte to pick a Table entry, then XORs it with crc shifted right by 8. No final XOR is
    /// applied, and the crc argument lets a caller seed the value or continue an earlier run.
    /// </summary>
    private class Crc64
    {
      #region Private Fields (1)

      private static readonly UInt64[] Table =
     {
        0ul,
        8851949072701294969ul,
        17703898145402589938ul,
        10333669153493130123ul,
        13851072938616403599ul,
        13465927519055396854ul,
        3857338458010461309ul,
        5715195658523061508ul,
        12333367839138578037ul,
        15127763206205961996ul,
        6816212484437830791ul,
        2612226237385041406ul,
        7714676916020922618ul,
        1281407202545942915ul,
        11430391317046123016ul,
        16463076249205199729ul,
        9009731685717012353ul,
        563108230357313272ul,
        9851657908567506291ul,
        17465080730062222346ul,
        13632424968875661582ul,
        14404880506683019383ul,
        5224452474770082812ul,
        3627802401766982277ul,
        15429353832041845236ul,
        12463821128841762957ul,
        2562814405091885830ul,
        6433535930597116543ul,
        1592294032496338811ul,
        7836410910743637506ul,
        16404387395731993993ul,
        11056451039949864176ul,
        18019463371434024706ul,
        9280105458721969787ul,
        1126216460714626544ul,
        8464919223366468745ul,
        4190910634541279629ul,
        4679640014836523252ul,
        14959263154764675967ul,
        13060872525739979270ul,
        5852729821509460343ul,
        3161916214005835790ul,
        11856275032257016709ul,
        16019730051968187132ul,
        10448904949540165624ul,
        16994763621833383553ul,
        7255604803533964554ul,
        2191395843288271987ul,
        9734813498046853251ul,
        18285020776702097914ul,
        8262382231073956465ul,
        608425843627928328ul,
        5125628810183771660ul,
        4465764294926438261ul,
        12867071861194233086ul,
        14432195567501024647ul,
        3184588064992677622ul,
        6262709589572306831ul,
        15672821821487275012ul,
        11770576130456212861ul,
        17008134862606432377ul,
        10867599606483677440ul,
        1853769023980628619ul,
        7161174014982448114ul,
        16103423924954344815ul,
        11935289383220651030ul,
        3083341959784644509ul,
        5769757520242456292ul,
        2252432921429253088ul,
        7321251034957484697ul,
        16929838446732937490ul,
        10388307452745547883ul,
        8381821269082559258ul,
        1047727658635319907ul,
        9359280029673046504ul,
        18102965619612993681ul,
        13000435797616977301ul,
        14894146905688698092ul,
        4745161141923116903ul,
        4252033715651608094ul,
        11705459643018920686ul,
        15612384854998895511ul,
        6323832428011671580ul,
        3250108949404244325ul,
        7082685524280996961ul,
        1770671381070249240ul,
        10951102161764411027ul,
        17087309740654948330ul,
        674072313427442843ul,
        8323419547594995170ul,
        18224423522563763817ul,
        9669888565606754064ul,
        14511209607067929108ul,
        12950765422787986285ul,
        4382791686576543974ul,
        5047054248884015519ul,
        2696289253709771373ul,
        6895947823530343188ul,
        15049839570318909599ul,
        12250835051042597350ul,
        16524764462147912930ul,
        11496477575961038235ul,
        1216851687255856656ul,
        7654800921679748969ul,
        10251257620367543320ul,
        17625884659327141217ul,
        8931528589852876522ul,
        84259039178430355ul,
        5655163293556783767ul,
        3792978414742418414ul,
        13532134484260726885ul,
        13912670750543257884ul,
        6369176129985355244ul,
        2502782282785952917ul,
        12525419179144613662ul,
        15495561035627234919ul,
        10978437246791527267ul,
        16321975555527844378ul,
        7920669638525335953ul,
        1671873238255513832ul,
        17531166746306175897ul,
        9913345878835194592ul,
        503231997654823275ul,
        8945175932061546514ul,
        3707538047961257238ul,
        5308515798192249967ul,
        14322348029964896228ul,
        13554501644362141341ul,
        10785157014839085493ul,
        17254666630495879372ul,
        6925536469308201799ul,
        1928669229005230654ul,
        6166683919569289018ul,
        3408106242218915395ul,
        11539515040484912584ul,
        15779741191858611377ul,
        4504865842858506176ul,
        4925828954283753145ul,
        14642502069914969394ul,
        12820884771576065099ul,
        18355716529793696079ul,
        9540007361421969462ul,
        796147016248169405ul,
        8202193697865996996ul,
        16763642538165118516ul,
        10555343349626187597ul,
        2095455317270639814ul,
        7479631577382337983ul,
        2926364910754730171ul,
        5928137516128508354ul,
        15937228569359352393ul,
        12102324735718361904ul,
        4867406749023426625ul,
        4131191115536978232ul,
        13131477498808912563ul,
        14763945261529023434ul,
        9490322283846233806ul,
        17972763431062038455ul,
        8504067431303216188ul,
        926884511990314309ul,
        8051711962477172407ul,
        1541670979892322254ul,
        11100683476643087429ul,
        16201132341218348348ul,
        12647664856023343160ul,
        15374718365700663617ul,
        6500217898808488650ul,
        2372580570961558451ul,
        14165371048561993922ul,
        13712881572587659707ul,
        3541342762140498480ul,
        5475551080882205513ul,
        337036156713721421ul,
        9112211761281881908ul,
        17374189211922025663ul,
        10071726351451997638ul,
        1348144626854885686ul,
        7524919785159454799ul,
        16646839095189990340ul,
        11375251796044276413ul,
        15171913658969673657ul,
        12129609824107054784ul,
        2827581646778391883ul,
        6766067242130363442ul,
        13374985906044110659ul,
        14070668113165684282ul,
        5489218623395763633ul,
        3960334819262667976ul,
        8765583373153087948ul,
        251615998827411637ul,
        10094108497768031038ul,
        17783882574922426951ul,
        5392578507419542746ul,
        3462768234654100899ul,
        13791895647060686376ul,
        14249064643987996497ul,
        10011129131143811669ul,
        17309264314385947436ul,
        9177858264896848039ul,
        398073508124084702ul,
        16284634862666717871ul,
        11179858319785628630ul,
        1463182455377365085ul,
        7968614284679676196ul,
        2433703374511713312ul,
        6565738749404456281ul,
        15309601843359497938ul,
        12587227855704700843ul,
        4025855981238586203ul,
        5550341738321543714ul,
        14010231419946703273ul,
        13309869690798280912ul,
        17863057179705753044ul,
        10177610780853122221ul,
        168518078356860710ul,
        8687094605961012831ul,
        11310326587113567534ul,
        16586241563491499095ul,
        7585956829484836828ul,
        1413790823389195941ul,
        6687492953022055329ul,
        2744609311697881816ul,
        12213303662187237715ul,
        15250927976100943914ul,
        12738352259970710488ul,
        14564578711588090529ul,
        5005564565571905834ul,
        4588929132448424019ul,
        8142317431333358935ul,
        731591227688682542ul,
        9606093343850471333ul,
        18417404465172059868ul,
        2012927990619293101ul,
        7005115709973351636ul,
        17176652871151048543ul,
        10702745209522052646ul,
        15841339277050671906ul,
        11605722277885901403ul,
        3343746476511027664ul,
        6106651831093618857ul,
        14830152191845028953ul,
        13193075276920315168ul,
        4071158715666679467ul,
        4803046671925235666ul,
        1006463995309646550ul,
        8588326435575524271ul,
        17890351864123093028ul,
        9412308762883553629ul,
        7415076095922514476ul,
        2035579357833339733ul,
        10617031596384499934ul,
        16829728831969243559ul,
        12024401134718426275ul,
        15854695815076877786ul,
        6012200567359213137ul,
        3006100283679606568ul,
     };

      #endregion Private Fields

      #region Public Methods (1)

      /// <summary>
      /// len limits the bytes used to the first len of s; a len above s.Length throws
      /// IndexOutOfRangeException.
      /// </summary>
      public static UInt64 Compute(byte[] s, int? len = null, UInt64 crc = 0)
      {
        for (int i = 0; i < (len ?? s.Length); i++)
        {
          crc = (Table[(Byte)(crc ^ s[i])] ^ (crc >> 8));
        }

        return crc;
      }

      #endregion Public Methods
    };

    /// <summary>
    /// Two single bytes, so major and minor each range 0 to 255.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct tagVersion
    {
      public Byte Major;
      public Byte Minor;
    };

    /// <summary>
    /// Shift is an absolute file offset and Size a byte count, as ReadHeader seeks from the start
    /// of the file. For MPM, Reserved holds the zero-terminated version string read by
    /// ParseMPMVersion; the per-firmware CRC is not checked in this class.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct tagFirmwareInfo
    {
      public UInt32 Size;
      public UInt32 Shift;
      public tagVersion Version;
      [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 256, ArraySubType = UnmanagedType.U1)]
      public Byte[] Reserved;
      public UInt64 CRC;
    }

    /// <summary>
    /// Field order and sizes must match the file exactly, because ReadHeader maps raw bytes onto
    /// this struct with Marshal.PtrToStructure and takes its length from Marshal.SizeOf. CRC must
    /// stay the last field, as the header check hashes every byte before it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct tagHeader
    {
      [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
      public Byte[] Ident;
      public tagVersion Version;
      public tagFirmwareInfo MPM;
      public tagFirmwareInfo PSM;
      public tagFirmwareInfo DRVMWork;
      public tagFirmwareInfo DRVMReserv;
      [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 1024, ArraySubType = UnmanagedType.U1)]
      public Byte[] Reserved;
      public UInt64 CRC;

      public Version ParseMPMVersion()
      {
        // A zero first byte means no string, and null sends Create to its filename fallback.
        if (MPM.Reserved[0] != 0)
        {
          string v = Helper.ToZeroTerminatedAsciiString(MPM.Reserved, ' ');
          if (!Helper.IsEmpty(v))
          {
            string[] vs = v.Split('.');
            // Fewer than five fields also returns null rather than throwing; a non-hex field
            // throws below.
            if (vs.Length >= 5)
            {
              UInt32[] ns = new UInt32[5];
              for (int i = 0; i < 5; i++)
              {
                UInt32 k = 0;
                if (UInt32.TryParse(vs[i], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out k))
                {
                  ns[i] = k;
                }
                else
                {
                  throw new Exception(Helper.Fill("Invalid MPM version \"{0}\", \"{1}\" must be hex value", v, vs[i]));
                }
              }
              // check numbers
              UInt32 major = ns[1]; UInt32 minor = ns[2]; UInt32 button = ns[3]; UInt32 build = ns[4];
              // Parsed major and minor must equal the header's binary version, so a mismatch makes
              // Create throw.
              if (this.MPM.Version.Major != major || this.MPM.Version.Minor != minor)
              {
                throw new Exception(Helper.Fill("MPM version mismatch: str=\"{0}\", header=\"{1}.{2}\"", v, this.MPM.Version.Major, this.MPM.Version.Minor));
              }
              // A build of 0 is left out, so the version reads as that of a pack without the string.
              return build > 0 ? new Version(Convert.ToInt32(major), Convert.ToInt32(minor), Convert.ToInt32(button), Convert.ToInt32(build))
                : new Version(Convert.ToInt32(major), Convert.ToInt32(minor), Convert.ToInt32(button));
            }
          }
        }
        return null;
      }
    }
    #endregion http://www.codeproject.com/Articles/34388/Reading-and-Writing-Binary-File-Structures-in-C

    #region Header reading

    /// <summary>
    /// Reads exactly Marshal.SizeOf(tagHeader) bytes from the start of the file; a shorter file
    /// throws before any parsing.
    /// </summary>
    internal static tagHeader ReadHeader(String path, Boolean checkFWsSize = true)
    {
      using (FileStream fs = File.OpenRead(path))
      {
        using (var br = new BinaryReader(fs))
        {
          Int32 headerLen = Marshal.SizeOf(typeof(tagHeader));

          var headerBytes = br.ReadBytes(headerLen);
          if (headerBytes.Length < headerLen) { throw new Exception("Couldn't read package header! Insufficient data length"); }

          // Pinning keeps the array still while PtrToStructure copies from its address; the handle
          // is freed once the copy exists.
          GCHandle gch = GCHandle.Alloc(headerBytes, GCHandleType.Pinned);
          var res = (tagHeader)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(tagHeader));
          gch.Free();

          // A wrong identifier throws before the version or CRC is checked.
          if (!res.Ident.SequenceEqual(IDENTSTRING)) { throw new Exception("Illigal binary file"); }

          if (!(res.Version.Major == HEADER_VERSION_MAJOR && res.Version.Minor <= HEADER_VERSION_MINOR))
          {
            throw new Exception("Not supported version of package file");
          }

          // CRC
          UInt64 crc = Crc64.Compute(headerBytes, headerBytes.Length - Marshal.SizeOf(res.CRC), INITIALCRC);
          // The CRC covers all header bytes except the trailing 8-byte CRC field, seeded with
          // INITIALCRC, and must equal the stored value exactly.
          if (res.CRC != crc) { throw new Exception("Couldn't parse package header! CRC Error in header part"); }

          // check firmwares size
          if (checkFWsSize)
          {
            // DRVMReserv is checked with the other three, so every firmware needs a non-zero Size
            // and bytes present at its Shift. With Shift 4096 and Size 1000 in a 4500-byte file,
            // ReadBytes returns 404 bytes and this throws; bytes read here are only counted, not
            // hashed.
            var fws = new Dictionary<String, tagFirmwareInfo>
            {
              { "MPM", res.MPM },
              { "PSM", res.PSM },
              { "DRVM", res.DRVMWork },
              { "DRVMReserv", res.DRVMReserv }
            };
            foreach (var f in fws)
            {
              var fi = f.Value;
              if (fi.Size > 0)
              {
                br.BaseStream.Seek(fi.Shift, SeekOrigin.Begin);
                var bytes = br.ReadBytes((Int32)fi.Size);
                if (bytes.Length != fi.Size) { throw new Exception(Helper.Fill("Couldn't read firmware for {0}", f.Key)); }
              }
              else { throw new Exception(Helper.Fill("Firmware size for {0} not specified", f.Key)); }
            }
          }

          // The returned struct holds the header values, so it stays usable after the stream is
          // disposed.
          return res;
        }
      }
    }

    #endregion Header reading
  }
}
