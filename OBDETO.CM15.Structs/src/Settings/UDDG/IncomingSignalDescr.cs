/*
 * Maps a numeric action index to a fixed descriptor that pairs an eIncomingSignal id with an
 * integer argument, read from one private static table of 538 entries that is built when the type
 * is first used. Get(ushort) returns a copy of the entry at that position. The overload taking
 * isOutgoingFeeder does the same lookup first; when the flag is set and the id is one of the
 * paired value ids or its _minus partner, it returns the neighbouring entry instead. The argument
 * uses a sentinel scheme that IsNormal, Is0, Is1 and IsProtState read. No member writes the table
 * after its initializer, so lookups need no call order.
 */
namespace OBDETO.CM15.Structs.Settings.UDDG
{
    /// <summary>
    /// <see cref="eIncomingSignal"/>
    /// </summary>
    internal struct IncomingSignalDescr
    {
        /// <summary>
        /// Signal the descriptor refers to. Many table positions share one id: UDDG_NONAME fills
        /// eighteen entries and UDDG_StOC1a five, so the id alone does not identify a position.
        /// </summary>
        private eIncomingSignal _id;
        /// <summary>
        /// Argument that qualifies the id, read only through the properties below. -1 marks a plain
        /// signal, -2 and -3 select the Is0 and Is1 forms, and any value of zero or more is a state
        /// number for the id. State numbers in the table are neither consecutive nor sorted:
        /// UDDG_StAR_OC runs 0, 1, 2, 8, 13, 18, 4, 3 and so on. An entry's position, not its
        /// argument, therefore fixes its index.
        /// </summary>
        private int _arg;

        /// <summary>
        /// Stores both values as given, with no range check. Within this struct only the table
        /// initializer calls it, and no other member assigns the fields, so a descriptor never
        /// changes once built. A copy returned by Get cannot alter the table entry it came from.
        /// </summary>
        public IncomingSignalDescr(eIncomingSignal id, int arg)
        {
            _id = id;
            // Any int is accepted. A value below -3 would make IsNormal, Is0, Is1 and IsProtState
            // all false, because each one tests a single exact value or the non-negative range.
            // The table uses only -1, -2, -3 and non-negative values, so every entry satisfies
            // exactly one predicate.
            _arg = arg;
        }

        /// <summary>
        /// Read-only view of _id. The outgoing-feeder overload switches on this value to decide
        /// whether to step to a neighbouring entry.
        /// </summary>
        public eIncomingSignal Id => _id;
        /// <summary>
        /// Raw argument, sentinels included. For a plain entry this is -1, not a state, so the
        /// value is a meaningful state number only when IsProtState is true.
        /// </summary>
        public int Arg => _arg;

        /// <summary>
        /// True only for argument -2. In the table that value appears once, on the UDDG_NONAME
        /// entry at position 320, which is the third of the four unlabelled entries after the one
        /// labelled 317.
        /// </summary>
        public bool Is0 => _arg == -2;
        /// <summary>
        /// True only for argument -3. That value appears once in the table, on the UDDG_NONAME
        /// entry at position 321, directly after the single Is0 entry.
        /// </summary>
        public bool Is1 => _arg == -3;
        /// <summary>
        /// True only for argument -1, which every plain signal in the table uses, from UDDG_Closed
        /// at position 0 through the counters, measurements and flags. IsNormal, Is0 and Is1
        /// exclude one another, and none can hold together with IsProtState, which needs a
        /// non-negative argument.
        /// </summary>
        public bool IsNormal => _arg == -1;
        /// <summary>
        /// True for any argument of zero or more, so it covers every state number without listing
        /// them; UDDG_StCLP with 3 and UDDG_StSEC with 13 both qualify. A default-initialized
        /// descriptor has argument 0, so it reports IsProtState true rather than IsNormal. This
        /// matters if default(IncomingSignalDescr) is ever used as an empty value.
        /// </summary>
        public bool IsProtState => _arg >= 0;


        /// <summary>
        /// Plain lookup by table position, with no feeder correction. The ushort parameter rules
        /// out negative positions, but the table holds only 538 entries, so any index from 538 to
        /// 65535 fails the array bounds check. Because the struct is a value type, the caller
        /// receives a copy of the element.
        /// </summary>
        public static IncomingSignalDescr Get(ushort index)
        {
            // Indexing throws IndexOutOfRangeException for a position past the last entry at 537;
            // there is no fallback to a UDDG_NONAME entry. Beside the entries, the number labels
            // stop matching positions after the label 317. Four unlabelled entries follow it, so
            // the entry labelled 318 sits at 322. After two more unlabelled entries and then three
            // more, the label 327 sits at 336 and the label 527 at 536.
            return m_UDDGValTab[index];
        }

        /// <summary>
        /// Возвращает описатель действия по указанному индексу <paramref name="index"/>.
        /// Если <paramref name="isOutgoingFeeder"/> истинность, то осуществляется корректировка 
        /// описателя действия "Включен входной ввод U.К." на противоположный и обратно.
        /// </summary>
        /// <param name="index">Индекс действия.</param>
        /// <param name="isOutgoingFeeder">Пометка, определяющая необходимость корректировки,
        /// пределяемой параметрами "Входной ввод U.К." в настройках канала уставок.</param>
        /// <returns></returns>
        public static IncomingSignalDescr Get(ushort index, bool isOutgoingFeeder)
        {
            // The uncorrected descriptor is fetched first. Its id decides whether a swap applies,
            // and it is the result when no swap applies. An out-of-range index throws here, before
            // the flag is examined.
            IncomingSignalDescr descr = Get(index);

            // When the flag is false, the switch is skipped entirely and the method returns
            // exactly what Get(index) returns.
            if (isOutgoingFeeder)
                switch (descr.Id)
                {
                    // UDDG_dF and UDDG_dU1 are matched explicitly but leave the switch unchanged,
                    // with the same outcome as the default branch: the plain lookup's descriptor
                    // is returned as it is, even when the flag is set.
                    case eIncomingSignal.UDDG_dF:
                    case eIncomingSignal.UDDG_dU1:
                        break;

                    // Plain value ids step forward one position. The swap is computed from the
                    // index rather than by searching for the partner id, so it depends on each of
                    // these ids sitting directly before its _minus partner in the table. For
                    // example, UDDG_Ua is at 65 and UDDG_Ua_minus at 66, so Get(65, true) returns
                    // the entry at 66.
                    case eIncomingSignal.UDDG_Ua:
                    // UDDG_Ub is at 67, so the flag turns index 67 into 68, where UDDG_Ub_minus
                    // sits.
                    case eIncomingSignal.UDDG_Ub:
                    // UDDG_Uc is at 69, so the flag turns index 69 into 70, where UDDG_Uc_minus
                    // sits.
                    case eIncomingSignal.UDDG_Uc:
                    // UDDG_U1 is at 55, so the flag turns index 55 into 56, where UDDG_U1_minus
                    // sits.
                    case eIncomingSignal.UDDG_U1:
                    // UDDG_U2 is at 57, so the flag turns index 57 into 58, where UDDG_U2_minus
                    // sits.
                    case eIncomingSignal.UDDG_U2:
                    // UDDG_U0 is at 281 and UDDG_U0_minus at 282. This is the only pair placed
                    // apart from the other value ids, and the step still works because the two
                    // entries are adjacent.
                    case eIncomingSignal.UDDG_U0:
                    // UDDG_Uab is at 71, so the flag turns index 71 into 72, where UDDG_Uab_minus
                    // sits.
                    case eIncomingSignal.UDDG_Uab:
                    // UDDG_Ubc is at 73, so the flag turns index 73 into 74, where UDDG_Ubc_minus
                    // sits.
                    case eIncomingSignal.UDDG_Ubc:
                    // UDDG_Uca is at 75, so the flag turns index 75 into 76, where UDDG_Uca_minus
                    // sits.
                    case eIncomingSignal.UDDG_Uca:
                    // UDDG_F is at 59, so the flag turns index 59 into 60, where UDDG_F_minus
                    // sits.
                    case eIncomingSignal.UDDG_F:
                        // The neighbour comes from the single-argument Get, so the swapped result
                        // is not swapped again, and its bounds are checked like any other lookup.
                        // Worked case: index 57 holds UDDG_U2; 57 + 1 gives the int 58, which is
                        // cast back to ushort, and the entry at 58, UDDG_U2_minus with argument
                        // -1, is returned. If one of these ids were moved so that its next
                        // neighbour were a different entry, that other entry would be returned
                        // with no error.
                        return Get((ushort)(index + 1));

                    // _minus ids step back one position, mirroring the group above, so each pair
                    // maps both ways. Calling with the flag on 66 gives the entry at 65, and
                    // calling on 65 gives the entry at 66. The partner must sit immediately before
                    // each of these ids.
                    case eIncomingSignal.UDDG_Ua_minus:
                    // UDDG_Ua_minus is at 66 and steps back to UDDG_Ua at 65.
                    case eIncomingSignal.UDDG_Ub_minus:
                    // UDDG_Ub_minus is at 68 and steps back to UDDG_Ub at 67.
                    case eIncomingSignal.UDDG_Uc_minus:
                    // UDDG_Uc_minus is at 70 and steps back to UDDG_Uc at 69.
                    case eIncomingSignal.UDDG_U1_minus:
                    // UDDG_U1_minus is at 56 and steps back to UDDG_U1 at 55.
                    case eIncomingSignal.UDDG_U2_minus:
                    // UDDG_U2_minus is at 58 and steps back to UDDG_U2 at 57.
                    case eIncomingSignal.UDDG_U0_minus:
                    // UDDG_U0_minus is at 282 and steps back to UDDG_U0 at 281.
                    case eIncomingSignal.UDDG_Uab_minus:
                    // UDDG_Uab_minus is at 72 and steps back to UDDG_Uab at 71.
                    case eIncomingSignal.UDDG_Ubc_minus:
                    // UDDG_Ubc_minus is at 74 and steps back to UDDG_Ubc at 73.
                    case eIncomingSignal.UDDG_Uca_minus:
                    // UDDG_Uca_minus is at 76 and steps back to UDDG_Uca at 75.
                    case eIncomingSignal.UDDG_F_minus:
                        // Worked case: index 60 holds UDDG_F_minus; 60 - 1 = 59, and the entry
                        // there, UDDG_F, is returned. The lowest _minus position in the table is
                        // 56, for UDDG_U1_minus, so for these entries the subtraction never goes
                        // below zero.
                        return Get((ushort)(index - 1));
                    // Every other id keeps its own descriptor, including all entries with a state
                    // argument and all UDDG_NONAME entries.
                    default:
                        break;
                }

            // Reached when the flag is false, when the id is UDDG_dF or UDDG_dU1, or when the id
            // is in neither swap group. In each case the result equals Get(index).
            return descr;
        }
        /// <summary>
        /// An entry's position in this array is the action index passed to Get. Inserting, removing
        /// or reordering entries therefore makes any existing index point at a different
        /// descriptor, and it breaks the adjacency the feeder swap relies on. Descriptors are not
        /// unique. UDDG_StCLP with arguments 1, 3, 2, 4 occurs three times, at 136 to 139, 140 to
        /// 143 and 294 to 297. UDDG_StSEF appears at 231 to 235 and again at 503. UDDG_StNVS
        /// appears at 303 to 306 and again at 537, the last entry, which carries argument 5.
        /// Mapping a descriptor back to an index can therefore give several answers.
        /// </summary>
        private static IncomingSignalDescr[] m_UDDGValTab =
        {
            /* 000 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Closed, -1),
            /* 001 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Arc_Lockout, -1),
            /* 002 */ new IncomingSignalDescr(eIncomingSignal.UDDG_RemoteOn, -1),
            /* 003 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Lockout, -1),
            /* 004 */ new IncomingSignalDescr(eIncomingSignal.UDDG_AR_Initiated, -1),

            /* 005 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Prot_active, -1),
            /* 006 */ new IncomingSignalDescr(eIncomingSignal.UDDG_RCdoorOpen, -1),
            /* 007 */ new IncomingSignalDescr(eIncomingSignal.UDDG_CM_fault, -1),
            /* 008 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Malfunction, -1),
            /* 009 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Warning, -1),

            /* 010 */ new IncomingSignalDescr(eIncomingSignal.UDDG_ProtOn, -1),
            /* 011 */ new IncomingSignalDescr(eIncomingSignal.UDDG_EFon, -1),
            /* 012 */ new IncomingSignalDescr(eIncomingSignal.UDDG_SEFon, -1),
            /* 013 */ new IncomingSignalDescr(eIncomingSignal.UDDG_HLon, -1),
            /* 014 */ new IncomingSignalDescr(eIncomingSignal.UDDG_ARon, -1),

            /* 015 */ new IncomingSignalDescr(eIncomingSignal.UDDG_ABRon, -1),
            /* 016 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Group1on, -1),
            /* 017 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Group2on, -1),
            /* 018 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Group3on, -1),
            /* 019 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Group4on, -1),

            /* 020 */ new IncomingSignalDescr(eIncomingSignal.UDDG_BFS_trips, -1),
            /* 021 */ new IncomingSignalDescr(eIncomingSignal.UDDG_OC_trips, -1),
            /* 022 */ new IncomingSignalDescr(eIncomingSignal.UDDG_EF_trips, -1),
            /* 023 */ new IncomingSignalDescr(eIncomingSignal.UDDG_SEF_trips, -1),
            /* 024 */ new IncomingSignalDescr(eIncomingSignal.UDDG_VU_trips, -1),

            /* 025 */ new IncomingSignalDescr(eIncomingSignal.UDDG_CU_trips, -1),
            /* 026 */ new IncomingSignalDescr(eIncomingSignal.UDDG_UV_trips, -1),
            /* 027 */ new IncomingSignalDescr(eIncomingSignal.UDDG_UF_trips, -1),
            /* 028 */ new IncomingSignalDescr(eIncomingSignal.UDDG_LS_trips, -1),
            /* 029 */ new IncomingSignalDescr(eIncomingSignal.UDDG_AR_OC_recl, -1),

            /* 030 */ new IncomingSignalDescr(eIncomingSignal.UDDG_AR_SEF_recl, -1),
            /* 031 */ new IncomingSignalDescr(eIncomingSignal.UDDG_AR_UV_recl, -1),
            /* 032 */ new IncomingSignalDescr(eIncomingSignal.UDDG_AR_UF_recl, -1),
            /* 033 */ new IncomingSignalDescr(eIncomingSignal.UDDG_ABR_recl, -1),
            /* 034 */ new IncomingSignalDescr(eIncomingSignal.UDDG_TotalCO, -1),

            /* 035 */ new IncomingSignalDescr(eIncomingSignal.UDDG_ContactWear, -1),
            /* 036 */ new IncomingSignalDescr(eIncomingSignal.UDDG_NONAME , -1),
            /* 037 */ new IncomingSignalDescr(eIncomingSignal.UDDG_ChangeMessagesFill, -1),
            /* 038 */ new IncomingSignalDescr(eIncomingSignal.UDDG_CommsLogFill, -1),
            /* 039 */ new IncomingSignalDescr(eIncomingSignal.UDDG_EventLogFill, -1),

            /* 040 */ new IncomingSignalDescr(eIncomingSignal.UDDG_LoadProfileFill, -1),
            /* 041 */ new IncomingSignalDescr(eIncomingSignal.UDDG_FaultProfileFill, -1),
            /* 042 */ new IncomingSignalDescr(eIncomingSignal.UDDG_MalfLogFill, -1),
            /* 043 */ new IncomingSignalDescr(eIncomingSignal.UDDG_HLOC_trips, -1),
            /* 044 */ new IncomingSignalDescr(eIncomingSignal.UDDG_HLEF_trips, -1),

            /* 045 */ new IncomingSignalDescr(eIncomingSignal.UDDG_A_trips, -1),
            /* 046 */ new IncomingSignalDescr(eIncomingSignal.UDDG_B_trips, -1),
            /* 047 */ new IncomingSignalDescr(eIncomingSignal.UDDG_C_trips, -1),
            /* 048 */ new IncomingSignalDescr(eIncomingSignal.UDDG_N_trips, -1),
            /* 049 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Ia, -1),

            /* 050 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Ib, -1),
            /* 051 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Ic, -1),
            /* 052 */ new IncomingSignalDescr(eIncomingSignal.UDDG_3I0, -1),
            /* 053 */ new IncomingSignalDescr(eIncomingSignal.UDDG_I1, -1),
            /* 054 */ new IncomingSignalDescr(eIncomingSignal.UDDG_I2, -1),

            /* 055 */ new IncomingSignalDescr(eIncomingSignal.UDDG_U1, -1),
            /* 056 */ new IncomingSignalDescr(eIncomingSignal.UDDG_U1_minus, -1),
            /* 057 */ new IncomingSignalDescr(eIncomingSignal.UDDG_U2, -1),
            /* 058 */ new IncomingSignalDescr(eIncomingSignal.UDDG_U2_minus, -1),
            /* 059 */ new IncomingSignalDescr(eIncomingSignal.UDDG_F, -1),

            /* 060 */ new IncomingSignalDescr(eIncomingSignal.UDDG_F_minus, -1),
            /* 061 */ new IncomingSignalDescr(eIncomingSignal.UDDG_PFa, -1),
            /* 062 */ new IncomingSignalDescr(eIncomingSignal.UDDG_PFb, -1),
            /* 063 */ new IncomingSignalDescr(eIncomingSignal.UDDG_PFc, -1),
            /* 064 */ new IncomingSignalDescr(eIncomingSignal.UDDG_PF, -1),

            /* 065 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Ua, -1),
            /* 066 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Ua_minus, -1),
            /* 067 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Ub, -1),
            /* 068 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Ub_minus, -1),
            /* 069 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Uc, -1),

            /* 070 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Uc_minus, -1),
            /* 071 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Uab, -1),
            /* 072 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Uab_minus, -1),
            /* 073 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Ubc, -1),
            /* 074 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Ubc_minus, -1),

            /* 075 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Uca, -1),
            /* 076 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Uca_minus, -1),
            /* 077 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Pa, -1),
            /* 078 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Pb, -1),
            /* 079 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Pc, -1),

            /* 080 */ new IncomingSignalDescr(eIncomingSignal.UDDG_P, -1),
            /* 081 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Qa, -1),
            /* 082 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Qb, -1),
            /* 083 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Qc, -1),
            /* 084 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Q, -1),

            /* 085 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Wa, -1),
            /* 086 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Wb, -1),
            /* 087 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Wc, -1),
            /* 088 */ new IncomingSignalDescr(eIncomingSignal.UDDG_W, -1),
            /* 089 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Ea, -1),

            /* 090 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Eb, -1),
            /* 091 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Ec, -1),
            /* 092 */ new IncomingSignalDescr(eIncomingSignal.UDDG_E, -1),
            /* 093 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Residual_BatteryCapacitance, -1),
            /* 094 */ new IncomingSignalDescr(eIncomingSignal.UDDG_NVS_trips, -1),

            /* 095 */ new IncomingSignalDescr(eIncomingSignal.UDDG_OV_trips, -1),
            /* 096 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Reserved_trips, -1),
            /* 097 */ new IncomingSignalDescr(eIncomingSignal.UDDG_IOI_input1, -1),
            /* 098 */ new IncomingSignalDescr(eIncomingSignal.UDDG_IOI_input2, -1),
            /* 099 */ new IncomingSignalDescr(eIncomingSignal.UDDG_IOI_input3, -1),

            /* 100 */ new IncomingSignalDescr(eIncomingSignal.UDDG_IOI_input4, -1),
            /* 101 */ new IncomingSignalDescr(eIncomingSignal.UDDG_IOI_input5, -1),
            /* 102 */ new IncomingSignalDescr(eIncomingSignal.UDDG_IOI_input6, -1),
            /* 103 */ new IncomingSignalDescr(eIncomingSignal.UDDG_IOI_input7, -1),
            /* 104 */ new IncomingSignalDescr(eIncomingSignal.UDDG_IOI_input8, -1),

            /* 105 */ new IncomingSignalDescr(eIncomingSignal.UDDG_NONAME, -1),
            /* 106 */ new IncomingSignalDescr(eIncomingSignal.UDDG_NONAME, -1),
            /* 107 */ new IncomingSignalDescr(eIncomingSignal.UDDG_DriverNotReady, -1),
            /* 108 */ new IncomingSignalDescr(eIncomingSignal.UDDG_SM_Coil_Isolated, -1),
            /* 109 */ new IncomingSignalDescr(eIncomingSignal.UDDG_SM_Coil_ShortCircuit, -1),

            /* 110 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Excessive_Trip_Time, -1),
            /* 111 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Excessive_Close_Time, -1),
            /* 112 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Signal_Processing, -1),
            /* 113 */ new IncomingSignalDescr(eIncomingSignal.UDDG_NONAME, -1),
            /* 114 */ new IncomingSignalDescr(eIncomingSignal.UDDG_NONAME, -1),

            /* 115 */ new IncomingSignalDescr(eIncomingSignal.UDDG_NONAME, -1),
            /* 116 */ new IncomingSignalDescr(eIncomingSignal.UDDG_DRIVE_TripReq, -1),
            /* 117 */ new IncomingSignalDescr(eIncomingSignal.UDDG_DRIVE_CloseReq, -1),
            /* 118 */ new IncomingSignalDescr(eIncomingSignal.UDDG_ArcInCable_Compartment, -1),
            /* 119 */ new IncomingSignalDescr(eIncomingSignal.UDDG_ArcInVCB_Compartment, -1),

            /* 120 */ new IncomingSignalDescr(eIncomingSignal.UDDG_ArcInBusbarCompartment, -1),
            /* 121 */ new IncomingSignalDescr(eIncomingSignal.UDDG_TripUpstreamCB, -1),
            /* 122 */ new IncomingSignalDescr(eIncomingSignal.UDDG_SelectorLocked, -1),
            /* 123 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Residual_BatteryLifetime, -1),
            /* 124 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Button8, -1),

            /* 125 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Button9, -1),
            /* 126 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSD, 1),
            /* 127 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSD, 2),
            /* 128 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSD, 0),
            /* 129 */ new IncomingSignalDescr(eIncomingSignal.UDDG_LAN_Hold, -1),

            /* 130 */ new IncomingSignalDescr(eIncomingSignal.UDDG_LAN_LockoutRI, -1),
            /* 131 */ new IncomingSignalDescr(eIncomingSignal.UDDG_LAN_ArcTripReq, -1),
            /* 132 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StLS, 0),
            /* 133 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StLS, 1),
            /* 134 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StLS, 3),

            /* 135 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StLS, 4),
            /* 136 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StCLP, 1),
            /* 137 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StCLP, 3),
            /* 138 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StCLP, 2),
            /* 139 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StCLP, 4),

            /* 140 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StCLP, 1),
            /* 141 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StCLP, 3),
            /* 142 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StCLP, 2),
            /* 143 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StCLP, 4),
            /* 144 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC1a, 0),

            /* 145 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC1a, 1),
            /* 146 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC1a, 2),
            /* 147 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC1a, 3),
            /* 148 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC1a, 4),
            /* 149 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC1b, 0),

            /* 150 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC1b, 1),
            /* 151 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC1b, 2),
            /* 152 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC1b, 3),
            /* 153 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC1b, 4),
            /* 154 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC1c, 0),

            /* 155 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC1c, 1),
            /* 156 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC1c, 2),
            /* 157 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC1c, 3),
            /* 158 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC1c, 4),
            /* 159 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC2a, 0),

            /* 160 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC2a, 1),
            /* 161 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC2a, 2),
            /* 162 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC2a, 3),
            /* 163 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC2a, 4),
            /* 164 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC2b, 0),

            /* 165 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC2b, 1),
            /* 166 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC2b, 2),
            /* 167 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC2b, 3),
            /* 168 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC2b, 4),
            /* 169 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC2c, 0),

            /* 170 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC2c, 1),
            /* 171 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC2c, 2),
            /* 172 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC2c, 3),
            /* 173 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC2c, 4),
            /* 174 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC3a, 0),

            /* 175 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC3a, 1),
            /* 176 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC3a, 3),
            /* 177 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC3a, 4),
            /* 178 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC3b, 0),
            /* 179 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC3b, 1),

            /* 180 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC3b, 3),
            /* 181 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC3b, 4),
            /* 182 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC3c, 0),
            /* 183 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC3c, 1),
            /* 184 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC3c, 3),

            /* 185 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOC3c, 4),
            /* 186 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StEF1, 0),
            /* 187 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StEF1, 1),
            /* 188 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StEF1, 2),
            /* 189 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StEF1, 3),

            /* 190 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StEF1, 4),
            /* 191 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StEF2, 0),
            /* 192 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StEF2, 1),
            /* 193 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StEF2, 2),
            /* 194 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StEF2, 3),

            /* 195 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StEF2, 4),
            /* 196 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StEF3, 0),
            /* 197 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StEF3, 1),
            /* 198 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StEF3, 3),
            /* 199 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StEF3, 4),

            /* 200 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_OC, 0),
            /* 201 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_OC, 1),
            /* 202 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_OC, 2),
            /* 203 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_OC, 8),
            /* 204 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_OC, 13),

            /* 205 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_OC, 18),
            /* 206 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_OC, 4),
            /* 207 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_OC, 3),
            /* 208 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_OC, 10),
            /* 209 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_OC, 9),

            /* 210 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_OC, 15),
            /* 211 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_OC, 14),
            /* 212 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_OC, 7),
            /* 213 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_OC, 12),
            /* 214 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_OC, 17),

            /* 215 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StHLOCa, 0),
            /* 216 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StHLOCa, 1),
            /* 217 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StHLOCa, 3),
            /* 218 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StHLOCa, 4),
            /* 219 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StHLOCb, 0),

            /* 220 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StHLOCb, 1),
            /* 221 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StHLOCb, 3),
            /* 222 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StHLOCb, 4),
            /* 223 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StHLOCc, 0),
            /* 224 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StHLOCc, 1),

            /* 225 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StHLOCc, 3),
            /* 226 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StHLOCc, 4),
            /* 227 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StHLEF, 0),
            /* 228 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StHLEF, 1),
            /* 229 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StHLEF, 3),

            /* 230 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StHLEF, 4),
            /* 231 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSEF, 0),
            /* 232 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSEF, 1),
            /* 233 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSEF, 3),
            /* 234 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSEF, 4),

            /* 235 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSEF, 5),
            /* 236 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_SEF, 0),
            /* 237 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_SEF, 1),
            /* 238 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_SEF, 2),
            /* 239 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_SEF, 4),

            /* 240 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_SEF, 10),
            /* 241 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_SEF, 15),
            /* 242 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_SEF, 7),
            /* 243 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_SEF, 12),
            /* 244 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_SEF, 17),

            /* 245 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_SEF, 8),
            /* 246 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_SEF, 13),
            /* 247 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_SEF, 18),
            /* 248 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StVU, 0),
            /* 249 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StVU, 1),

            /* 250 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StVU, 3),
            /* 251 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StVU, 4),
            /* 252 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StCU, 0),
            /* 253 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StCU, 1),
            /* 254 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StCU, 3),

            /* 255 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StCU, 4),
            /* 256 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StVRC, 1),
            /* 257 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StVRC, 0),
            /* 258 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StUV, 0),
            /* 259 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StUV, 1),

            /* 260 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StUV, 3),
            /* 261 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StUV, 4),
            /* 262 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_UV, 0),
            /* 263 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_UV, 1),
            /* 264 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_UV, 2),

            /* 265 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_UV, 4),
            /* 266 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_UV, 7),
            /* 267 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_UV, 8),
            /* 268 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StUF, 0),
            /* 269 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StUF, 1),

            /* 270 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StUF, 3),
            /* 271 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StUF, 4),
            /* 272 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_UF, 0),
            /* 273 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_UF, 1),
            /* 274 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_UF, 2),

            /* 275 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_UF, 4),
            /* 276 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_UF, 7),
            /* 277 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_UF, 8),

            /* 278 */ new IncomingSignalDescr(eIncomingSignal.UDDG_NONAME, 0),
            /* 279 */ new IncomingSignalDescr(eIncomingSignal.UDDG_NONAME, 1),
            /* 280 */ new IncomingSignalDescr(eIncomingSignal.UDDG_NONAME, 3),

            /* 281 */ new IncomingSignalDescr(eIncomingSignal.UDDG_U0, -1),
            /* 282 */ new IncomingSignalDescr(eIncomingSignal.UDDG_U0_minus, -1),

            /* 283 */ new IncomingSignalDescr(eIncomingSignal.UDDG_LossOfAuxiliarySupply, -1),
            /* 284 */ new IncomingSignalDescr(eIncomingSignal.UDDG_BatteryLow, -1),
            /* 285 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Shutdown, -1),

            /* 286 */ new IncomingSignalDescr(eIncomingSignal.UDDG_SelectorPos, 1),
            /* 287 */ new IncomingSignalDescr(eIncomingSignal.UDDG_SelectorPos, 5),
            /* 288 */ new IncomingSignalDescr(eIncomingSignal.UDDG_SelectorPos, 6),
            /* 289 */ new IncomingSignalDescr(eIncomingSignal.UDDG_SelectorPos, 7),

            /* 290 */ new IncomingSignalDescr(eIncomingSignal.UDDG_AROV_reclosures, -1),

            /* 291 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StART, 1),
            /* 292 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StART, 3),
            /* 293 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StART, 4),

            /* 294 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StCLP, 1),
            /* 295 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StCLP, 3),
            /* 296 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StCLP, 2),
            /* 297 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StCLP, 4),


            /* 298 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StABR, 0),
            /* 299 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StABR, 1),
            /* 300 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StABR, 2),
            /* 301 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StABR, 3),
            /* 302 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StABR, 4),

            /* 303 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StNVS, 0),
            /* 304 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StNVS, 1),
            /* 305 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StNVS, 3),
            /* 306 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StNVS, 4),

            /* 307 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StBFS, 0),
            /* 308 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StBFS, 1),
            /* 309 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StBFS, 3),
            /* 310 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StBFS, 4),

            /* 311 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOV, 0),
            /* 312 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOV, 1),
            /* 313 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOV, 3),
            /* 314 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOV, 4),

            /* 315 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StIIE, 0),
            /* 316 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StIIE, 1),
            /* 317 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StIIE, 2),

            /*     */ new IncomingSignalDescr(eIncomingSignal.UDDG_NONAME, -1),
            /*     */ new IncomingSignalDescr(eIncomingSignal.UDDG_NONAME, -1),
            /*     */ new IncomingSignalDescr(eIncomingSignal.UDDG_NONAME, -2),
            /*     */ new IncomingSignalDescr(eIncomingSignal.UDDG_NONAME, -3),

            /* 318 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StFSD, 0),
            /* 319 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StFSD, 1),

            /*     */ new IncomingSignalDescr(eIncomingSignal.UDDG_NONAME, -1),
            /*     */ new IncomingSignalDescr(eIncomingSignal.UDDG_NONAME, -1),

            /* 320 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAROV, 0),
            /* 321 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAROV, 1),
            /* 322 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAROV, 2),
            /* 323 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAROV, 4),

            /* 324 */ new IncomingSignalDescr(eIncomingSignal.UDDG_OscillogramFilling, -1),
            /* 325 */ new IncomingSignalDescr(eIncomingSignal.UDDG_WakeUp, -1),
            /* 326 */ new IncomingSignalDescr(eIncomingSignal.UDDG_ZSCGon, -1),
            /*     */ new IncomingSignalDescr(eIncomingSignal.UDDG_NONAME, -1),
            /*     */ new IncomingSignalDescr(eIncomingSignal.UDDG_NONAME, -1),
            /*     */ new IncomingSignalDescr(eIncomingSignal.UDDG_NONAME, -1),

            /* 327 */ new IncomingSignalDescr(eIncomingSignal.UDDG_PhaseSequence, 0),
            /* 328 */ new IncomingSignalDescr(eIncomingSignal.UDDG_PhaseSequence, 1),
            /* 329 */ new IncomingSignalDescr(eIncomingSignal.UDDG_PhaseSequence, 2),
            /* 330 */ new IncomingSignalDescr(eIncomingSignal.UDDG_PhaseSequence, 3),
            /* 331 */ new IncomingSignalDescr(eIncomingSignal.UDDG_PhaseSequence, 4),
            /* 332 */ new IncomingSignalDescr(eIncomingSignal.UDDG_PhaseSequence, 5),
            /* 333 */ new IncomingSignalDescr(eIncomingSignal.UDDG_PhasesStateMismatch, -1),

            /* 334 */ new IncomingSignalDescr(eIncomingSignal.UDDG_SDP_trips, -1),
            /* 335 */ new IncomingSignalDescr(eIncomingSignal.UDDG_AR_SDP_recl, -1),
            /* 336 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StESP, 0),
            /* 337 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StESP, 1),
            /* 338 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StESP, 2),
            /* 339 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StESP, 3),
            /* 340 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StESP, 4),
            /* 341 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StESP, 5),

            /* 342 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSDP, 0),
            /* 343 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSDP, 1),
            /* 344 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSDP, 2),
            /* 345 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSDP, 3),
            /* 346 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSDP, 4),
            /* 347 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSDP, 5),

            /* 348 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_SDP, 0),
            /* 349 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_SDP, 1),
            /* 350 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_SDP, 2),
            /* 351 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_SDP, 8),
            /* 352 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_SDP, 13),
            /* 353 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_SDP, 18),
            /* 354 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_SDP, 4),
            /* 355 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_SDP, 3),
            /* 356 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_SDP, 10),
            /* 357 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_SDP, 9),
            /* 358 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_SDP, 15),
            /* 359 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_SDP, 14),
            /* 360 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_SDP, 7),
            /* 361 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_SDP, 12),
            /* 362 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_SDP, 17),

            /* 363 */ new IncomingSignalDescr(eIncomingSignal.UDDG_RIOI_input1, -1),
            /* 364 */ new IncomingSignalDescr(eIncomingSignal.UDDG_RIOI_input2, -1),
            /* 365 */ new IncomingSignalDescr(eIncomingSignal.UDDG_RIOI_input3, -1),
            /* 366 */ new IncomingSignalDescr(eIncomingSignal.UDDG_RIOI_input4, -1),
            /* 367 */ new IncomingSignalDescr(eIncomingSignal.UDDG_RIOI_input5, -1),
            /* 368 */ new IncomingSignalDescr(eIncomingSignal.UDDG_RIOI_input6, -1),
            /* 369 */ new IncomingSignalDescr(eIncomingSignal.UDDG_RIOI_input7, -1),
            /* 370 */ new IncomingSignalDescr(eIncomingSignal.UDDG_RIOI_input8, -1),
            /* 371 */ new IncomingSignalDescr(eIncomingSignal.UDDG_RIOI_disconnected, -1),

            /* 372 */ new IncomingSignalDescr(eIncomingSignal.UDDG_ABR_R_recl, -1),
            /* 373 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StABR1, 0),
            /* 374 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StABR1, 1),
            /* 375 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StABR1, 3),
            /* 376 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StABR1, 4),
            /* 377 */ new IncomingSignalDescr(eIncomingSignal.UDDG_SelectorPos, 4),
            /* 378 */ new IncomingSignalDescr(eIncomingSignal.UDDG_SelectorPos, 12),
            /* 379 */ new IncomingSignalDescr(eIncomingSignal.UDDG_SelectorPos, 13),
            /* 380 */ new IncomingSignalDescr(eIncomingSignal.UDDG_SelectorPos, 14),
            /* 381 */ new IncomingSignalDescr(eIncomingSignal.UDDG_SelectorPos, 15),
            /* 382 */ new IncomingSignalDescr(eIncomingSignal.UDDG_SelectorPos, 3),
            /* 383 */ new IncomingSignalDescr(eIncomingSignal.UDDG_SelectorPos, 11),
            /* 384 */ new IncomingSignalDescr(eIncomingSignal.UDDG_Hold_RI, -1),
            /* 385 */ new IncomingSignalDescr(eIncomingSignal.UDDG_AR_LS_recl, -1),

            /* 386 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_LS, 0),
            /* 387 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_LS, 1),
            /* 388 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_LS, 2),
            /* 389 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_LS, 4),
            /* 390 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_LS, 7),
            /* 391 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAR_LS, 8),
            /* 392 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAROV, 7),
            /* 393 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAROV, 8),

            /* 394 */ new IncomingSignalDescr(eIncomingSignal.UDDG_OF_trips, -1),
            /* 395 */ new IncomingSignalDescr(eIncomingSignal.UDDG_AR_OF_recl, -1),

            /* 396 */ new IncomingSignalDescr(eIncomingSignal.UDDG_NAP_trips, -1),
            /* 397 */ new IncomingSignalDescr(eIncomingSignal.UDDG_AR_NAP_recl, -1),

            /* 398 */ new IncomingSignalDescr(eIncomingSignal.UDDG_OCSEC_trips, -1),
            /* 399 */ new IncomingSignalDescr(eIncomingSignal.UDDG_AR_SEC_recl, -1),

            /* 400 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StDS, 1),
            /* 401 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StDS, 0),

            /* 402 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOF, 0),
            /* 403 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOF, 1),
            /* 404 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOF, 3),
            /* 405 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOF, 4),

            /* 406 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAROF, 0),
            /* 407 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAROF, 1),
            /* 408 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAROF, 2),
            /* 409 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAROF, 4),
            /* 410 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAROF, 7),
            /* 411 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StAROF, 8),

            /* 412 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StNAP, 0),
            /* 413 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StNAP, 1),
            /* 414 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StNAP, 2),
            /* 415 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StNAP, 3),
            /* 416 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StNAP, 4),

            /* 417 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StARNAP, 0),
            /* 418 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StARNAP, 1),
            /* 419 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StARNAP, 2),
            /* 420 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StARNAP, 4),
            /* 421 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StARNAP, 7),
            /* 422 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StARNAP, 8),
            /* 423 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StARNAP, 10),
            /* 424 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StARNAP, 12),
            /* 425 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StARNAP, 13),
            /* 426 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StARNAP, 15),
            /* 427 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StARNAP, 17),
            /* 428 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StARNAP, 18),

            /* 429 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSEC, 0),
            /* 430 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSEC, 1),
            /* 431 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSEC, 2),
            /* 432 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSEC, 3),
            /* 433 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSEC, 4),

            /* 434 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSEC, 5),
            /* 435 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSEC, 6),
            /* 436 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSEC, 7),
            /* 437 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSEC, 8),
            /* 438 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSEC, 9),

            /* 439 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSEC, 10),
            /* 440 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSEC, 11),
            /* 441 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSEC, 12),
            /* 442 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSEC, 13),

            /* 443 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOCIDa, 0),
            /* 444 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOCIDa, 1),
            /* 445 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOCIDa, 2),
            /* 446 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOCIDa,3),
            /* 447 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOCIDa, 7),

            /* 448 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOCIDa, 8),
            /* 449 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOCIDa, 9),
            /* 450 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOCIDb, 0),
            /* 451 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOCIDb, 1),
            /* 452 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOCIDb, 2),

            /* 453 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOCIDb, 3),
            /* 454 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOCIDb, 7),
            /* 455 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOCIDb, 8),
            /* 456 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOCIDb, 9),
            /* 457 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOCIDc, 0),

            /* 458 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOCIDc, 1),
            /* 459 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOCIDc, 2),
            /* 460 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOCIDc, 3),
            /* 461 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOCIDc, 7),
            /* 462 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOCIDc, 8),
            /* 463 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StOCIDc, 9),

            /* 464 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StEFID, 0),
            /* 465 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StEFID, 1),
            /* 466 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StEFID, 2),
            /* 467 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StEFID, 3),
            /* 468 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StEFID, 7),

            /* 469 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StEFID, 8),
            /* 470 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StEFID, 10),

            /* 471 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSEFID, 0),
            /* 472 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSEFID, 1),
            /* 473 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSEFID, 2),
            /* 474 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSEFID, 3),
            /* 475 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSEFID, 7),
            /* 476 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSEFID, 8),
            /* 477 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSEFID, 11),
            /* 478 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSI, 0),
            /* 479 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSI, 1),

            /* 480 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StCCV, 0),
            /* 481 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StCCV, 1),

            /* 482 */ new IncomingSignalDescr(eIncomingSignal.UDDG_UVon, -1),
            /* 483 */ new IncomingSignalDescr(eIncomingSignal.UDDG_UFon, -1),
            /* 484 */ new IncomingSignalDescr(eIncomingSignal.UDDG_LSon, -1),
            /* 485 */ new IncomingSignalDescr(eIncomingSignal.UDDG_VUon, -1),
            /* 486 */ new IncomingSignalDescr(eIncomingSignal.UDDG_CUon, -1),
            /* 487 */ new IncomingSignalDescr(eIncomingSignal.UDDG_NVSon, -1),
            /* 488 */ new IncomingSignalDescr(eIncomingSignal.UDDG_BFSon, -1),
            /* 489 */ new IncomingSignalDescr(eIncomingSignal.UDDG_OVon, -1),
            /* 490 */ new IncomingSignalDescr(eIncomingSignal.UDDG_ESPon, -1),
            /* 491 */ new IncomingSignalDescr(eIncomingSignal.UDDG_OFon, -1),
            /* 492 */ new IncomingSignalDescr(eIncomingSignal.UDDG_NAPon, -1),
            /* 493 */ new IncomingSignalDescr(eIncomingSignal.UDDG_SECon, -1),
            /* 494 */ new IncomingSignalDescr(eIncomingSignal.UDDG_CCVon, -1),
            /* 495 */ new IncomingSignalDescr(eIncomingSignal.UDDG_EFSEC_trips, -1),
            /* 496 */ new IncomingSignalDescr(eIncomingSignal.UDDG_SEFSEC_trips, -1),
            /* 497 */ new IncomingSignalDescr(eIncomingSignal.UDDG_OCID_faults, -1),
            /* 498 */ new IncomingSignalDescr(eIncomingSignal.UDDG_EFID_faults, -1),
            /* 499 */ new IncomingSignalDescr(eIncomingSignal.UDDG_SEFID_faults, -1),

            /* 500 */ new IncomingSignalDescr(eIncomingSignal.UDDG_OC_Flag_on, -1),
            /* 501 */ new IncomingSignalDescr(eIncomingSignal.UDDG_EF_Flag_on, -1),
            /* 502 */ new IncomingSignalDescr(eIncomingSignal.UDDG_SEF_Flag_on, -1),
            /* 503 */ new IncomingSignalDescr(eIncomingSignal.UDDG_StSEF, 2),

            /* 504 */ new IncomingSignalDescr(eIncomingSignal.UDDG_LAS_trips, -1),
            /* 505 */ new IncomingSignalDescr(eIncomingSignal.UDDG_ARLAS_reclosures, -1),
            /* 506 */ new IncomingSignalDescr(eIncomingSignal.UDDG_St_LO, 0),
            /* 507 */ new IncomingSignalDescr(eIncomingSignal.UDDG_St_LO, 1),

            /* 508 */ new IncomingSignalDescr(eIncomingSignal.UDDG_St_LAS, 0),
            /* 509 */ new IncomingSignalDescr(eIncomingSignal.UDDG_St_LAS, 1),
            /* 510 */ new IncomingSignalDescr(eIncomingSignal.UDDG_St_LAS, 3),
            /* 511 */ new IncomingSignalDescr(eIncomingSignal.UDDG_St_LAS, 4),
            /* 512 */ new IncomingSignalDescr(eIncomingSignal.UDDG_St_ARLAS, 0),

            /* 513 */ new IncomingSignalDescr(eIncomingSignal.UDDG_St_ARLAS, 1),
            /* 514 */ new IncomingSignalDescr(eIncomingSignal.UDDG_St_ARLAS, 2),
            /* 515 */ new IncomingSignalDescr(eIncomingSignal.UDDG_St_ARLAS, 4),
            /* 516 */ new IncomingSignalDescr(eIncomingSignal.UDDG_St_ARLAS, 7),
            /* 517 */ new IncomingSignalDescr(eIncomingSignal.UDDG_St_ARLAS, 8),

            /* 518 */ new IncomingSignalDescr(eIncomingSignal.UDDG_St_CBF, 0),
            /* 519 */ new IncomingSignalDescr(eIncomingSignal.UDDG_St_CBF, 1),
            /* 520 */ new IncomingSignalDescr(eIncomingSignal.UDDG_St_CBF, 3),
            /* 521 */ new IncomingSignalDescr(eIncomingSignal.UDDG_St_CBF, 4),

            /* 522 */ new IncomingSignalDescr(eIncomingSignal.UDDG_BFon, -1),
            /* 523 */ new IncomingSignalDescr(eIncomingSignal.UDDG_ABRMRSon, -1),
            /* 524 */ new IncomingSignalDescr(eIncomingSignal.UDDG_ABRMRS_trips, -1),
            /* 525 */ new IncomingSignalDescr(eIncomingSignal.UDDG_ABRMRS_reclosures, -1),

            /* 526 */ new IncomingSignalDescr(eIncomingSignal.UDDG_BF_trips, -1),
            /* 527 */ new IncomingSignalDescr(eIncomingSignal.UDDG_SDPR_trips, -1),
/**/        new IncomingSignalDescr(eIncomingSignal.UDDG_StNVS, 5)
        };
    }
}
