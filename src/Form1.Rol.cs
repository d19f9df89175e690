/*
 * Turns one text line of a ROL instruction over the registers R0 to R6 into x86 machine-code bytes
 * and appends them to three shared static buffers. instr_ROL chooses the bytes by exact string
 * match. It first checks whether the destination is a register or a bracketed memory operand, then
 * matches the whole line, and falls back to a two-hex-digit immediate count. Any line that matches
 * nothing throws. After encoding, it appends a 4-byte little-endian running byte total to
 * __static_instr_length, a 4-byte zero entry to __static_jmp_flags, and the bytes themselves to
 * __static_bin_stream, so each call advances all three buffers by one instruction.
 * __static_instr_length must already hold at least one 4-byte entry before the first call.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication2
{
	public partial class Form1 : System.Windows.Forms.Form
	{                                             
		/// <summary>
		/// Running byte totals, one 4-byte little-endian entry per instruction. instr_ROL reads the
		/// last entry, adds its instruction's length and appends the sum, so each new entry is the
		/// previous total plus one instruction's size. The buffer needs at least four bytes before
		/// instr_ROL runs, or the read at Length-4 goes out of range.
		/// </summary>
		private static byte[] __static_instr_length;
		/// <summary>
		/// Holds one 4-byte entry per instruction, parallel to __static_instr_length. instr_ROL
		/// appends four zero bytes for each rotate, so entry k in both lists belongs to the same
		/// instruction.
		/// </summary>
		private static byte[] __static_jmp_flags;
		/// <summary>
		/// The emitted machine code. Each call replaces the array with a new one that holds the old
		/// bytes followed by the new instruction.
		/// </summary>
		private static byte[] __static_bin_stream;

        /// <summary>
        /// Input must match exactly: uppercase, single spaces as shown, no trailing text. A line
        /// shorter than five characters makes Substring throw ArgumentOutOfRangeException. Unknown
        /// forms throw a bare System.Exception. All buffer updates come after the switch, so a
        /// throwing line leaves every buffer unchanged.
        /// </summary>
        private static void instr_ROL(String line_string)
        {
            byte[] instr;
            // Parsed from hex only in the immediate forms and unused by the fixed-text cases.
            UInt32 number;

            // The first five characters separate register destinations ("ROL R") from memory
            // destinations ("ROL ["). Anything else, such as "ROR R0", goes to the outer default
            // and throws.
            switch (line_string.Substring(0, 5))
            {
                case "ROL R":
                    // Substring(0, Length) is the whole line, so every case below matches the
                    // complete text. "ROL R0 " with a trailing space misses them all, reaches the
                    // immediate default and fails its length check of nine.
                    switch (line_string.Substring(0, line_string.Length))
                    {
                        // Single-operand forms rotate once and emit two bytes. The register code
                        // in the last byte follows one mapping throughout this file: R0 to R3 use
                        // 0 to 3, R4 uses 6, R5 uses 7 and R6 uses 4, as the [R6] comment below
                        // relies on. New cases must keep that mapping.
                        case "ROL R0":                            
                            instr = new byte[] { 0xD1,0xC0 };
                            break;                                                        
                        case "ROL R1":
                            instr = new byte[] { 0xD1,0xC1 };
                            break;                            
                        case "ROL R2":
                            instr = new byte[] { 0xD1,0xC2 };
                            break;                            
                        case "ROL R3":
                            instr = new byte[] { 0xD1,0xC3 };
                            break;                            
                        case "ROL R4":
                            instr = new byte[] { 0xD1,0xC6 };
                            break;                            
                        case "ROL R5":
                            instr = new byte[] { 0xD1,0xC7 };
                            break;                            
                        case "ROL R6":
                            instr = new byte[] { 0xD1,0xC4 };
                            break;                            
                        // Only R1 can serve directly as the count, as the two-byte R1 cases show.
                        // For any other count register, the code swaps that register with R1
                        // (first two bytes), rotates, then repeats the same swap (last two bytes)
                        // to restore both. In "ROL R0,R0" the swap moves R0's value into R1's
                        // slot, so the middle rotate names code 1 there.
                        case "ROL R0,R0":
                            instr = new byte[] { 0x87,0xC8,0xD3,0xC1,0x87,0xC8 };
                            break;                               
                        // In contrast to "ROL R0,R0", here the swap puts R1's value into R0's
                        // slot, so the middle rotate names code 0.
                        case "ROL R1,R0":
                            instr = new byte[] { 0x87,0xC8,0xD3,0xC0,0x87,0xC8 };
                            break;                               
                        case "ROL R2,R0":
                            instr = new byte[] { 0x87,0xC8,0xD3,0xC2,0x87,0xC8 };
                            break;                               
                        case "ROL R3,R0":
                            instr = new byte[] { 0x87,0xC8,0xD3,0xC3,0x87,0xC8 };
                            break;                               
                        case "ROL R4,R0":
                            instr = new byte[] { 0x87,0xC8,0xD3,0xC6,0x87,0xC8 };
                            break;                               
                        case "ROL R5,R0":
                            instr = new byte[] { 0x87,0xC8,0xD3,0xC7,0x87,0xC8 };
                            break;                               
                        case "ROL R6,R0":
                            instr = new byte[] { 0x87,0xC8,0xD3,0xC4,0x87,0xC8 };
                            break;                                                     
                        // With R1 as the count, no swap is needed, so these cases emit plain
                        // two-byte rotates, the shortest register-count encodings.
                        case "ROL R0,R1":
                            instr = new byte[] { 0xD3,0xC0 };
                            break;                               
                        case "ROL R1,R1":
                            instr = new byte[] { 0xD3,0xC1 };
                            break;                               
                        case "ROL R2,R1":
                            instr = new byte[] { 0xD3,0xC2 };
                            break;                               
                        case "ROL R3,R1":
                            instr = new byte[] { 0xD3,0xC3 };
                            break;                               
                        case "ROL R4,R1":
                            instr = new byte[] { 0xD3,0xC6 };
                            break;                               
                        case "ROL R5,R1":
                            instr = new byte[] { 0xD3,0xC7 };
                            break;                               
                        case "ROL R6,R1":
                            instr = new byte[] { 0xD3,0xC4 };
                            break;                               
                        case "ROL R0,R2":
                            instr = new byte[] { 0x87,0xCA,0xD3,0xC0,0x87,0xCA };
                            break;                               
                        case "ROL R1,R2":
                            instr = new byte[] { 0x87,0xCA,0xD3,0xC2,0x87,0xCA };
                            break;                               
                        case "ROL R2,R2":
                            // The swap moves R2 into R1's slot, which then holds both the value
                            // and the count, so the rotate targets code 1. Every "Rn,Rn" case with
                            // a count other than R1 follows this rule.
                            instr = new byte[] { 0x87,0xCA,0xD3,0xC1,0x87,0xCA };
                            break;                               
                        case "ROL R3,R2":
                            instr = new byte[] { 0x87,0xCA,0xD3,0xC3,0x87,0xCA };
                            break;                               
                        case "ROL R4,R2":
                            instr = new byte[] { 0x87,0xCA,0xD3,0xC6,0x87,0xCA };
                            break;                               
                        case "ROL R5,R2":
                            instr = new byte[] { 0x87,0xCA,0xD3,0xC7,0x87,0xCA };
                            break;                               
                        case "ROL R6,R2":
                            instr = new byte[] { 0x87,0xCA,0xD3,0xC4,0x87,0xCA };
                            break;                               
                        case "ROL R0,R3":
                            instr = new byte[] { 0x87,0xCB,0xD3,0xC0,0x87,0xCB };
                            break;                               
                        case "ROL R1,R3":
                            instr = new byte[] { 0x87,0xCB,0xD3,0xC3,0x87,0xCB };
                            break;                               
                        case "ROL R2,R3":
                            instr = new byte[] { 0x87,0xCB,0xD3,0xC2,0x87,0xCB };
                            break;                               
                        case "ROL R3,R3":
                            instr = new byte[] { 0x87,0xCB,0xD3,0xC1,0x87,0xCB };
                            break;                               
                        case "ROL R4,R3":
                            instr = new byte[] { 0x87,0xCB,0xD3,0xC6,0x87,0xCB };
                            break;                               
                        case "ROL R5,R3":
                            instr = new byte[] { 0x87,0xCB,0xD3,0xC7,0x87,0xCB };
                            break;                               
                        case "ROL R6,R3":
                            instr = new byte[] { 0x87,0xCB,0xD3,0xC4,0x87,0xCB };
                            break;                               
                        case "ROL R0,R4":
                            instr = new byte[] { 0x87,0xCE,0xD3,0xC0,0x87,0xCE };
                            break;                               
                        case "ROL R1,R4":
                            instr = new byte[] { 0x87,0xCE,0xD3,0xC6,0x87,0xCE };
                            break;                               
                        case "ROL R2,R4":
                            instr = new byte[] { 0x87,0xCE,0xD3,0xC2,0x87,0xCE };
                            break;                               
                        case "ROL R3,R4":
                            instr = new byte[] { 0x87,0xCE,0xD3,0xC3,0x87,0xCE };
                            break;                               
                        case "ROL R4,R4":
                            instr = new byte[] { 0x87,0xCE,0xD3,0xC1,0x87,0xCE };
                            break;                               
                        case "ROL R5,R4":
                            instr = new byte[] { 0x87,0xCE,0xD3,0xC7,0x87,0xCE };
                            break;                               
                        case "ROL R6,R4":
                            instr = new byte[] { 0x87,0xCE,0xD3,0xC4,0x87,0xCE };
                            break;                               
                        case "ROL R0,R5":
                            instr = new byte[] { 0x87,0xCF,0xD3,0xC0,0x87,0xCF };
                            break;                               
                        case "ROL R1,R5":
                            instr = new byte[] { 0x87,0xCF,0xD3,0xC7,0x87,0xCF };
                            break;                               
                        case "ROL R2,R5":
                            instr = new byte[] { 0x87,0xCF,0xD3,0xC2,0x87,0xCF };
                            break;                               
                        case "ROL R3,R5":
                            instr = new byte[] { 0x87,0xCF,0xD3,0xC3,0x87,0xCF };
                            break;                               
                        case "ROL R4,R5":
                            instr = new byte[] { 0x87,0xCF,0xD3,0xC6,0x87,0xCF };
                            break;                               
                        case "ROL R5,R5":
                            instr = new byte[] { 0x87,0xCF,0xD3,0xC1,0x87,0xCF };
                            break;                               
                        case "ROL R6,R5":
                            instr = new byte[] { 0x87,0xCF,0xD3,0xC4,0x87,0xCF };
                            break;                             
                        case "ROL R0,R6":
                            instr = new byte[] { 0x87,0xCC,0xD3,0xC0,0x87,0xCC };
                            break;                               
                        case "ROL R1,R6":
                            // During the swap, R1's value moves into R6's slot, so the rotate
                            // targets code 4. In general a destination of R1 takes the count
                            // register's code.
                            instr = new byte[] { 0x87,0xCC,0xD3,0xC4,0x87,0xCC };
                            break;                               
                        case "ROL R2,R6":
                            instr = new byte[] { 0x87,0xCC,0xD3,0xC2,0x87,0xCC };
                            break;                               
                        case "ROL R3,R6":
                            instr = new byte[] { 0x87,0xCC,0xD3,0xC3,0x87,0xCC };
                            break;                               
                        case "ROL R4,R6":
                            instr = new byte[] { 0x87,0xCC,0xD3,0xC6,0x87,0xCC };
                            break;                               
                        case "ROL R5,R6":
                            instr = new byte[] { 0x87,0xCC,0xD3,0xC7,0x87,0xCC };
                            break;                               
                        case "ROL R6,R6":
                            instr = new byte[] { 0x87,0xCC,0xD3,0xC1,0x87,0xCC };
                            break;
                        // Reached by any "ROL R" line not matched above, including register names
                        // outside R0 to R6. Only the nine-character shape "ROL Rn,hh" gets past
                        // the length check.
                        default:
                            // ROL Rx,imm8
                            if (line_string.Length != 9) throw new System.Exception();
                            // The last two characters are read as hex, so "ROL R3,1F" gives 31.
                            // Non-hex text makes Convert throw FormatException. Two hex digits cap
                            // the value at 0xFF, so the later & 0xFF never changes it.
                            number = Convert.ToUInt32(line_string.Substring(7, 2), 16);
                            // The first seven characters pick the register. "ROL R7,01" passes the
                            // length check but reaches this default and throws.
                            switch (line_string.Substring(0, 7))
                            {
                                case "ROL R0,":
                                    // Emits three bytes: the opcode, the register code, then the
                                    // immediate count as one byte.
                                    instr = new byte[] { 0xC1,0xC0,(byte)(number & 0xFF) };
                                    break;
                                case "ROL R1,":
                                    instr = new byte[] { 0xC1,0xC1,(byte)(number & 0xFF) };
                                    break;
                                case "ROL R2,":
                                    instr = new byte[] { 0xC1,0xC2,(byte)(number & 0xFF) };
                                    break;
                                case "ROL R3,":
                                    instr = new byte[] { 0xC1,0xC3,(byte)(number & 0xFF) };
                                    break;
                                case "ROL R4,":
                                    instr = new byte[] { 0xC1,0xC6,(byte)(number & 0xFF) };
                                    break;
                                case "ROL R5,":
                                    instr = new byte[] { 0xC1,0xC7,(byte)(number & 0xFF) };
                                    break;
                                case "ROL R6,":
                                    instr = new byte[] { 0xC1,0xC4,(byte)(number & 0xFF) };
                                    break;
                                default:
                                    throw new System.Exception();
                            }
                            break;
                    }
                    break;
                // Memory destination: the bracketed register holds the address of the value that
                // is rotated. The register codes match those above with the top bits cleared, so
                // R0 becomes 00 instead of C0.
                case "ROL [":
                    switch (line_string.Substring(0, line_string.Length))
                    {
                        case "ROL [R0]":
                            instr = new byte[] { 0xD1,0x00 };
                            break;                               
                        case "ROL [R1]":
                            instr = new byte[] { 0xD1,0x01 };
                            break;                               
                        case "ROL [R2]":
                            instr = new byte[] { 0xD1,0x02 };
                            break;                               
                        case "ROL [R3]":
                            instr = new byte[] { 0xD1,0x03 };
                            break;                               
                        case "ROL [R4]":
                            instr = new byte[] { 0xD1,0x06 };
                            break;                               
                        case "ROL [R5]":
                            instr = new byte[] { 0xD1,0x07 };
                            break;                               
                        case "ROL [R6]":
                            // R6 maps to rm 4, and with mod=00 rm 4 asks for a SIB byte. So 87 E0
                            // swaps R6 with R0, the rotate goes through [R0], and 87 E0 swaps back.
                            instr = new byte[] { 0x87,0xE0,0xD1,0x00,0x87,0xE0 };
                            break;                            
                        // The swap moves R0 into R1's slot, so the address and the count both come
                        // from there and the middle byte names 01. "ROL [R1],R0" below instead
                        // addresses through R0's slot (00).
                        case "ROL [R0],R0":
                            instr = new byte[] { 0x87,0xC8,0xD3,0x01,0x87,0xC8 };
                            break;                               
                        case "ROL [R1],R0":
                            instr = new byte[] { 0x87,0xC8,0xD3,0x00,0x87,0xC8 };
                            break;                               
                        case "ROL [R2],R0":
                            instr = new byte[] { 0x87,0xC8,0xD3,0x02,0x87,0xC8 };
                            break;                               
                        case "ROL [R3],R0":
                            instr = new byte[] { 0x87,0xC8,0xD3,0x03,0x87,0xC8 };
                            break;                               
                        case "ROL [R4],R0":
                            instr = new byte[] { 0x87,0xC8,0xD3,0x06,0x87,0xC8 };
                            break;                               
                        case "ROL [R5],R0":
                            instr = new byte[] { 0x87,0xC8,0xD3,0x07,0x87,0xC8 };
                            break;                               
                        case "ROL [R6],R0":
                            // R6 with a non-R1 count needs two nested swaps. The first puts the
                            // count into R1. The second moves R6's address into R0's slot, which
                            // after the first swap holds R1's old value. The swaps are undone in
                            // reverse order so every register returns to its place.
                            instr = new byte[] { 0x87,0xC8,0x87,0xE0,0xD3,0x00,0x87,0xE0,0x87,0xC8 };
                            break;                            
                        case "ROL [R0],R1":
                            instr = new byte[] { 0xD3,0x00 };
                            break;                               
                        case "ROL [R1],R1":
                            instr = new byte[] { 0xD3,0x01 };
                            break;                               
                        case "ROL [R2],R1":
                            instr = new byte[] { 0xD3,0x02 };
                            break;                               
                        case "ROL [R3],R1":
                            instr = new byte[] { 0xD3,0x03 };
                            break;                               
                        case "ROL [R4],R1":
                            instr = new byte[] { 0xD3,0x06 };
                            break;                               
                        case "ROL [R5],R1":
                            instr = new byte[] { 0xD3,0x07 };
                            break;                               
                        case "ROL [R6],R1":
                            // The count is already in R1, so only the R6-to-R0 swap from the
                            // single-operand "[R6]" case is needed.
                            instr = new byte[] { 0x87,0xE0,0xD3,0x00,0x87,0xE0 };
                            break;                            
                        case "ROL [R0],R2":
                            instr = new byte[] { 0x87,0xCA,0xD3,0x00,0x87,0xCA };
                            break;                               
                        case "ROL [R1],R2":
                            instr = new byte[] { 0x87,0xCA,0xD3,0x02,0x87,0xCA };
                            break;                               
                        case "ROL [R2],R2":
                            instr = new byte[] { 0x87,0xCA,0xD3,0x01,0x87,0xCA };
                            break;                               
                        case "ROL [R3],R2":
                            instr = new byte[] { 0x87,0xCA,0xD3,0x03,0x87,0xCA };
                            break;                               
                        case "ROL [R4],R2":
                            instr = new byte[] { 0x87,0xCA,0xD3,0x06,0x87,0xCA };
                            break;                               
                        case "ROL [R5],R2":
                            instr = new byte[] { 0x87,0xCA,0xD3,0x07,0x87,0xCA };
                            break;                               
                        case "ROL [R6],R2":
                            // The second swap pairs R6 with R2's slot instead of R0's, because
                            // after the first swap that slot holds R1's old value. The rotate then
                            // goes through [R2] with the count in R1. The [R6],R3, R4 and R5 cases
                            // follow the same pattern with their own count register.
                            instr = new byte[] { 0x87,0xCA,0x87,0xE2,0xD3,0x02,0x87,0xE2,0x87,0xCA };
                            break;                      
                        case "ROL [R0],R3":
                            instr = new byte[] { 0x87,0xCB,0xD3,0x00,0x87,0xCB };
                            break;                               
                        case "ROL [R1],R3":
                            instr = new byte[] { 0x87,0xCB,0xD3,0x03,0x87,0xCB };
                            break;                               
                        case "ROL [R2],R3":
                            instr = new byte[] { 0x87,0xCB,0xD3,0x02,0x87,0xCB };
                            break;                               
                        case "ROL [R3],R3":
                            instr = new byte[] { 0x87,0xCB,0xD3,0x01,0x87,0xCB };
                            break;                               
                        case "ROL [R4],R3":
                            instr = new byte[] { 0x87,0xCB,0xD3,0x06,0x87,0xCB };
                            break;                               
                        case "ROL [R5],R3":
                            instr = new byte[] { 0x87,0xCB,0xD3,0x07,0x87,0xCB };
                            break;                               
                        case "ROL [R6],R3":
                            instr = new byte[] { 0x87,0xCB,0x87,0xE3,0xD3,0x03,0x87,0xE3,0x87,0xCB };
                            break;                      
                        case "ROL [R0],R4":
                            instr = new byte[] { 0x87,0xCE,0xD3,0x00,0x87,0xCE };
                            break;                               
                        case "ROL [R1],R4":
                            instr = new byte[] { 0x87,0xCE,0xD3,0x06,0x87,0xCE };
                            break;                               
                        case "ROL [R2],R4":
                            instr = new byte[] { 0x87,0xCE,0xD3,0x02,0x87,0xCE };
                            break;                               
                        case "ROL [R3],R4":
                            instr = new byte[] { 0x87,0xCE,0xD3,0x03,0x87,0xCE };
                            break;                               
                        case "ROL [R4],R4":
                            instr = new byte[] { 0x87,0xCE,0xD3,0x01,0x87,0xCE };
                            break;                               
                        case "ROL [R5],R4":
                            instr = new byte[] { 0x87,0xCE,0xD3,0x07,0x87,0xCE };
                            break;                               
                        case "ROL [R6],R4":
                            instr = new byte[] { 0x87,0xCE,0x87,0xE6,0xD3,0x06,0x87,0xE6,0x87,0xCE };
                            break;                      
                        case "ROL [R0],R5":
                            instr = new byte[] { 0x87,0xCF,0xD3,0x00,0x87,0xCF };
                            break;                               
                        case "ROL [R1],R5":
                            instr = new byte[] { 0x87,0xCF,0xD3,0x07,0x87,0xCF };
                            break;                               
                        case "ROL [R2],R5":
                            instr = new byte[] { 0x87,0xCF,0xD3,0x02,0x87,0xCF };
                            break;                               
                        case "ROL [R3],R5":
                            instr = new byte[] { 0x87,0xCF,0xD3,0x03,0x87,0xCF };
                            break;                               
                        case "ROL [R4],R5":
                            instr = new byte[] { 0x87,0xCF,0xD3,0x06,0x87,0xCF };
                            break;                               
                        case "ROL [R5],R5":
                            instr = new byte[] { 0x87,0xCF,0xD3,0x01,0x87,0xCF };
                            break;                               
                        case "ROL [R6],R5":
                            instr = new byte[] { 0x87,0xCF,0x87,0xE7,0xD3,0x07,0x87,0xE7,0x87,0xCF };
                            break;                      
                        case "ROL [R0],R6":
                            instr = new byte[] { 0x87,0xCC,0xD3,0x00,0x87,0xCC };
                            break;                               
                        case "ROL [R1],R6":
                            // After the count swap, R1's address sits in R6's slot, which cannot
                            // serve as a plain base. A second swap with R0 moves the address
                            // there, and the rotate goes through [R0]. The swaps then unwind in
                            // reverse order.
                            instr = new byte[] { 0x87,0xCC,0x87,0xE0,0xD3,0x00,0x87,0xE0,0x87,0xCC };
                            break;                               
                        case "ROL [R2],R6":
                            instr = new byte[] { 0x87,0xCC,0xD3,0x02,0x87,0xCC };
                            break;                               
                        case "ROL [R3],R6":
                            instr = new byte[] { 0x87,0xCC,0xD3,0x03,0x87,0xCC };
                            break;                               
                        case "ROL [R4],R6":
                            instr = new byte[] { 0x87,0xCC,0xD3,0x06,0x87,0xCC };
                            break;                               
                        case "ROL [R5],R6":
                            instr = new byte[] { 0x87,0xCC,0xD3,0x07,0x87,0xCC };
                            break;                               
                        // The single swap moves R6 into R1's slot, which then supplies both the
                        // address and the count, so no second swap is needed.
                        case "ROL [R6],R6":
                            instr = new byte[] { 0x87,0xCC,0xD3,0x01,0x87,0xCC };
                            break;
                        default:
                            // ROL [Rx],imm8
                            if (line_string.Length != 11) throw new System.Exception();
                            number = Convert.ToUInt32(line_string.Substring(9, 2), 16);
                            // The first nine characters pick the address register. An unknown one,
                            // such as "[R9]", throws here.
                            switch (line_string.Substring(0, 9))
                            {
                                case "ROL [R0],":
                                    instr = new byte[] { 0xC1,0x00,(byte)(number & 0xFF) };
                                    break;
                                case "ROL [R1],":
                                    instr = new byte[] { 0xC1,0x01,(byte)(number & 0xFF) };
                                    break;
                                case "ROL [R2],":
                                    instr = new byte[] { 0xC1,0x02,(byte)(number & 0xFF) };
                                    break;
                                case "ROL [R3],":
                                    instr = new byte[] { 0xC1,0x03,(byte)(number & 0xFF) };
                                    break;
                                case "ROL [R4],":
                                    instr = new byte[] { 0xC1,0x06,(byte)(number & 0xFF) };
                                    break;
                                case "ROL [R5],":
                                    instr = new byte[] { 0xC1,0x07,(byte)(number & 0xFF) };
                                    break;
                                case "ROL [R6],":
                                    // Swapped through [R0], as in the single-operand "[R6]" case
                                    // above.
                                    instr = new byte[] { 0x87,0xE0,0xC1,0x00,(byte)(number & 0xFF),0x87,0xE0 };
                                    break;
                                default:
                                    throw new System.Exception();
                            }
                            break;
                    }
                    break;
                // Neither the "ROL R" nor the "ROL [" prefix: this throws before any buffer
                // changes.
                default:
                    throw new System.Exception();
            }
            // Doc gia tri cua so byte ban dau va luu tru lai
            UInt32 temp32 = (UInt32)((__static_instr_length[__static_instr_length.Length-4])
                                    + (__static_instr_length[__static_instr_length.Length-3] << 8)
                                    + (__static_instr_length[__static_instr_length.Length-2] << 16)
                                    + (__static_instr_length[__static_instr_length.Length-1] << 24))
                                    + (UInt32)instr.Length;            
            // Splits the new total back into four little-endian bytes. For example, a last entry
            // of 10 00 00 00 plus a six-byte swapped rotate gives 0x16, appended as 16 00 00 00.
            // The UInt32 sum wraps past 0xFFFFFFFF without error unless overflow checking is
            // enabled.
            byte[] ADDbytes = new byte[] { (byte)(temp32 & 0xFF),(byte)((temp32 >> 8) & 255),((byte)((temp32 >> 16) & 255)),((byte)((temp32 >> 24) & 0xFF))};
            // Arrays cannot grow, so each buffer is rebuilt one entry longer: copy the old
            // contents, write the new entry at the old length, then replace the field. Each call
            // therefore copies all earlier bytes.
            byte[] temparray = new byte[__static_instr_length.Length + 4];
            __static_instr_length.CopyTo(temparray, 0);
            ADDbytes.CopyTo(temparray, __static_instr_length.Length);
            // The last four bytes are now the new total, which the next call reads as its starting
            // value.
            __static_instr_length = temparray;
            // Them vao danh sach flags dia chi cua lenh nhay
            byte[] JMPflags = new byte[] { 0,0,0,0 };
            // The flag buffer grows by the same four bytes as the length buffer, keeping the two
            // lists aligned per instruction.
            temparray = new byte[__static_jmp_flags.Length + 4];
            __static_jmp_flags.CopyTo(temparray, 0);
            JMPflags.CopyTo(temparray, __static_jmp_flags.Length);
            __static_jmp_flags = temparray;
            // Cong buffer instr vao stream mo ta
            temparray = new byte[__static_bin_stream.Length + instr.Length];
            __static_bin_stream.CopyTo(temparray, 0);
            instr.CopyTo(temparray, __static_bin_stream.Length);
            __static_bin_stream = temparray; 
        }
	}
}
