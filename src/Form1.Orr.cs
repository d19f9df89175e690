/*
 * Translates one text line of an OR instruction into 32-bit x86 machine code and appends it to
 * three shared static arrays. An outer switch on the first seven characters picks the destination,
 * R0 to R6 or [R0] to [R6]. An inner switch on the full line then picks the source: a register, a
 * memory operand through a register, or eight hex digits as an immediate. Every form that uses R6
 * as a pointer is wrapped in a pair of XCHG instructions. Once the bytes are chosen, the method
 * appends the new end offset to __static_instr_length, a zero entry to __static_jmp_flags and the
 * code to __static_bin_stream, in that order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

//FILE PROCCES

//FONTS
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;



namespace WindowsApplication2
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Encodes one OR line as 32-bit x86 and appends it to the code stream, the length table
        /// and the jump-flag table. R0..R6 map to EAX, ECX, EDX, EBX, ESI, EDI and ESP, so ModRM
        /// register numbers are 0, 1, 2, 3, 6, 7 and 4. Matching is exact and case-sensitive, so
        /// spaces or lower case fall through to an exception.
        /// </summary>
        static void instr_ORR(string line_string)
        {
            // Every path through the switch below either assigns this array or throws, so
            // afterward it holds 2, 6 or 10 bytes, and its length is the amount the end offset
            // grows by.
            byte[] bytes;
            // Dispatches on the first seven characters, which hold the destination operand. A line
            // shorter than seven characters makes Substring throw before any case is tried.
            switch(line_string.Substring(0, 7))
                {
                    // Register destination forms. Opcode 0x0B is OR r32, r/m32, so the destination
                    // goes in ModRM.reg. With mod 11, "ORR R0,R1" gives 0xC0 + 0*8 + 1 = 0xC1.
                    case "ORR R0,":
                    switch (line_string.Substring(0, line_string.Length))
                    {
                        // This inner switch compares the whole line, so trailing characters never
                        // match a case and go to the default branch.
                        case "ORR R0,R0":
                        // Both fields name EAX, so 0xC0 is mod 11, reg 0, rm 0, and ORing EAX with
                        // itself leaves its value unchanged.
                        bytes = new byte[] { 0x0B, 0xC0 };
                        break;
                        case "ORR R0,R1":
                        bytes = new byte[] { 0x0B, 0xC1 };
                        break;
                        case "ORR R0,R2":
                        bytes = new byte[] { 0x0B, 0xC2 };
                        break;
                        case "ORR R0,R3":
                        bytes = new byte[] { 0x0B, 0xC3 };
                        break;
                        case "ORR R0,R4":
                        // R4 is ESI, ModRM number 6, not 4. That is why R4 gives 0xC6 and R6 gives
                        // 0xC4.
                        bytes = new byte[] { 0x0B, 0xC6 };
                        break;
                        case "ORR R0,R5":
                        // R5 is EDI, register number 7, so the byte is 0xC0 + 7 = 0xC7.
                        bytes = new byte[] { 0x0B, 0xC7 };
                        break;
                        case "ORR R0,R6":
                        // R6 is ESP, number 4, which is allowed in rm when mod is 11. Only the
                        // memory forms with rm 100 need a SIB byte, so 0xC4 works here without a
                        // swap.
                        bytes = new byte[] { 0x0B, 0xC4 };
                        break;

                        // Memory sources use mod 00 with the pointer register in ModRM.rm. "ORR
                        // R0,[R3]" gives 0x03.
                        case "ORR R0,[R0]":
                        bytes = new byte[] { 0x0B, 0x00 };
                        break;
                        case "ORR R0,[R1]":
                        bytes = new byte[] { 0x0B, 0x01 };
                        break;
                        case "ORR R0,[R2]":
                        bytes = new byte[] { 0x0B, 0x02 };
                        break;
                        case "ORR R0,[R3]":
                        bytes = new byte[] { 0x0B, 0x03 };
                        break;
                        case "ORR R0,[R4]":
                        // [R4] reads through ESI, so rm is 6 and the ModRM byte is 0x06.
                        bytes = new byte[] { 0x0B, 0x06 };
                        break;
                        case "ORR R0,[R5]":
                        // [R5] reads through EDI, rm 7, which gives 0x07.
                        bytes = new byte[] { 0x0B, 0x07 };
                        break;
                        // A [R6] operand cannot be encoded directly with mod 00 and rm 100,
                        // because that selects a SIB byte. The destination is swapped with ESP
                        // (0x87), OR'd through the swapped register, then swapped back. All three
                        // steps are required, or the stack pointer is left changed.
                        case "ORR R0,[R6]":
                        // XCHG EAX,ESP puts the pointer in EAX and R0 in ESP. 0B 20 computes ESP
                        // |= [EAX]. The second XCHG restores both registers, so EAX holds the
                        // result.
                        bytes = new byte[] { 0x87, 0xE0, 0x0B, 0x20, 0x87, 0xE0 };
                        break;

                        // Any other text is read as an immediate. The line must be exactly 15
                        // characters: 7 for the prefix and 8 hex digits. A register name such as
                        // "ORR R0,R7" is 9 characters, so it also throws here.
                        default:
                        if (line_string.Length != 15) { throw new Exception(); }
                        // Parsed as base 16. Non-hex digits make Convert throw a FormatException,
                        // and a "0x" prefix would break the 15-character count.
                        uint immu = Convert.ToUInt32(line_string.Substring(7, 8), 16);
                        // 0x81 with ModRM reg field /1 is OR r/m32, imm32, and the immediate is
                        // stored little-endian. For example, "ORR R0,1234ABCD" gives 81 C8 CD AB
                        // 34 12.
                        bytes = new byte[] { 0x81, 0xC8, (byte)((immu >> 00) & 0xFF), (byte)((immu >> 08) & 0xFF), (byte)((immu >> 16) & 0xFF), (byte)((immu >> 24) & 0xFF) };
                        break;
                    }
                    break;

                    // R1 is ECX, register number 1, so each register-source byte in this block is
                    // 0xC8 plus the source number, and each memory-source byte is 0x08 plus the
                    // pointer number.
                    case "ORR R1,":
                    switch (line_string.Substring(0, line_string.Length))
                    {
                        case "ORR R1,R0":
                        // 0xC8 is mod 11, reg 1 (ECX), rm 0 (EAX), which computes ECX = ECX | EAX.
                        bytes = new byte[] { 0x0B, 0xC8 };
                        break;
                        case "ORR R1,R1":
                        bytes = new byte[] { 0x0B, 0xC9 };
                        break;
                        case "ORR R1,R2":
                        bytes = new byte[] { 0x0B, 0xCA };
                        break;
                        case "ORR R1,R3":
                        bytes = new byte[] { 0x0B, 0xCB };
                        break;
                        case "ORR R1,R4":
                        bytes = new byte[] { 0x0B, 0xCE };
                        break;
                        case "ORR R1,R5":
                        bytes = new byte[] { 0x0B, 0xCF };
                        break;
                        case "ORR R1,R6":
                        // With R6 as the source, rm is 4, so the byte is 0xC8 + 4 = 0xCC.
                        bytes = new byte[] { 0x0B, 0xCC };
                        break;

                        case "ORR R1,[R0]":
                        // Mod 00, reg 1, rm 0 gives 0x08, which ORs the doubleword at EAX into
                        // ECX.
                        bytes = new byte[] { 0x0B, 0x08 };
                        break;
                        case "ORR R1,[R1]":
                        bytes = new byte[] { 0x0B, 0x09 };
                        break;
                        case "ORR R1,[R2]":
                        bytes = new byte[] { 0x0B, 0x0A };
                        break;
                        case "ORR R1,[R3]":
                        bytes = new byte[] { 0x0B, 0x0B };
                        // 0x08 + 3 = 0x0B, the same value as the opcode byte only by arithmetic.
                        // The pair is still opcode then ModRM.
                        break;
                        case "ORR R1,[R4]":
                        bytes = new byte[] { 0x0B, 0x0E };
                        break;
                        case "ORR R1,[R5]":
                        bytes = new byte[] { 0x0B, 0x0F };
                        break;
                        case "ORR R1,[R6]":
                        // Same swap pattern as for R0. ECX trades with ESP, 0B 21 ORs [ECX] into
                        // ESP, then the swap is undone.
                        bytes = new byte[] { 0x87, 0xE1, 0x0B, 0x21, 0x87, 0xE1 };
                        break;

                        default:
                        // This is the same 15-character rule as in the R0 block. Hex parsing also
                        // accepts lower-case digits, so "ORR R1,0000abcd" is read as 0xABCD even
                        // though register names must be upper case.
                        if (line_string.Length != 15) { throw new Exception(); }
                        uint immu = Convert.ToUInt32(line_string.Substring(7, 8), 16);
                        // 0xC9 is mod 11 with the /1 opcode extension in reg and ECX in rm. For
                        // example, "ORR R1,000000FF" gives 81 C9 FF 00 00 00.
                        bytes = new byte[] { 0x81, 0xC9, (byte)((immu >> 00) & 0xFF), (byte)((immu >> 08) & 0xFF), (byte)((immu >> 16) & 0xFF), (byte)((immu >> 24) & 0xFF) };
                        break;
                    }
                    break;

                    // R2 is EDX, number 2, so register sources start at 0xD0 and memory sources at
                    // 0x10.
                    case "ORR R2,":
                    switch (line_string.Substring(0, line_string.Length))
                    {
                        case "ORR R2,R0":
                        // 0xD0 is mod 11, reg 2 (EDX), rm 0 (EAX), which computes EDX |= EAX.
                        bytes = new byte[] { 0x0B, 0xD0 };
                        break;
                        case "ORR R2,R1":
                        bytes = new byte[] { 0x0B, 0xD1 };
                        break;
                        case "ORR R2,R2":
                        bytes = new byte[] { 0x0B, 0xD2 };
                        break;
                        case "ORR R2,R3":
                        bytes = new byte[] { 0x0B, 0xD3 };
                        break;
                        case "ORR R2,R4":
                        bytes = new byte[] { 0x0B, 0xD6 };
                        break;
                        case "ORR R2,R5":
                        bytes = new byte[] { 0x0B, 0xD7 };
                        break;
                        case "ORR R2,R6":
                        // With ESP as the source, the byte is 0xD0 + 4 = 0xD4.
                        bytes = new byte[] { 0x0B, 0xD4 };
                        break;

                        case "ORR R2,[R0]":
                        // 0x10 is mod 00, reg 2, rm 0, so the doubleword at EAX is ORed into EDX.
                        bytes = new byte[] { 0x0B, 0x10 };
                        break;
                        case "ORR R2,[R1]":
                        bytes = new byte[] { 0x0B, 0x11 };
                        break;
                        case "ORR R2,[R2]":
                        bytes = new byte[] { 0x0B, 0x12 };
                        break;
                        case "ORR R2,[R3]":
                        bytes = new byte[] { 0x0B, 0x13 };
                        break;
                        case "ORR R2,[R4]":
                        bytes = new byte[] { 0x0B, 0x16 };
                        break;
                        case "ORR R2,[R5]":
                        bytes = new byte[] { 0x0B, 0x17 };
                        break;
                        case "ORR R2,[R6]":
                        // Swaps EDX with ESP (0xE2 is reg 4, rm 2), ORs [EDX] into ESP (0x22),
                        // then swaps back. EDX ends up with the result and the stack pointer gets
                        // its old value back.
                        bytes = new byte[] { 0x87, 0xE2, 0x0B, 0x22, 0x87, 0xE2 };
                        break;

                        default:
                        if (line_string.Length != 15) { throw new Exception(); }
                        uint immu = Convert.ToUInt32(line_string.Substring(7, 8), 16);
                        // 0xCA puts EDX in rm with /1 in reg, and the immediate follows low byte
                        // first.
                        bytes = new byte[] { 0x81, 0xCA, (byte)((immu >> 00) & 0xFF), (byte)((immu >> 08) & 0xFF), (byte)((immu >> 16) & 0xFF), (byte)((immu >> 24) & 0xFF) };
                        break;
                    }
                    break;

                    // R3 is EBX, number 3, so register sources start at 0xD8 and memory sources at
                    // 0x18.
                    case "ORR R3,":
                    switch (line_string.Substring(0, line_string.Length))
                    {
                        case "ORR R3,R0":
                        bytes = new byte[] { 0x0B, 0xD8 };
                        break;
                        case "ORR R3,R1":
                        bytes = new byte[] { 0x0B, 0xD9 };
                        break;
                        case "ORR R3,R2":
                        bytes = new byte[] { 0x0B, 0xDA };
                        break;
                        case "ORR R3,R3":
                        // EBX with itself gives 0xD8 + 3 = 0xDB.
                        bytes = new byte[] { 0x0B, 0xDB };
                        break;
                        case "ORR R3,R4":
                        bytes = new byte[] { 0x0B, 0xDE };
                        break;
                        case "ORR R3,R5":
                        bytes = new byte[] { 0x0B, 0xDF };
                        break;
                        case "ORR R3,R6":
                        bytes = new byte[] { 0x0B, 0xDC };
                        break;

                        case "ORR R3,[R0]":
                        bytes = new byte[] { 0x0B, 0x18 };
                        break;
                        case "ORR R3,[R1]":
                        bytes = new byte[] { 0x0B, 0x19 };
                        break;
                        case "ORR R3,[R2]":
                        bytes = new byte[] { 0x0B, 0x1A };
                        break;
                        case "ORR R3,[R3]":
                        // 0x18 + 3 = 0x1B, which ORs the doubleword at EBX into EBX.
                        bytes = new byte[] { 0x0B, 0x1B };
                        break;
                        case "ORR R3,[R4]":
                        bytes = new byte[] { 0x0B, 0x1E };
                        break;
                        case "ORR R3,[R5]":
                        bytes = new byte[] { 0x0B, 0x1F };
                        break;
                        case "ORR R3,[R6]":
                        // EBX trades places with ESP through 0xE3, then 0x23 ORs [EBX] into ESP,
                        // and the second XCHG puts the result back in EBX.
                        bytes = new byte[] { 0x87, 0xE3, 0x0B, 0x23, 0x87, 0xE3 };
                        break;

                        default:
                        if (line_string.Length != 15) { throw new Exception(); }
                        uint immu = Convert.ToUInt32(line_string.Substring(7, 8), 16);
                        // For example, "ORR R3,0000FFFF" gives 81 CB FF FF 00 00.
                        bytes = new byte[] { 0x81, 0xCB, (byte)((immu >> 00) & 0xFF), (byte)((immu >> 08) & 0xFF), (byte)((immu >> 16) & 0xFF), (byte)((immu >> 24) & 0xFF) };
                        break;
                    }
                    break;

                    // R4 is ESI, number 6, so the reg field adds 6 * 8 = 0x30. Register sources
                    // start at 0xF0 and memory sources at 0x30.
                    case "ORR R4,":
                    switch (line_string.Substring(0, line_string.Length))
                    {
                        case "ORR R4,R0":
                        // 0xF0 is mod 11, reg 6 (ESI), rm 0 (EAX).
                        bytes = new byte[] { 0x0B, 0xF0 };
                        break;
                        case "ORR R4,R1":
                        bytes = new byte[] { 0x0B, 0xF1 };
                        break;
                        case "ORR R4,R2":
                        bytes = new byte[] { 0x0B, 0xF2 };
                        break;
                        case "ORR R4,R3":
                        bytes = new byte[] { 0x0B, 0xF3 };
                        break;
                        case "ORR R4,R4":
                        // ESI with itself gives 0xF0 + 6 = 0xF6.
                        bytes = new byte[] { 0x0B, 0xF6 };
                        break;
                        case "ORR R4,R5":
                        bytes = new byte[] { 0x0B, 0xF7 };
                        break;
                        case "ORR R4,R6":
                        // With ESP as the source, the byte is 0xF0 + 4 = 0xF4.
                        bytes = new byte[] { 0x0B, 0xF4 };
                        break;

                        case "ORR R4,[R0]":
                        // Mod 00, reg 6, rm 0 gives 0x30, so ESI |= [EAX].
                        bytes = new byte[] { 0x0B, 0x30 };
                        break;
                        case "ORR R4,[R1]":
                        bytes = new byte[] { 0x0B, 0x31 };
                        break;
                        case "ORR R4,[R2]":
                        bytes = new byte[] { 0x0B, 0x32 };
                        break;
                        case "ORR R4,[R3]":
                        bytes = new byte[] { 0x0B, 0x33 };
                        break;
                        case "ORR R4,[R4]":
                        bytes = new byte[] { 0x0B, 0x36 };
                        break;
                        case "ORR R4,[R5]":
                        bytes = new byte[] { 0x0B, 0x37 };
                        break;
                        case "ORR R4,[R6]":
                        // R4 uses ESI, so the exchange byte is 0xE6 and the OR ModRM is 0x26.
                        bytes = new byte[] { 0x87, 0xE6, 0x0B, 0x26, 0x87, 0xE6 };
                        break;

                        default:
                        if (line_string.Length != 15) { throw new Exception(); }
                        uint immu = Convert.ToUInt32(line_string.Substring(7, 8), 16);
                        // 0xCE is 0xC8 plus ESI's number 6, so the immediate is ORed into ESI.
                        bytes = new byte[] { 0x81, 0xCE, (byte)((immu >> 00) & 0xFF), (byte)((immu >> 08) & 0xFF), (byte)((immu >> 16) & 0xFF), (byte)((immu >> 24) & 0xFF) };
                        break;
                    }
                    break;

                    // R5 is EDI, number 7, so the reg field adds 0x38. Register sources start at
                    // 0xF8 and memory sources at 0x38.
                    case "ORR R5,":
                    switch (line_string.Substring(0, line_string.Length))
                    {
                        case "ORR R5,R0":
                        // 0xF8 is mod 11, reg 7 (EDI), rm 0 (EAX).
                        bytes = new byte[] { 0x0B, 0xF8 };
                        break;
                        case "ORR R5,R1":
                        bytes = new byte[] { 0x0B, 0xF9 };
                        break;
                        case "ORR R5,R2":
                        bytes = new byte[] { 0x0B, 0xFA };
                        break;
                        case "ORR R5,R3":
                        bytes = new byte[] { 0x0B, 0xFB };
                        break;
                        case "ORR R5,R4":
                        bytes = new byte[] { 0x0B, 0xFE };
                        break;
                        case "ORR R5,R5":
                        // EDI with itself gives 0xF8 + 7 = 0xFF.
                        bytes = new byte[] { 0x0B, 0xFF };
                        break;
                        case "ORR R5,R6":
                        bytes = new byte[] { 0x0B, 0xFC };
                        break;

                        case "ORR R5,[R0]":
                        // 0x38 is mod 00, reg 7, rm 0, which computes EDI |= [EAX].
                        bytes = new byte[] { 0x0B, 0x38 };
                        break;
                        case "ORR R5,[R1]":
                        bytes = new byte[] { 0x0B, 0x39 };
                        break;
                        case "ORR R5,[R2]":
                        bytes = new byte[] { 0x0B, 0x3A };
                        break;
                        case "ORR R5,[R3]":
                        bytes = new byte[] { 0x0B, 0x3B };
                        break;
                        case "ORR R5,[R4]":
                        bytes = new byte[] { 0x0B, 0x3E };
                        break;
                        case "ORR R5,[R5]":
                        bytes = new byte[] { 0x0B, 0x3F };
                        break;
                        case "ORR R5,[R6]":
                        // The XCHG with 0xE7 swaps EDI and ESP. Then 0x27 ORs [EDI] into ESP
                        // before the second XCHG undoes the swap.
                        bytes = new byte[] { 0x87, 0xE7, 0x0B, 0x27, 0x87, 0xE7 };
                        break;

                        default:
                        if (line_string.Length != 15) { throw new Exception(); }
                        uint immu = Convert.ToUInt32(line_string.Substring(7, 8), 16);
                        // 0xC8 + 7 = 0xCF targets EDI with the immediate.
                        bytes = new byte[] { 0x81, 0xCF, (byte)((immu >> 00) & 0xFF), (byte)((immu >> 08) & 0xFF), (byte)((immu >> 16) & 0xFF), (byte)((immu >> 24) & 0xFF) };
                        break;
                    }
                    break;

                    // R6 is ESP, number 4, so register sources start at 0xE0 and memory sources at
                    // 0x20. ESP may sit in the reg field, so in this block only the [R6] source
                    // needs the swap.
                    case "ORR R6,":
                    switch (line_string.Substring(0, line_string.Length))
                    {
                        case "ORR R6,R0":
                        // 0xE0 is mod 11, reg 4, rm 0, so ESP |= EAX changes the stack pointer
                        // itself.
                        bytes = new byte[] { 0x0B, 0xE0 };
                        break;
                        case "ORR R6,R1":
                        bytes = new byte[] { 0x0B, 0xE1 };
                        break;
                        case "ORR R6,R2":
                        bytes = new byte[] { 0x0B, 0xE2 };
                        break;
                        case "ORR R6,R3":
                        bytes = new byte[] { 0x0B, 0xE3 };
                        break;
                        case "ORR R6,R4":
                        bytes = new byte[] { 0x0B, 0xE6 };
                        break;
                        case "ORR R6,R5":
                        bytes = new byte[] { 0x0B, 0xE7 };
                        break;
                        case "ORR R6,R6":
                        bytes = new byte[] { 0x0B, 0xE4 };
                        break;

                        case "ORR R6,[R0]":
                        // 0x20 is mod 00, reg 4, rm 0, so the doubleword at EAX is ORed into ESP.
                        bytes = new byte[] { 0x0B, 0x20 };
                        break;
                        case "ORR R6,[R1]":
                        bytes = new byte[] { 0x0B, 0x21 };
                        break;
                        case "ORR R6,[R2]":
                        bytes = new byte[] { 0x0B, 0x22 };
                        break;
                        case "ORR R6,[R3]":
                        bytes = new byte[] { 0x0B, 0x23 };
                        break;
                        case "ORR R6,[R4]":
                        bytes = new byte[] { 0x0B, 0x26 };
                        break;
                        case "ORR R6,[R5]":
                        bytes = new byte[] { 0x0B, 0x27 };
                        break;
                        case "ORR R6,[R6]":
                        // Swapping EAX and ESP puts the old stack pointer in EAX. Then 0B 00
                        // computes EAX |= [EAX], and the second swap moves that result into ESP
                        // and restores EAX. R6 ends up as R6 ORed with the doubleword it points
                        // to.
                        bytes = new byte[] { 0x87, 0xE0, 0x0B, 0x00, 0x87, 0xE0 };
                        break;

                        default:
                        if (line_string.Length != 15) { throw new Exception(); }
                        uint immu = Convert.ToUInt32(line_string.Substring(7, 8), 16);
                        // 0xCC is 0xC8 plus 4, so the immediate is ORed straight into ESP, and no
                        // swap is needed for a register destination.
                        bytes = new byte[] { 0x81, 0xCC, (byte)((immu >> 00) & 0xFF), (byte)((immu >> 08) & 0xFF), (byte)((immu >> 16) & 0xFF), (byte)((immu >> 24) & 0xFF) };
                        break;
                    }
                    break;

                    // Memory destinations use opcode 0x09, OR r/m32, r32. The source goes in
                    // ModRM.reg and the pointer in rm, the reverse of the 0x0B forms. "ORR
                    // [R1],R2" gives 0x11.
                    case "ORR [R0":
                    switch (line_string.Substring(0, line_string.Length))
                    {
                        case "ORR [R0],R0":
                        // 0x00 is mod 00, reg 0 (source EAX), rm 0 (pointer EAX), which computes
                        // [EAX] |= EAX.
                        bytes = new byte[] { 0x09, 0x00 };
                        break;
                        case "ORR [R0],R1":
                        bytes = new byte[] { 0x09, 0x08 };
                        break;
                        case "ORR [R0],R2":
                        bytes = new byte[] { 0x09, 0x10 };
                        break;
                        case "ORR [R0],R3":
                        bytes = new byte[] { 0x09, 0x18 };
                        break;
                        case "ORR [R0],R4":
                        // Source ESI goes in reg as 6, so the byte is 6 * 8 + 0 = 0x30.
                        bytes = new byte[] { 0x09, 0x30 };
                        break;
                        case "ORR [R0],R5":
                        bytes = new byte[] { 0x09, 0x38 };
                        break;
                        case "ORR [R0],R6":
                        // Source ESP in reg is 4, giving 0x20. ESP only needs a SIB byte in rm, so
                        // this form needs no swap.
                        bytes = new byte[] { 0x09, 0x20 };
                        break;

                        // The immediate form here is 17 characters: "ORR [Rn]," is 9, followed by
                        // 8 hex digits, for example "ORR [R0],0000FFFF".
                        default:
                        if (line_string.Length != 17) { throw new Exception(); }
                        // The digits start at index 9, after "ORR [Rn],". For example, "ORR
                        // [R0],00000010" gives 0x10, emitted as 81 08 10 00 00 00.
                        uint ader = Convert.ToUInt32(line_string.Substring(9, 8), 16);
                        // 81 /1 with mod 00 ORs a 32-bit immediate into the doubleword at the
                        // pointer register. The low byte comes first.
                        bytes = new byte[] { 0x81, 0x08, (byte)((ader >> 00) & 0xFF), (byte)((ader >> 08) & 0xFF), (byte)((ader >> 16) & 0xFF), (byte)((ader >> 24) & 0xFF) };
                        break;
                    }
                    break;

                    // Pointer ECX goes in rm as 1, so each register-source byte is the source
                    // number times 8, plus 1.
                    case "ORR [R1":
                    switch (line_string.Substring(0, line_string.Length))
                    {
                        case "ORR [R1],R0":
                        // Source EAX with pointer ECX gives 0 * 8 + 1 = 0x01.
                        bytes = new byte[] { 0x09, 0x01 };
                        break;
                        case "ORR [R1],R1":
                        bytes = new byte[] { 0x09, 0x09 };
                        break;
                        case "ORR [R1],R2":
                        bytes = new byte[] { 0x09, 0x11 };
                        break;
                        case "ORR [R1],R3":
                        bytes = new byte[] { 0x09, 0x19 };
                        break;
                        case "ORR [R1],R4":
                        bytes = new byte[] { 0x09, 0x31 };
                        break;
                        case "ORR [R1],R5":
                        bytes = new byte[] { 0x09, 0x39 };
                        break;
                        case "ORR [R1],R6":
                        bytes = new byte[] { 0x09, 0x21 };
                        break;

                        default:
                        if (line_string.Length != 17) { throw new Exception(); }
                        uint ader = Convert.ToUInt32(line_string.Substring(9, 8), 16);
                        // 0x08 + 1 = 0x09 selects [ECX] for the immediate OR. For example, "ORR
                        // [R1],12345678" gives 81 09 78 56 34 12.
                        bytes = new byte[] { 0x81, 0x09, (byte)((ader >> 00) & 0xFF), (byte)((ader >> 08) & 0xFF), (byte)((ader >> 16) & 0xFF), (byte)((ader >> 24) & 0xFF) };
                        break;
                    }
                    break;

                    // Pointer EDX is rm 2, so each source adds 2 to its reg value. For example,
                    // source R1 gives 0x08 + 2 = 0x0A.
                    case "ORR [R2":
                    switch (line_string.Substring(0, line_string.Length))
                    {
                        case "ORR [R2],R0":
                        // Source EAX into [EDX] gives 0 + 2 = 0x02.
                        bytes = new byte[] { 0x09, 0x02 };
                        break;
                        case "ORR [R2],R1":
                        bytes = new byte[] { 0x09, 0x0A };
                        break;
                        case "ORR [R2],R2":
                        bytes = new byte[] { 0x09, 0x12 };
                        break;
                        case "ORR [R2],R3":
                        bytes = new byte[] { 0x09, 0x1A };
                        break;
                        case "ORR [R2],R4":
                        bytes = new byte[] { 0x09, 0x32 };
                        break;
                        case "ORR [R2],R5":
                        bytes = new byte[] { 0x09, 0x3A };
                        break;
                        case "ORR [R2],R6":
                        bytes = new byte[] { 0x09, 0x22 };
                        break;

                        default:
                        if (line_string.Length != 17) { throw new Exception(); }
                        uint ader = Convert.ToUInt32(line_string.Substring(9, 8), 16);
                        // 0x0A selects [EDX] as the destination of the 32-bit immediate.
                        bytes = new byte[] { 0x81, 0x0A, (byte)((ader >> 00) & 0xFF), (byte)((ader >> 08) & 0xFF), (byte)((ader >> 16) & 0xFF), (byte)((ader >> 24) & 0xFF) };
                        break;
                    }
                    break;

                    // Pointer EBX is rm 3. For example, source R5 (EDI) gives 0x38 + 3 = 0x3B.
                    case "ORR [R3":
                    switch (line_string.Substring(0, line_string.Length))
                    {
                        case "ORR [R3],R0":
                        bytes = new byte[] { 0x09, 0x03 };
                        break;
                        case "ORR [R3],R1":
                        // Source ECX into [EBX] gives 1 * 8 + 3 = 0x0B.
                        bytes = new byte[] { 0x09, 0x0B };
                        break;
                        case "ORR [R3],R2":
                        bytes = new byte[] { 0x09, 0x13 };
                        break;
                        case "ORR [R3],R3":
                        bytes = new byte[] { 0x09, 0x1B };
                        break;
                        case "ORR [R3],R4":
                        bytes = new byte[] { 0x09, 0x33 };
                        break;
                        case "ORR [R3],R5":
                        bytes = new byte[] { 0x09, 0x3B };
                        break;
                        case "ORR [R3],R6":
                        bytes = new byte[] { 0x09, 0x23 };
                        break;

                        default:
                        if (line_string.Length != 17) { throw new Exception(); }
                        uint ader = Convert.ToUInt32(line_string.Substring(9, 8), 16);
                        // Here 0x0B is the ModRM for /1 with rm EBX, not an opcode.
                        bytes = new byte[] { 0x81, 0x0B, (byte)((ader >> 00) & 0xFF), (byte)((ader >> 08) & 0xFF), (byte)((ader >> 16) & 0xFF), (byte)((ader >> 24) & 0xFF) };
                        break;
                    }
                    break;

                    // Pointer ESI is rm 6. For example, source R2 gives 0x10 + 6 = 0x16.
                    case "ORR [R4":
                    switch (line_string.Substring(0, line_string.Length))
                    {
                        case "ORR [R4],R0":
                        // Source EAX into [ESI] gives 0 * 8 + 6 = 0x06.
                        bytes = new byte[] { 0x09, 0x06 };
                        break;
                        case "ORR [R4],R1":
                        bytes = new byte[] { 0x09, 0x0E };
                        break;
                        case "ORR [R4],R2":
                        bytes = new byte[] { 0x09, 0x16 };
                        break;
                        case "ORR [R4],R3":
                        bytes = new byte[] { 0x09, 0x1E };
                        break;
                        case "ORR [R4],R4":
                        // With ESI as both source and pointer, 0x30 + 6 = 0x36, so [ESI] |= ESI.
                        bytes = new byte[] { 0x09, 0x36 };
                        break;
                        case "ORR [R4],R5":
                        bytes = new byte[] { 0x09, 0x3E };
                        break;
                        case "ORR [R4],R6":
                        bytes = new byte[] { 0x09, 0x26 };
                        break;

                        default:
                        if (line_string.Length != 17) { throw new Exception(); }
                        uint ader = Convert.ToUInt32(line_string.Substring(9, 8), 16);
                        // 0x08 + 6 = 0x0E selects [ESI].
                        bytes = new byte[] { 0x81, 0x0E, (byte)((ader >> 00) & 0xFF), (byte)((ader >> 08) & 0xFF), (byte)((ader >> 16) & 0xFF), (byte)((ader >> 24) & 0xFF) };
                        break;
                    }
                    break;

                    // Pointer EDI is rm 7. For example, source R4 (ESI) gives 0x30 + 7 = 0x37.
                    case "ORR [R5":
                    switch (line_string.Substring(0, line_string.Length))
                    {
                        case "ORR [R5],R0":
                        // Source EAX into [EDI] gives 0 + 7 = 0x07.
                        bytes = new byte[] { 0x09, 0x07 };
                        break;
                        case "ORR [R5],R1":
                        bytes = new byte[] { 0x09, 0x0F };
                        break;
                        case "ORR [R5],R2":
                        bytes = new byte[] { 0x09, 0x17 };
                        break;
                        case "ORR [R5],R3":
                        bytes = new byte[] { 0x09, 0x1F };
                        break;
                        case "ORR [R5],R4":
                        bytes = new byte[] { 0x09, 0x37 };
                        break;
                        case "ORR [R5],R5":
                        // With EDI as both source and pointer, 0x38 + 7 = 0x3F.
                        bytes = new byte[] { 0x09, 0x3F };
                        break;
                        case "ORR [R5],R6":
                        bytes = new byte[] { 0x09, 0x27 };
                        break;

                        default:
                        if (line_string.Length != 17) { throw new Exception(); }
                        uint ader = Convert.ToUInt32(line_string.Substring(9, 8), 16);
                        // 0x0F selects [EDI]. The 4 immediate bytes make the instruction 6 bytes
                        // long.
                        bytes = new byte[] { 0x81, 0x0F, (byte)((ader >> 00) & 0xFF), (byte)((ader >> 08) & 0xFF), (byte)((ader >> 16) & 0xFF), (byte)((ader >> 24) & 0xFF) };
                        break;
                    }
                    break;

                    // A pointer in ESP again needs a SIB byte, so every form swaps ESP with the
                    // source register (or with EAX) around the OR.
                    case "ORR [R6":
                    switch (line_string.Substring(0, line_string.Length))
                    {
                        case "ORR [R6],R0":
                        // XCHG EAX,ESP moves the pointer into EAX and R0 into ESP. Then 09 20 ORs
                        // ESP into [EAX], and the second XCHG restores both registers, so only
                        // memory changes.
                        bytes = new byte[] { 0x87, 0xE0, 0x09, 0x20, 0x87, 0xE0 };
                        break;
                        case "ORR [R6],R1":
                        bytes = new byte[] { 0x87, 0xE1, 0x09, 0x21, 0x87, 0xE1 };
                        break;
                        case "ORR [R6],R2":
                        bytes = new byte[] { 0x87, 0xE2, 0x09, 0x22, 0x87, 0xE2 };
                        break;
                        case "ORR [R6],R3":
                        bytes = new byte[] { 0x87, 0xE3, 0x09, 0x23, 0x87, 0xE3 };
                        break;
                        case "ORR [R6],R4":
                        // ESI trades places with ESP (0xE6). The OR source is then ESP, holding
                        // R4, and the pointer is ESI, holding the old stack pointer (0x26).
                        bytes = new byte[] { 0x87, 0xE6, 0x09, 0x26, 0x87, 0xE6 };
                        break;
                        case "ORR [R6],R5":
                        bytes = new byte[] { 0x87, 0xE7, 0x09, 0x27, 0x87, 0xE7 };
                        break;
                        case "ORR [R6],R6":
                        // Both operands are ESP, so EAX serves as the scratch register. After the
                        // swap EAX holds the pointer, 09 00 ORs EAX into [EAX], and the swap back
                        // restores EAX and ESP. The doubleword at R6 gets R6 ORed into it.
                        bytes = new byte[] { 0x87, 0xE0, 0x09, 0x00, 0x87, 0xE0 };
                        break;

                        default:
                        if (line_string.Length != 17) { throw new Exception(); }
                        uint ader = Convert.ToUInt32(line_string.Substring(9, 8), 16);
                        // The template is XCHG EAX,ESP, then OR [EAX],imm32, then XCHG back. Bytes
                        // 4 to 7 are placeholders that the next four lines fill in little-endian
                        // order.
                        bytes = new byte[] { 0x87, 0xE0, 0x81, 0x08, 0x00, 0x00, 0x00, 0x00, 0x87, 0xE0 };
                        // Fills the placeholders low byte first, so 0x12345678 becomes 78 56 34 12
                        // at indices 4 to 7. This 10-byte form grows the end offset by 10.
                        bytes[4] = (byte)((ader >> 00) & 0xFF);
                        bytes[5] = (byte)((ader >> 08) & 0xFF);
                        bytes[6] = (byte)((ader >> 16) & 0xFF);
                        bytes[7] = (byte)((ader >> 24) & 0xFF);
                        break;
                    }
                    break;

                    // Destinations other than R0..R6 or [R0]..[R6] are rejected with a bare
                    // Exception. In that case none of the three tables is changed.
                    default:
                    throw new Exception();
            }
            // The last four bytes of the length table hold the previous instruction's end offset,
            // little-endian. The new end offset is that value plus this instruction's size, so the
            // table must already hold at least one entry, or the index goes negative. For example,
            // a previous end of 0x10 plus a 2-byte OR gives 0x12.
            uint end_offset = (uint)__static_instr_length[__static_instr_length.Length - 4] + ((uint)(__static_instr_length[__static_instr_length.Length - 3] << 8) + ((uint)(__static_instr_length[__static_instr_length.Length - 2] << 16) + ((uint)(__static_instr_length[__static_instr_length.Length - 1] << 24)))) + (uint)bytes.Length;
            // The new end offset is stored little-endian, matching how the previous value was
            // read, so 0x12 becomes 12 00 00 00.
            byte[] s = new byte[] { (byte)((end_offset >> 00) & 0xFF), (byte)((end_offset >> 08) & 0xFF), (byte)((end_offset >> 16) & 0xFF), (byte)((end_offset >> 24) & 0xFF) };

            // Arrays are grown by copying into a new array one size larger. Each call costs time
            // proportional to the table size, but the existing entries keep their positions.
            byte[] temps = new byte[__static_instr_length.Length + 4];
            // The old entries are copied first, and the new end offset goes at the old length, so
            // entry n sits at bytes 4n to 4n+3.
            __static_instr_length.CopyTo(temps, 0);
            s.CopyTo(temps, __static_instr_length.Length);
            // The static field is replaced only after the new array holds both the old entries and
            // the new one.
            __static_instr_length = temps;
            // One zeroed 4-byte flag entry is added for every instruction, so the flag table keeps
            // the same entry count as the length table. Entry n in each table then refers to the
            // same instruction.
            temps = new byte[__static_jmp_flags.Length + 4];
            // s is reused for the zero entry. Its end-offset bytes were already copied into the
            // length table before this reassignment.
            s = new byte[] { 0, 0, 0, 0 };
            __static_jmp_flags.CopyTo(temps, 0);
            s.CopyTo(temps, __static_jmp_flags.Length);
            __static_jmp_flags = temps;
            // The code bytes are appended last, after both tables have been updated. Every
            // exception path throws before this point, so a failed line leaves all three tables
            // unchanged.
            temps = new byte[__static_bin_stream.Length + bytes.Length];
            __static_bin_stream.CopyTo(temps, 0);
            // The new code goes at the index equal to the old stream length, directly after the
            // previous instruction's bytes.
            bytes.CopyTo(temps, __static_bin_stream.Length);
            __static_bin_stream = temps;
        }
    }
}
