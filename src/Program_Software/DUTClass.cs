/*
 * Holds the text commands for the device under test as string constants on the nested Command
 * class. DUTClass itself has only an empty constructor. Callers send a constant as it stands, or
 * append a value to a constant that ends in a space. Constants ending in "?" are queries that
 * expect a reply.
 */
using NationalInstruments.NI4882;

namespace Program_Software
{
    public class DUTClass
    {
        public DUTClass()
        {

        }

        /// <summary>
        /// Every member is a public const string, so callers use values such as
        /// DUTClass.Command.OUTPUT_OPEN without creating an instance.
        /// </summary>
        public class Command
        {
            /// <summary>
            /// "*IDN?" is the IEEE 488.2 identification query.
            /// </summary>
            public const string GET_INFO = "*IDN?";

            public const string RECALL_DEFAULT = "SYS:REC:DEF";

            /// <summary>
            /// OUT 1 and OUT 0 are complete commands, so no value is appended to them.
            /// </summary>
            public const string OUTPUT_OPEN = "OUT 1";

            public const string OUTPUT_CLOSE = "OUT 0";

            public const string GET_VOLT_OUTPUT = "VOUT?";

            public const string GET_CURR_OUTPUT = "IOUT?";

            /// <summary>
            /// The trailing space marks this as a prefix, so VOUT_SET + "12.5" gives "VSET 12.5".
            /// The matching query uses a different word (VOLT? rather than VSET?), so a query can't
            /// be derived from its setter.
            /// </summary>
            public const string VOUT_SET = "VSET ";

            public const string IOUT_SET = "ISET ";

            public const string GET_VOLT_SET = "VOLT?";

            public const string GET_CURR_SET = "CURR?";

            public const string PROTECT_CLEAR = "PROT:CLE";

            public const string SET_PROG_CLE_ALL = "PROG:CLE:ALL";
            
            /// <summary>
            /// Each PROG prefix from here to SET_PROG_NEXT also ends in a space and needs a value
            /// appended before it is sent.
            /// </summary>
            public const string SET_PROG = "PROG ";
           
            public const string SET_PROG_REP = "PROG:REP ";
            
            public const string SET_PROG_TOTA = "PROG:TOTA ";
           
            public const string SET_PROG_STEP = "PROG:STEP ";
           
            public const string SET_PROG_STEP_VOLT = "PROG:STEP:VOLT ";
           
            public const string SET_PROG_STEP_CURR = "PROG:STEP:CURR ";
           
            public const string SET_PROG_STEP_ONT = "PROG:STEP:ONT ";
          
            public const string SET_PROG_NEXT = "PROG:NEXT ";
            
            /// <summary>
            /// SAV, RUN ON and RUN OFF end without a space and are sent as they stand.
            /// </summary>
            public const string SET_PROG_SAVE = "PROG:SAV";
            
            public const string SET_PROG_RUN_ON = "PROG:RUN ON";
            
            public const string SET_PROG_RUN_OFF = "PROG:RUN OFF";
           
            /// <summary>
            /// These queries have no trailing space or argument, and each reads back a value that
            /// one of the PROG setters above writes.
            /// </summary>
            public const string GET_PROG_TOTA = "PROG:TOTA?";
            
            public const string GET_PROG_REP = "PROG:REP?";
            
            public const string GET_PROG_NEXT = "PROG:NEXT?";

            public const string GET_PROG_STEP_VOLT = "PROG:STEP:VOLT?";
           
            public const string GET_PROG_STEP_CURR = "PROG:STEP:CURR?";

            public const string GET_PROG_STEP_ONT = "PROG:STEP:ONT?";

            public const string GET_PROG_STATE = "PROG:RUN?";
        }

    }
}
