/*
 * Declares MPPT input keys for each mode, a flat combined key list, the mode selector, timer
 * kinds, and the event and state sets of the options run. Each per-mode enum numbers its fields
 * from 0 on its own, so the same name can carry different values across them.
 */
namespace Easy_Power
{
    partial class GlobalVar
    {
        public enum Mppt1UserInputType
        {
            UOC, ISC, INTERVAL
        }
        public enum Mppt2UserInputType
        {
            UOC, ISC, INTERVAL, DELTA_P
        }
        public enum Mppt3UserInputType
        {
            /// <summary>
            /// UMPP at 1 moves ISC to 3 and INTERVAL to 4, while in Mppt1UserInputType and
            /// Mppt2UserInputType they are 1 and 2.
            /// </summary>
            UOC, UMPP, PMPP, ISC, INTERVAL, DELTA_P
        }
        public enum Mppt4UserInputType
        {
            VOLTAGE, INTERVAL, START, END, REPEAT, SEQUENCE_NUM
        }
        public enum MpptOptionsUserInputType
        {
            FLOW_CONTROL, STEP1, STEP2, STEP1_PERIOD, PAUSE_FLOW_CONTROL,
            PAUSE_AT, RESUME_AT, DISABLE_LOG_MPP4, DELAY_BEFORE_LOG, MPP4_AUTO_SAVE,
            MPP4_RESULT_FOLDER
        }

        public enum MpptUserInputType
        {
            MPP1_UOC, MPP1_ISC, MPP1_INTERVAL,
            MPP2_UOC, MPP2_ISC, MPP2_INTERVAL, MPP2_DELTA_P,
            MPP3_UOC, MPP3_UMPP, MPP3_PMPP, MPP3_ISC, MPP3_INTERVAL, MPP3_DELTA_P,
            /// <summary>
            /// The MPP4 keys run from 13 to 17 and leave out the SEQUENCE_NUM that
            /// Mppt4UserInputType holds at 5.
            /// </summary>
            MPP4_VOLTAGE, MPP4_INTERVAL, MPP4_START, MPP4_END, MPP4_REPEAT
        }

        public enum MpptMode { STANDARD, MPPT1, MPPT2, MPPT3, MPPT4, OPTIONS };

        /// <summary>
        /// for mppt3 only
        /// </summary>
        public enum PreciseTimerType { System_Thread, Windows_Form, Microtimer,Multimedia };

        public enum EventMpptOptions
        {
            START_TEST,TIMEUP_MPPT3,DEVICE_STOP_MPPT4,CHECK_STATUS,
            PAUSE_TEST,RESUME_TEST,STOP_TEST_BY_ERR,STOP_TEST
        };

        public enum StateMpptOptions
        {
            RUNNING_MPPT3,RUNNING_MPPT4,PAUSED,STOPPED
        };
   }
}
