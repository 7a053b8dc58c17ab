// Stand-in for the device maker's EA10000 automotive test library (namespace ElektroAutomatik.EA10000).
// The real library computes the standard automotive test profiles into an arbitrary sequence (up to 99 steps)
// or a manual sequence (up to 4000 points). That engine is the maker's own and is not reproduced here:
// CalculateSequence checks the inputs (unknown mode 1, unknown test 2, unknown range 4), clears the output and
// otherwise gives the "calculation error" result (0), so the automotive tab runs and reports that no profile
// was calculated. Only the members the program calls.
using System;

namespace ElektroAutomatik.EA10000
{
    public enum AutomotiveMode
    {
        Mode_12_V,
        Mode_24_V,
        Mode_42_V,
        Slow,
        Both,
        Fast
    }

    // Enum.GetNames of this type fills the automotive test list (main_win.cs); the FunctionGen list reads
    // positions 0..38 as Test_LV123_1 .. Test_LV123_38 (with 14A and 14B), so these come first.
    public enum AutomotiveTest
    {
        Test_LV123_1,
        Test_LV123_2,
        Test_LV123_3,
        Test_LV123_4,
        Test_LV123_5,
        Test_LV123_6,
        Test_LV123_7,
        Test_LV123_8,
        Test_LV123_9,
        Test_LV123_10,
        Test_LV123_11,
        Test_LV123_12,
        Test_LV123_13,
        Test_LV123_14A,
        Test_LV123_14B,
        Test_LV123_15,
        Test_LV123_16,
        Test_LV123_17,
        Test_LV123_18,
        Test_LV123_19,
        Test_LV123_20,
        Test_LV123_21,
        Test_LV123_22,
        Test_LV123_23,
        Test_LV123_24,
        Test_LV123_25,
        Test_LV123_26,
        Test_LV123_27,
        Test_LV123_28,
        Test_LV123_29,
        Test_LV123_30,
        Test_LV123_31,
        Test_LV123_32,
        Test_LV123_33,
        Test_LV123_34,
        Test_LV123_35,
        Test_LV123_36,
        Test_LV123_37,
        Test_LV123_38,
        UserSequence,
        TransientOvershoot,
        TransientUndershoot,
        RippleVoltage,
        RippleVoltageWithDC,
        RippleCurrent,
        RippleCurrentWithDC,
        RapidDecreaseIncrease,
        GradualDecreaseIncrease,
        TimingCheck,
        ShortCircuit,
        LoadDump,
        Cranking,
        BetweenCranking,
        Testpulse1,
        Testpulse2,
        Testpulse3A,
        OverCurrentProtection,
        OverPowerProtection,
        OverTemperatureProtection,
        OscillationTest,
        PowerFail1,
        PowerFail2,
        PowerFail3,
        UndervoltageDetection,
        OvervoltageDetection,
        UndercurrentDetection,
        OvercurrentDetection,
        OverpowerDetection,
        Undervoltage,
        NormalVoltage,
        ConstantPowerOscillation,
        OscillationMinimumPower,
        Neutral,
        Overvoltage,
        UserDefinition,
        EDecreaseIncrease,
        EGradualDecreaseIncrease,
        UserSequenceWithoutOffset
    }

    public enum LV123VoltageRange
    {
        UserRange_Auto,
        UserRange_Low,
        UserRange_Mid,
        UserRange_High,
        Nominal12,
        Nominal24,
        Nominal48,
        Nominal20
    }

    public class AutomotiveInput
    {
        public AutomotiveMode Mode;
        public AutomotiveTest Test;
        public LV123VoltageRange Range;
    }

    /// <summary>One step of an arbitrary sequence; Time in ms.</summary>
    public struct AutomotiveSequenceStep
    {
        public double StartAmplitude;
        public double StartOffset;
        public double StartFrequency;
        public double EndAmplitude;
        public double EndOffset;
        public double EndFrequency;
        public double Time;
        public double Phase;
    }

    /// <summary>One point of a manual sequence; PointTime in ms.</summary>
    public struct AutomotiveUserPoint
    {
        public double PointTime;
        public double PointValue;
    }

    public class AutomotiveOutput
    {
        public AutomotiveSequenceStep[] Sequence = new AutomotiveSequenceStep[99];
        public AutomotiveUserPoint[] UserSequence = new AutomotiveUserPoint[4000];
        public uint SequenceCycles;
        public uint SequenceStart;
        public uint SequenceEnd;
        public uint SequenceNumber;
        public uint UserSequenceCount;
    }

    public class EAPC_IVI
    {
        // Results: 0-4 errors; 6 arbitrary sequence (Sequence, up to 99 steps), 7 manual sequence (UserSequence).
        const int CalculationError = 0;
        const int UnknownMode = 1;
        const int UnknownTest = 2;
        const int MethodFault = 3;
        const int UnknownRange = 4;

        public int CalculateSequence(ref AutomotiveOutput output, ref AutomotiveInput input, bool option)
        {
            if (input == null) return MethodFault;
            if (output == null) output = new AutomotiveOutput();

            Array.Clear(output.Sequence, 0, output.Sequence.Length);
            Array.Clear(output.UserSequence, 0, output.UserSequence.Length);
            output.SequenceCycles = 0;
            output.SequenceStart = 0;
            output.SequenceEnd = 0;
            output.SequenceNumber = 0;
            output.UserSequenceCount = 0;

            if (!Enum.IsDefined(typeof(AutomotiveMode), input.Mode)) return UnknownMode;
            if (!Enum.IsDefined(typeof(AutomotiveTest), input.Test)) return UnknownTest;
            if (!Enum.IsDefined(typeof(LV123VoltageRange), input.Range)) return UnknownRange;

            // The test profiles themselves are the maker's calculation; none is held here.
            return CalculationError;
        }
    }
}
