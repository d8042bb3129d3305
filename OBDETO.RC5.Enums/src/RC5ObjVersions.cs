namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// Versions of the internal PPM operating system objects of one MPM release, one per object ID
    /// (the numbering of fileTypes: 0 unused, 1-8 logs, 9 system state, 10-19 settings, 20-27 the rest).
    /// Filled in <see cref="RC5ObjVerHistory.MPMVer_x_ObjVers"/>; 0 means the object is not there.
    /// </summary>
    public class RC5ObjVersions
    {
        public int unused { get; set; }
        public int LogChMsg { get; set; }
        public int LogComms { get; set; }
        public int LogEvent { get; set; }
        public int LogLdProf { get; set; }
        public int LogFltProf { get; set; }
        public int LogMalf { get; set; }
        public int LogSys { get; set; }
        public int LogSysCts { get; set; }
        public int StateSys { get; set; }
        public int StngsSys { get; set; }
        public int StngsProt1 { get; set; }
        public int StngsProt2 { get; set; }
        public int StngsProt3 { get; set; }
        public int StngsProt4 { get; set; }
        public int StngsPCI { get; set; }
        public int StngsTCI { get; set; }
        public int StngsTDI { get; set; }
        public int StngsUDDG { get; set; }
        public int StngsSensorSim { get; set; }
        public int SysCfg { get; set; }
        public int OpCtrl { get; set; }
        public int CmdCtrl { get; set; }
        public int CmbStngsSys { get; set; }
        public int CmbStngsGrps { get; set; }
        public int CmbStngsComms { get; set; }
        public int Osc { get; set; }
        public int StngsLibTCC { get; set; }
    }
}
