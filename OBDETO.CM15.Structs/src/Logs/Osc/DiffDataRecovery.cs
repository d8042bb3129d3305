/*
 * Rebuilds a sampled waveform from an array of 16-bit samples, using timing that Init derives from
 * the sampling frequency, the input frequency and a phase angle. The first pass of Restore
 * accumulates each sample into a running phase, feeds three Slider instances, and records
 * sign-stable segments in Exp_List and strong-change regions in Trans_Reg_List. The second pass
 * takes entries from the front of both lists, flattens Intg across each transient region, and
 * writes phase minus Intg minus a scaled Diff term, half a period behind. The result is then
 * edge-filled, low-pass filtered by Filtr3_LF and, when requested, shifted by a fraction of a
 * sample.
 */
using System;
using System.Collections.Generic;

namespace OBDETO.CM15.Structs.Logs.Osc
{
    internal class DiffDataRecovery
    {
        #region Fields

        /// <summary>
        /// Cutoff frequency passed to LF3.Init along with the sample period (1/Fsmpl) and the input
        /// frequency.
        /// </summary>
        private const float   Fcut_3    = 800;
        // ReSharper disable once InconsistentNaming
        private const float   pi = 3.1415926535897932384626433832795f;

        /// <summary>
        /// Samples per input period, rounded to the nearest integer: Fsmpl 4000 and Finp 50 give T
        /// = 80, so PeriodLen = 80; Fsmpl 1000 and Finp 60 give T ≈ 16.67, so PeriodLen = 17.
        /// </summary>
        private uint        PeriodLen;
        /// <summary>
        /// The angle converted to samples, possibly fractional: 90 degrees with T = 80 gives 20.
        /// Read only at the end of Restore.
        /// </summary>
        private float       PhaseShift;

        private readonly Slider   Intg_Const = new Slider();
        private readonly Slider   Diff_Const = new Slider();
        private readonly Slider   Sign_Ampl = new Slider();

        private readonly Filtr3_LF LF3 = new Filtr3_LF();

        /// <summary>
        /// Filled during the first pass of Restore; the second pass removes entries from index 0 as
        /// it consumes them.
        /// </summary>
        private List<exp_param_t>   Exp_List = new List<exp_param_t>();
        private List<trans_reg_t>   Trans_Reg_List = new List<trans_reg_t>();
        #endregion

        public DiffDataRecovery() { }

        public DiffDataRecovery(float F_smpl, float F_inp, float sh_angle)
        {
            Init(F_smpl, F_inp, sh_angle);
        }

        /// <summary>
        /// Only the three-argument constructor calls Init. The Sliders get the unrounded period T,
        /// whereas PeriodLen uses the rounded value.
        /// </summary>
        void Init(float Fsmpl, float Finp, float sh_angle)
        {
            float T = Fsmpl / Finp;
            PeriodLen = (uint)(T + 0.5f);
            PhaseShift = sh_angle * T / 360; 
            
            Intg_Const.Init(T);
            Diff_Const.Init(T);
            Sign_Ampl.Init(T);

            LF3.Init(1 / Fsmpl, Finp, Fcut_3);
        }

        struct exp_param_t
        {
            public UInt32 start;
            public UInt32 durat;
        }

        struct trans_reg_t
        {
            public UInt32 start;
            public UInt32 durat;
        }

        public short[] Restore(short[] pdat)
        {
            float f_Const_P = 0;    // Initial integration constant of forced oscillations
            float f_Const_N = 0;    // End integration constant of forced oscillations
            float angle = 0;
            uint n = 0;
            exp_param_t last_exp;
            last_exp.start = 0;
            last_exp.durat = 0;
            sbyte exp_flag = 0;
            sbyte exp_flag_p = 0;
            uint next_trans_start = 0;
            trans_reg_t last_trans_reg;
            last_trans_reg.start = 0;
            last_trans_reg.durat = 0;

            // LEN_PL is the index where the last period begins; for example, LEN 1000 and
            // PeriodLen 80 give 920.
            UInt32 LEN = (UInt32)pdat.Length;
            UInt32 LEN_PL = LEN - PeriodLen;
            float[] phase       = new float[LEN];
            float[] Intg        = new float[LEN];
            float[] Diff        = new float[LEN];
            float[] rec_arr     = new float[LEN];

            Intg_Const.Reinit(0);
            Diff_Const.Reinit(0);
            Sign_Ampl.Reinit(0);

            float dp, ap;
            for (Int32 i = 0; i < LEN; i++)
            {
                dp = pdat[i];
                
                // Each sample, offset by half, adds 2π/PeriodLen times its value to angle, so
                // phase[] holds a running sum of the input.
                angle += 2 * pi * (dp + 0.5f) / PeriodLen;
                phase[i] = angle;
                Intg[i] = Intg_Const.Step(angle);
                Diff[i]  = Diff_Const.Step((float)(2 * Math.PI * (dp + 0.5f)));
                // Math.Sqrt(dp * dp) equals |dp|, so Sign_Ampl is fed π/2 times the sample
                // magnitude.
                ap = Sign_Ampl.Step((float)(Math.PI/2 * Math.Sqrt(dp * dp)));
                // A sample belongs to a segment only when |Diff| exceeds both 1% of ap and the
                // floor of 10; the sign of Diff sets the segment direction.
                if (Math.Abs(Diff[i]) > 0.01f * ap && Math.Abs(Diff[i]) > 10)
                {
                    if (Diff[i] > 0)
                    {
                        exp_flag = 1;
                    }
                    else
                    {
                        exp_flag = -1;
                    }
                }
                else
                {
                    exp_flag = 0;
                }
                // A segment closes when the flag changes or at the last sample. It is kept only if
                // its length n is between 1.5 and 10 periods: with PeriodLen 80, that is 120 to
                // 800 samples.
                if (exp_flag != exp_flag_p || i == LEN - 1)
                {
                    if (exp_flag_p != 0)
                    {
                        if (n >= (UInt32)(1.5f * PeriodLen) && n <= 10 * PeriodLen)
                        {
                            last_exp.durat = n;
                            Exp_List.Add(last_exp);
                        }
                    }
                    n = 0;
                    last_exp.start = (UInt32)i;
                    exp_flag_p = exp_flag;
                }
                if (exp_flag != 0)
                {
                    n++;
                }
                // A transient needs the stronger 20% threshold. Because next_trans_start moves one
                // period ahead, regions never overlap. A region near the end is cut short: LEN
                // 1000, i 950 and PeriodLen 80 give durat 50.
                if (Math.Abs(Diff[i]) > 0.2f * ap && Math.Abs(Diff[i]) > 10 && i >= next_trans_start)
                {
                    last_trans_reg.start = (uint)i;
                    last_trans_reg.durat = PeriodLen;
                    next_trans_start = (uint)i + PeriodLen;
                    if (next_trans_start >= LEN)
                    {
                        last_trans_reg.durat = LEN - (uint)i;
                    }
                    Trans_Reg_List.Add(last_trans_reg);
                }
                // Intg at the start of the second period and at the start of the last period
                // become the constants for the edge fill after the second pass.
                if (i == PeriodLen)
                {
                    f_Const_P = Intg[i];
                }
                else if (i == LEN_PL)
                {
                    f_Const_N = Intg[i];
                }
            }

            float exp_base = 0;
            float trans_level = 0;
            bool exp_opened = false;
            bool trans_opened = false;
            n = 0;
            next_trans_start = 0;
            // uint.MaxValue marks the slots as empty, so the equality tests against i cannot match
            // until a real entry is loaded.
            last_exp.start = uint.MaxValue;
            last_trans_reg.start = uint.MaxValue;
            uint cur_trans_dur;
            uint peak_time = 0;
            uint end2, start2, end1;

            // Output lags i by half a period. With PeriodLen 80, the step i = 80 writes
            // rec_arr[39] from phase[40] combined with Intg[80] and Diff[80].
            for (int i = 0, offs = (int)(PeriodLen / 2); i < LEN; i++)
            {
                // When the current transient region ends, the next region is loaded. If a segment
                // was open, exp_base takes that segment's level, and exp_opened is cleared.
                if (next_trans_start == i)
                {
                    if (Trans_Reg_List.Count > 0)
                    {
                        last_trans_reg = Trans_Reg_List[0];
                        Trans_Reg_List.RemoveAt(0);
                        next_trans_start = last_trans_reg.start + last_trans_reg.durat;
                    }
                    if (trans_opened == true)
                    {
                        exp_base = trans_level;
                    }
                    exp_opened = false;
                }
                // n counts the remaining samples of the current segment. At zero, the next segment
                // is loaded, exp_base is cleared and trans_opened is reset.
                if (n == 0)
                {
                    if (Exp_List.Count > 0)
                    {
                        last_exp = Exp_List[0];
                        Exp_List.RemoveAt(0);
                        n = last_exp.durat;
                    }
                    exp_base = 0;
                    trans_opened = false;
                }
                if (n != 0)
                {
                    if (i >= last_exp.start)
                    {
                        if (last_exp.start == i)
                        {
                            // The segment level is its duration divided by three periods: durat
                            // 240 with PeriodLen 80 gives 1.0. It becomes exp_base unless a
                            // transient region already set exp_opened.
                            trans_level = (last_exp.durat / 3.0f / PeriodLen);
                            if (exp_opened == false)
                            {
                                exp_base = trans_level;
                            }
                            trans_opened = true;
                        }
                        n--;
                    }
                }
                // When no segment is open, Intg is overwritten ahead of i. Example with start 100
                // and durat 80: samples 100–139 take Intg[99], and samples 140–179 take Intg[220],
                // unless 220 falls inside the current segment, in which case they keep Intg[99].
                if (trans_opened == false)
                {
                    if (last_trans_reg.start == i)
                    {
                        cur_trans_dur = last_trans_reg.durat / 2;
                        end2 = last_trans_reg.start + cur_trans_dur;
                        peak_time = last_trans_reg.start > 0 ? last_trans_reg.start - 1 : last_trans_reg.start;
                        start2 = last_trans_reg.start;
                        trans_level = Intg[peak_time];

                        for (int j = (int)start2; j < end2; j++)
                        {
                            Intg[j] = trans_level;
                        }
                        start2 = end2;
                        end2 = (uint)(end2 + (uint)(last_trans_reg.durat / 2));
                        if (last_trans_reg.durat % 2 != 0)
                        {
                            end2++;
                        }
                        end1 = end2 + cur_trans_dur;
                        if (end1 >= LEN)
                        {
                            end1 = (uint)LEN - 1;
                        }
                        if (!(end1 >= last_exp.start && end1 <= last_exp.start + last_exp.durat))
                        {
                            trans_level = Intg[end1];
                        }
                        for (int j = (int)start2; j < end2; j++)
                        {
                            Intg[j] = trans_level;
                        }
                        // Marks the transient as having fixed the base, so a segment starting
                        // inside it leaves exp_base alone.
                        exp_opened = true;
                    }
                }
                if (i >= PeriodLen)
                {
                    rec_arr[offs - 1] = phase[offs] - Intg[i] - exp_base * Diff[i];
                    offs = offs + 1;
                }
            }
            uint k, l;
            // Overwrites the first and last PeriodLen outputs with phase minus f_Const_P and
            // f_Const_N, replacing whatever the main pass wrote there.
            for (l = 0, k = LEN_PL; k < LEN; l++, k++)
            {
                rec_arr[l]     = phase[l] - f_Const_P;
                rec_arr[LEN_PL + l] = phase[k] - f_Const_N;
            }
            var sig = (short[])pdat.Clone();

            LF3.Reset();

            uint idx;
            for (idx = 0; idx < LEN; idx++)
            {
                // The filter runs forward in place over every element, from a reset state.
                rec_arr[idx] = LF3.Step(rec_arr[idx]);
            }
            
            // Quadratic extrapolation through samples 1, 2 and 3 replaces sample 0.
            rec_arr[0] = 3 * rec_arr[1] - 3 * rec_arr[2] + rec_arr[3];
            
            #region Phase shift compensation

            // Each output is a quadratic through three consecutive rec_arr values that passes
            // through them at t = 0, 1 and 2, evaluated at t = shift_phase. So sig[idx]
            // approximates rec_arr[idx - PhaseShift]. For example, PhaseShift 0.25 takes sig[5]
            // from rec_arr[4..6] at t = 0.75, which is position 4.75.
            if (PhaseShift != 0)
            {
                float r3 = 0;
                float r2 = 0;
                float r1 = 0;
                float shift_phase = -PhaseShift;
                float src_0 = 0;
                float src_1 = 0;
                float src_2 = 0;
                int src_idx = 0;
                bool negative = PhaseShift < 0;
                if (negative)
                {
                    idx = 0;
                    // LEN is reduced so that src_idx, which runs one or two ahead of idx, stays
                    // inside rec_arr.
                    LEN = LEN - 2;
                }
                else
                {
                    idx = 1;
                    LEN = LEN - 1;
                    shift_phase = shift_phase + 1;
                }
                src_0 = 0;
                src_1 = rec_arr[src_idx++];
                src_2 = rec_arr[src_idx++];

                for (; idx < LEN; idx++)
                {
                    src_0 = src_1;
                    src_1 = src_2;
                    src_2 = rec_arr[src_idx++];

                    r1 = src_0;
                    r2 = -(2 * src_1 - src_2 - src_0) / 2;
                    r3 = src_2 - src_1 - 3 * r2;
                    sig[idx] = (short)(shift_phase * (shift_phase * r2 + r3) + r1);
                }
                // With no further input, the last output (and, for a negative shift, one more) is
                // extrapolated from the final window at t + 1 and t + 2.
                sig[idx] = (short)((shift_phase+1) * ((shift_phase + 1) * r2 + r3) + r1);
                if (negative)
                {
                    idx++;
                    sig[idx] = (short)((shift_phase+2) * ((shift_phase + 2) * r2 + r3) + r1);
                }
                else
                {
                    // For a positive shift the loop starts at 1, so sig[0] is extrapolated at t −
                    // 1 from rec_arr[0..2].
                    src_0 = rec_arr[0];
                    src_1 = rec_arr[1];
                    src_2 = rec_arr[2];
                    r1 = src_0;
                    r2 = -(2 * src_1 - src_2 - src_0) / 2;
                    r3 = src_2 - src_1 - 3 * r2;
                    sig[0] = (short)((shift_phase - 1) * ((shift_phase - 1) * r2 + r3) + r1);
                }
            }

            #endregion
            else
            {
                // With no phase shift, the filtered values are simply truncated to short.
                for (idx = 0; idx < LEN; idx++)
                {
                    sig[idx] = (short)rec_arr[idx];
                }
            }
            return sig;
        }    
    }
}
