/*
 * Encodes a bare 32-bit value, given as exactly eight hex digits, as four little-endian bytes with
 * no opcode, and appends it to the shared code stream. It uses the same three-step append as the
 * instruction encoders: first one running end-offset entry in __static_instr_length, then one zero
 * entry in __static_jmp_flags, then the code bytes.
 */
using System.Collections.Generic;
using System.Reflection.Emit;
using System.Resources;
using System;
namespace WindowsApplication2
{
    partial class Form1
    {
        private static void instr_IMM(String line_string)
        {
                if (line_string.Length != 8) throw new Exception();

                // Any non-hex character makes Convert throw before any table is touched. For
                // example, "0000ABCD" becomes 0xABCD and is emitted as CD AB 00 00.
                UInt32 jump_target = Convert.ToUInt32(line_string.Substring(0, 8), 16);
                byte[] jump_target_bstream = new byte[4];
                jump_target_bstream[0] = (byte)(jump_target & 0xFF);
                jump_target_bstream[1] = (byte)(jump_target >> 8 & 0xFF);
                jump_target_bstream[2] = (byte)(jump_target >> 16 & 0xFF);
                jump_target_bstream[3] = (byte)(jump_target >> 24 & 0xFF);

                // Reads the previous end offset little-endian from the last length entry and adds
                // 4, so 0x12 becomes 0x16. The table must already hold at least one entry.
                UInt32 end_offset = __static_instr_length[__static_instr_length.Length - 4]
                          + __static_instr_length[__static_instr_length.Length - 3] * 0x100U
                          + __static_instr_length[__static_instr_length.Length - 2] * 0x10000U
                          + __static_instr_length[__static_instr_length.Length - 1] * 0x1000000U
                          + (uint)jump_target_bstream.Length;
                byte[] instr_length = new byte[4];
                instr_length[0] = (byte)(end_offset & 0xFF);
                instr_length[1] = (byte)(end_offset >> 8 & 0xFF);
                instr_length[2] = (byte)(end_offset >> 16 & 0xFF);
                instr_length[3] = (byte)(end_offset >> 24 & 0xFF);

                byte[] instr_length_total = new byte[__static_instr_length.Length + 4];
                __static_instr_length.CopyTo(instr_length_total, 0);
                instr_length.CopyTo(instr_length_total, __static_instr_length.Length);
                __static_instr_length = instr_length_total;

                // A new byte array is zero-filled, so this appends a zero flag entry and keeps one
                // flag entry per length entry.
                byte[] instr_jmp_flags = new byte[4];
                byte[] jmp_flags_total = new byte[__static_jmp_flags.Length + 4];
                __static_jmp_flags.CopyTo(jmp_flags_total, 0);
                instr_jmp_flags.CopyTo(jmp_flags_total, __static_jmp_flags.Length);
                __static_jmp_flags = jmp_flags_total;

                byte[] bstream_total = new byte[__static_bin_stream.Length + jump_target_bstream.Length];
                __static_bin_stream.CopyTo(bstream_total, 0);
                jump_target_bstream.CopyTo(bstream_total, __static_bin_stream.Length);
                __static_bin_stream = bstream_total;
            
        }
    }
}
