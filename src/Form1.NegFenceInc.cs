/*
 * Assembles single text lines for three mnemonics, NEG, FENCE and INC, into fixed byte sequences
 * and appends them to three shared static arrays. Each method picks its bytes by matching the
 * whole line against a fixed list of cases, and throws a bare Exception for anything else before
 * it touches shared state. It then appends a 4-byte little-endian running total of code length to
 * __static_instr_length, four zero bytes to __static_jmp_flags, and the code itself to
 * __static_bin_stream, so each accepted line adds one entry to both tables. The running total
 * reads the last entry of __static_instr_length, so that array must already hold at least four
 * bytes before the first call.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication2
{
    public partial class Form1 : Form
    {
        //
        // Static Functions
        //
        private static void instr_NEG(string line_string)
        {
            // Exactly one case below fills this, and the default throws, so code is always
            // assigned before it is used.
            byte[] code;
            // Substring(0, Length) yields the whole string, so matching is exact and
            // case-sensitive: "neg R0", a double space or a trailing space all fall to default. A
            // null line throws NullReferenceException here.
            switch (line_string.Substring(0, line_string.Length))
            {
                // Register forms are two bytes with a common first byte. The second byte is not in
                // register-number order, because R6 uses a smaller value than R4 and R5, so copy
                // the values per case rather than computing them from the register number.
                case "NEG R0":
                    code = new byte[2]
                    {247
                    ,216
                    };
                break;
                case "NEG R1":
                    code = new byte[2]
                    {247
                    ,217
                    };
                break;
                case "NEG R2":
                    code = new byte[2]
                    {247
                    ,218
                    };
                break;
                case "NEG R3":
                    code = new byte[2]
                    {247
                    ,219
                    };
                break;
                case "NEG R4":
                    code = new byte[2]
                    {247
                    ,222
                    };
                break;
                case "NEG R5":
                    code = new byte[2]
                    {247
                    ,223
                    };
                break;
                case "NEG R6":
                    code = new byte[2]
                    {247
                    ,220
                    };
                break;
                // Memory forms [R0] to [R5] keep the same first byte as the register forms, and
                // only the second byte differs.
                case "NEG [R0]":
                    code = new byte[2]
                    {247
                    , 24
                    };
                break;
                case "NEG [R1]":
                    code = new byte[2]
                    {247
                    , 25
                    };
                break;
                case "NEG [R2]":
                    code = new byte[2]
                    {247
                    , 26
                    };
                break;
                case "NEG [R3]":
                    code = new byte[2]
                    {247
                    , 27
                    };
                break;
                case "NEG [R4]":
                    code = new byte[2]
                    {247
                    , 30
                    };
                break;
                case "NEG [R5]":
                    code = new byte[2]
                    {247
                    , 31
                    };
                break;
                // The [R6] form is six bytes: the [R0] pair sits between two identical copies of
                // another pair, so it adds 6 to the running total instead of 2.
                case "NEG [R6]":
                    code = new byte[6]
                    {135,
                    224,
                    247
                    , 24,
                    135,
                    224
                    };
                break;
                default:
                {
                    // Throwing here leaves all three static arrays unchanged, since appending
                    // starts only after the switch.
                    throw new System.Exception();
                }
                }
                // Rebuilds the last 4-byte entry as a little-endian uint and adds this
                // instruction's size. For example, a last entry of {10,0,0,0} is 10, and NEG R0
                // adds 2, giving 12. An entry of {255,1,0,0} is 511, and NEG [R6] gives 517. With
                // fewer than four bytes in the array, Length - 4 is negative and an
                // IndexOutOfRangeException is thrown.
                uint instr_length =
                    ((uint)
                    __static_instr_length[__static_instr_length.Length - 4] 
                    + ((uint) __static_instr_length[__static_instr_length.Length - 3] << 8)
                    + ((uint) __static_instr_length[__static_instr_length.Length - 2] << 16)
                    + ((uint) __static_instr_length[__static_instr_length.Length - 1] << 24)) 
                    + ((uint) code.Length);
                // Splits the total back into bytes, low byte first, in the same order used when
                // reading it above. So 12 becomes {12,0,0,0} and 517 becomes {5,2,0,0}.
                byte[] length_entry = new byte[4] {
                    (byte) ((instr_length >>  0) & 0xff),
                    (byte) ((instr_length >>  8) & 0xff),
                    (byte) ((instr_length >> 16) & 0xff),
                    (byte) ((instr_length >> 24) & 0xff),
                };
                // Arrays cannot grow in place, so each append allocates a copy one entry longer,
                // and the cost of a call grows with everything assembled so far.
                byte[] instr_length_total = new byte[__static_instr_length.Length + 4];
                System.Array.Copy(__static_instr_length, instr_length_total, __static_instr_length.Length);
                System.Array.Copy(length_entry, 0, instr_length_total, __static_instr_length.Length, 4);
                // Swapping the static reference is the only point where the length table changes.
                // Code still holding the old array keeps seeing its old contents.
                __static_instr_length = instr_length_total;
            // These instructions get an all-zero flag entry. Adding one entry per instruction
            // keeps __static_jmp_flags aligned, index for index, with __static_instr_length.
            byte[] jmp_flag = new byte[4] {0,
                0,
                0,
                0
                };
            byte[] jmp_flags_total = new byte[__static_jmp_flags.Length + 4];
                        System.Array.Copy(__static_jmp_flags, jmp_flags_total, __static_jmp_flags.Length);
            System.Array.Copy(jmp_flag, 0, jmp_flags_total, __static_jmp_flags.Length, 4);
            __static_jmp_flags = jmp_flags_total;
            // The code goes after the existing stream. The new length entry equals the stream's
            // end offset only if the table's starting entry matched the stream's starting length.
            byte[] bin_stream_total = new byte[__static_bin_stream.Length + code.Length];
                        System.Array.Copy(__static_bin_stream, bin_stream_total, __static_bin_stream.Length);
            System.Array.Copy(code, 0, bin_stream_total, __static_bin_stream.Length, code.Length);
            __static_bin_stream = bin_stream_total;
        }

        /// <summary>
        /// Accepts only the exact line "FENCE" and emits one three-byte sequence, then appends
        /// exactly as instr_NEG does, adding 3 to the running total.
        /// </summary>
        private static void instr_FEN(string line_string)
        {
            byte[] code;
            // There are no operand forms, so any other text, including "FENCE" with a trailing
            // space, reaches the throw.
            switch (line_string.Substring(0, line_string.Length))
            {
                case "FENCE":
                    code = new byte[3]
                    {15
                    ,174
                    ,240
                    };
                break;
                default:
                {
                    throw new System.Exception();
                }
                }
                // For example, a last entry of 12 becomes 15 after this three-byte sequence.
                uint instr_length =
                    ((uint)
                    __static_instr_length[__static_instr_length.Length - 4] 
                    + ((uint) __static_instr_length[__static_instr_length.Length - 3] << 8)
                    + ((uint) __static_instr_length[__static_instr_length.Length - 2] << 16)
                    + ((uint) __static_instr_length[__static_instr_length.Length - 1] << 24)) 
                    + ((uint) code.Length);
                byte[] length_entry = new byte[4] {
                    (byte) ((instr_length >>  0) & 0xff),
                    (byte) ((instr_length >>  8) & 0xff),
                    (byte) ((instr_length >> 16) & 0xff),
                    (byte) ((instr_length >> 24) & 0xff),
                };
                byte[] instr_length_total = new byte[__static_instr_length.Length + 4];
                System.Array.Copy(__static_instr_length, instr_length_total, __static_instr_length.Length);
                System.Array.Copy(length_entry, 0, instr_length_total, __static_instr_length.Length, 4);
                __static_instr_length = instr_length_total;
            // This is the same zero flag entry as for NEG, one per instruction.
            byte[] jmp_flag = new byte[4] {0,
                0,
                0,
                0
                };
            byte[] jmp_flags_total = new byte[__static_jmp_flags.Length + 4];
                        System.Array.Copy(__static_jmp_flags, jmp_flags_total, __static_jmp_flags.Length);
            System.Array.Copy(jmp_flag, 0, jmp_flags_total, __static_jmp_flags.Length, 4);
            __static_jmp_flags = jmp_flags_total;
            // The stream grows by exactly the amount just added to the running total.
            byte[] bin_stream_total = new byte[__static_bin_stream.Length + code.Length];
                        System.Array.Copy(__static_bin_stream, bin_stream_total, __static_bin_stream.Length);
            System.Array.Copy(code, 0, bin_stream_total, __static_bin_stream.Length, code.Length);
            __static_bin_stream = bin_stream_total;
        }

        /// <summary>
        /// Mirrors instr_NEG with its own byte values. It has the same seven register and seven
        /// memory forms, the same out-of-order second bytes for R4 to R6, and the same six-byte
        /// wrapping for [R6].
        /// </summary>
        private static void instr_INC(string line_string)
        {
            byte[] code;
            // Matching is exact as in instr_NEG, so an unknown operand such as "INC R7" throws
            // before any append.
            switch (line_string.Substring(0, line_string.Length))
            {
                case "INC R0":
                    code = new byte[2]
                    {255
                    ,192
                    };
                break;
                case "INC R1":
                    code = new byte[2]
                    {255
                    ,193
                    };
                break;
                case "INC R2":
                    code = new byte[2]
                    {255
                    ,194
                    };
                break;
                case "INC R3":
                    code = new byte[2]
                    {255
                    ,195
                    };
                break;
                case "INC R4":
                    code = new byte[2]
                    {255
                    ,198
                    };
                break;
                case "INC R5":
                    code = new byte[2]
                    {255
                    ,199
                    };
                break;
                case "INC R6":
                    code = new byte[2]
                    {255
                    ,196
                    };
                break;
                // Memory forms use second bytes 0 to 3 for [R0] to [R3], then 6 and 7 for [R4] and
                // [R5]. A second byte of 0 here is a real code byte.
                case "INC [R0]":
                    code = new byte[2]
                    {255
                    ,  0
                    };
                break;
                case "INC [R1]":
                    code = new byte[2]
                    {255
                    ,  1
                    };
                break;
                case "INC [R2]":
                    code = new byte[2]
                    {255
                    ,  2
                    };
                break;
                case "INC [R3]":
                    code = new byte[2]
                    {255
                    ,  3
                    };
                break;
                case "INC [R4]":
                    code = new byte[2]
                    {255
                    ,  6
                    };
                break;
                case "INC [R5]":
                    code = new byte[2]
                    {255
                    ,  7
                    };
                break;
                // As with NEG [R6], this is six bytes: the [R0] form between two copies of the
                // same pair.
                case "INC [R6]":
                    code = new byte[6]
                    {135,
                    224,
                    255
                    ,  0,
                    135,
                    224
                    };
                break;
                default:
                {
                    throw new System.Exception();
                }
                }
                // For example, a prior total of 15 plus INC [R6] gives 21, while any two-byte form
                // gives 17.
                uint instr_length =
                    ((uint)
                    __static_instr_length[__static_instr_length.Length - 4] 
                    + ((uint) __static_instr_length[__static_instr_length.Length - 3] << 8)
                    + ((uint) __static_instr_length[__static_instr_length.Length - 2] << 16)
                    + ((uint) __static_instr_length[__static_instr_length.Length - 1] << 24)) 
                    + ((uint) code.Length);
                byte[] length_entry = new byte[4] {
                    (byte) ((instr_length >>  0) & 0xff),
                    (byte) ((instr_length >>  8) & 0xff),
                    (byte) ((instr_length >> 16) & 0xff),
                    (byte) ((instr_length >> 24) & 0xff),
                };
                byte[] instr_length_total = new byte[__static_instr_length.Length + 4];
                System.Array.Copy(__static_instr_length, instr_length_total, __static_instr_length.Length);
                System.Array.Copy(length_entry, 0, instr_length_total, __static_instr_length.Length, 4);
                __static_instr_length = instr_length_total;
            // The zero flag entry keeps the flag table the same length as the length table.
            byte[] jmp_flag = new byte[4] {0,
                0,
                0,
                0
                };
            byte[] jmp_flags_total = new byte[__static_jmp_flags.Length + 4];
                        System.Array.Copy(__static_jmp_flags, jmp_flags_total, __static_jmp_flags.Length);
            System.Array.Copy(jmp_flag, 0, jmp_flags_total, __static_jmp_flags.Length, 4);
            __static_jmp_flags = jmp_flags_total;
            // As the last step, the stream gains code.Length bytes, matching the amount just added
            // to the running total.
            byte[] bin_stream_total = new byte[__static_bin_stream.Length + code.Length];
                        System.Array.Copy(__static_bin_stream, bin_stream_total, __static_bin_stream.Length);
            System.Array.Copy(code, 0, bin_stream_total, __static_bin_stream.Length, code.Length);
            __static_bin_stream = bin_stream_total;
        }
    } // class public partial class Form1 : Form
} // namespace WindowsApplication2
