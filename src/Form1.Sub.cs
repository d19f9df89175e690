/*
 * Translates one SUB line into a byte sequence and appends it to three static arrays of Form1. The
 * operands are registers R0 to R6, a bracketed register, or eight hex digits. instr_SUB first
 * switches on the first seven characters to pick the destination. It then switches on the whole
 * line to pick the source, and falls back to an immediate form when no named source matches. Once
 * the bytes are chosen, it appends a new running total to __static_instr_length, a zeroed 4-byte
 * entry to __static_jmp_flags and the bytes to __static_bin_stream. Every rejection throws before
 * any of these arrays is replaced, so a bad line leaves them as they were.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication2
{
	public partial class Form1 : System.Windows.Forms.Form
	{




		/// <summary>
		/// The line must be non-null and at least seven characters long, or Substring(0,7) throws.
		/// Matching is exact and case-sensitive, with one space after SUB and none around the
		/// comma. The method returns nothing; its only output is the growth of the three static
		/// arrays at the end.
		/// </summary>
		private static void instr_SUB( string line_string )
		{
			// n is reused for the byte length of each array in turn, and n2 holds the new
			// cumulative total for the length table.
			int n,n2;
			byte[]code;

			// Every prefix here is exactly seven characters. "SUB R0," covers a register
			// destination, and "SUB [R0" covers a memory destination up to the register name,
			// whose closing "]," is left to the inner switch.
			switch( line_string.Substring(0,7) )
			{
				case "SUB R0," :
								   // Substring(0, Length) is the whole line, so each inner case
								   // must equal the complete text; a trailing space or lowercase
								   // letter falls through to the immediate default.
								   switch( line_string.Substring(0,line_string.Length) )
								   {
									   case "SUB R0,R0"	: code = new byte[]{0x2B,0xC0};break;
									   case "SUB R0,R1"	: code = new byte[]{0x2B,0xC1};break;
									   case "SUB R0,R2"	: code = new byte[]{0x2B,0xC2};break;
									   case "SUB R0,R3"	: code = new byte[]{0x2B,0xC3};break;
									   // In every group the low bits for R4, R5 and R6 are 6, 7
									   // and 4, not 4, 5 and 6 (R0,R4 gives 0xC6 while R0,R6 gives
									   // 0xC4), so new rows must follow this placement rather than
									   // counting upward.
									   case "SUB R0,R4"	: code = new byte[]{0x2B,0xC6};break;
									   case "SUB R0,R5"	: code = new byte[]{0x2B,0xC7};break;
									   case "SUB R0,R6"	: code = new byte[]{0x2B,0xc4};break;
									   case "SUB R0,[R0]": code = new byte[]{0x2B,0x00};break;
									   case "SUB R0,[R1]": code = new byte[]{0x2B,0x01};break;
									   case "SUB R0,[R2]": code = new byte[]{0x2B,0x02};break;
									   case "SUB R0,[R3]": code = new byte[]{0x2B,0x03};break;
									   case "SUB R0,[R4]": code = new byte[]{0x2B,0x06};break;
									   case "SUB R0,[R5]": code = new byte[]{0x2B,0x07};break;
									   // A bracketed R6 source is never emitted as a plain
									   // two-byte form. The two-byte sequence is wrapped between
									   // two identical pairs whose second byte follows the other
									   // register, and the inner byte uses the 0x20 row.
									   case "SUB R0,[R6]": code = new byte[]{0x87,0xe0, 0x2B,0x20, 0x87,0xe0};break;
									   default     	   : 
													// Reached by any line not listed above, including
													// "SUB R0,R7". The line must be exactly 15
													// characters, "SUB R0," plus eight hex digits, so a
													// short immediate such as "SUB R0,FF" throws instead
													// of being padded.
													if( line_string.Length != 8+7 ) throw new Exception();
													uint imm;
													// Base-16 conversion throws FormatException for
													// non-hex characters, and eight digits always fit in
													// a uint, so the range is 00000000 to FFFFFFFF.
													imm = Convert.ToUInt32( line_string.Substring(7,8),16 );
										   			// The immediate follows the two opcode bytes with
										   			// its lowest byte first: "SUB R0,12345678" parses to
										   			// 0x12345678 and emits 81 E8 78 56 34 12, six bytes
										   			// in all.
										   			code = new byte[]{0x81,0xe8, (byte)((imm)&0xFF), (byte)((imm>>8)&0xFF), (byte)((imm>>16)&0xFF), (byte)((imm>>24)&0xff) };
													break;
								   }break;

				// Each register-destination group repeats the R0 layout. Only the second byte
				// shifts, by 8 per destination in the same 6, 7, 4 placement: R1 starts at 0xC8,
				// R2 at 0xD0, R3 at 0xD8, R4 at 0xF0, R5 at 0xF8 and R6 at 0xE0.
				case "SUB R1," :
								   switch( line_string.Substring(0,line_string.Length) )
								   {
									   case "SUB R1,R0"	: code = new byte[]{0x2B,0xC8};break;
									   case "SUB R1,R1"	: code = new byte[]{0x2B,0xC9};break;
									   case "SUB R1,R2"	: code = new byte[]{0x2B,0xCA};break;
									   case "SUB R1,R3"	: code = new byte[]{0x2B,0xCB};break;
									   case "SUB R1,R4"	: code = new byte[]{0x2B,0xCE};break;
									   case "SUB R1,R5"	: code = new byte[]{0x2B,0xCF};break;
									   case "SUB R1,R6"	: code = new byte[]{0x2B,0xCC};break;
									   case "SUB R1,[R0]": code = new byte[]{0x2B,0x08};break;
									   case "SUB R1,[R1]": code = new byte[]{0x2B,0x09};break;
									   case "SUB R1,[R2]": code = new byte[]{0x2B,0x0A};break;
									   case "SUB R1,[R3]": code = new byte[]{0x2B,0x0B};break;
									   case "SUB R1,[R4]": code = new byte[]{0x2B,0x0E};break;
									   case "SUB R1,[R5]": code = new byte[]{0x2B,0x0F};break;
									   case "SUB R1,[R6]": code = new byte[]{0x87,0xe1, 0x2B,0x21, 0x87,0xe1};break;
									   default     	   : 
													if( line_string.Length != 8+7 ) throw new Exception();
													uint imm;
													imm = Convert.ToUInt32( line_string.Substring(7,8),16 );
										   			// Across the immediate forms only the second byte
										   			// changes with the destination (0xe8 for R0, 0xe9
										   			// for R1 and so on, with R4, R5 and R6 taking 0xee,
										   			// 0xef and 0xec).
										   			code = new byte[]{0x81,0xe9, (byte)((imm)&0xFF), (byte)((imm>>8)&0xFF), (byte)((imm>>16)&0xFF), (byte)((imm>>24)&0xff) };
													break;
								   }break;

				case "SUB R2," :
								   switch( line_string.Substring(0,line_string.Length) )
								   {
									   case "SUB R2,R0"	: code = new byte[]{0x2B,0xD0};break;
									   case "SUB R2,R1"	: code = new byte[]{0x2B,0xD1};break;
									   case "SUB R2,R2"	: code = new byte[]{0x2B,0xD2};break;
									   case "SUB R2,R3"	: code = new byte[]{0x2B,0xD3};break;
									   case "SUB R2,R4"	: code = new byte[]{0x2B,0xD6};break;
									   case "SUB R2,R5"	: code = new byte[]{0x2B,0xD7};break;
									   case "SUB R2,R6"	: code = new byte[]{0x2B,0xD4};break;
									   case "SUB R2,[R0]": code = new byte[]{0x2B,0x10};break;
									   case "SUB R2,[R1]": code = new byte[]{0x2B,0x11};break;
									   case "SUB R2,[R2]": code = new byte[]{0x2B,0x12};break;
									   case "SUB R2,[R3]": code = new byte[]{0x2B,0x13};break;
									   case "SUB R2,[R4]": code = new byte[]{0x2B,0x16};break;
									   case "SUB R2,[R5]": code = new byte[]{0x2B,0x17};break;
									   case "SUB R2,[R6]": code = new byte[]{0x87,0xe2, 0x2B,0x22, 0x87,0xe2};break;
									   default     	   : 
													if( line_string.Length != 8+7 ) throw new Exception();
													uint imm;
													imm = Convert.ToUInt32( line_string.Substring(7,8),16 );
										   			code = new byte[]{0x81,0xea, (byte)((imm)&0xFF), (byte)((imm>>8)&0xFF), (byte)((imm>>16)&0xFF), (byte)((imm>>24)&0xff) };
													break;
								   }break;


				case "SUB R3," :
								   switch( line_string.Substring(0,line_string.Length) )
								   {
									   case "SUB R3,R0"	: code = new byte[]{0x2B,0xD8};break;
									   case "SUB R3,R1"	: code = new byte[]{0x2B,0xD9};break;
									   case "SUB R3,R2"	: code = new byte[]{0x2B,0xDA};break;
									   case "SUB R3,R3"	: code = new byte[]{0x2B,0xDB};break;
									   case "SUB R3,R4"	: code = new byte[]{0x2B,0xDE};break;
									   case "SUB R3,R5"	: code = new byte[]{0x2B,0xDF};break;
									   case "SUB R3,R6"	: code = new byte[]{0x2B,0xDC};break;
									   case "SUB R3,[R0]": code = new byte[]{0x2B,0x18};break;
									   case "SUB R3,[R1]": code = new byte[]{0x2B,0x19};break;
									   case "SUB R3,[R2]": code = new byte[]{0x2B,0x1A};break;
									   case "SUB R3,[R3]": code = new byte[]{0x2B,0x1B};break;
									   case "SUB R3,[R4]": code = new byte[]{0x2B,0x1E};break;
									   case "SUB R3,[R5]": code = new byte[]{0x2B,0x1F};break;
									   case "SUB R3,[R6]": code = new byte[]{0x87,0xe3, 0x2B,0x23, 0x87,0xe3};break;
									   default     	   : 
													if( line_string.Length != 8+7 ) throw new Exception();
													uint imm;
													imm = Convert.ToUInt32( line_string.Substring(7,8),16 );
										   			code = new byte[]{0x81,0xeb, (byte)((imm)&0xFF), (byte)((imm>>8)&0xFF), (byte)((imm>>16)&0xFF), (byte)((imm>>24)&0xff) };
													break;
								   }break;

				case "SUB R4," :
								   switch( line_string.Substring(0,line_string.Length) )
								   {
									   case "SUB R4,R0"	: code = new byte[]{0x2B,0xF0};break;
									   case "SUB R4,R1"	: code = new byte[]{0x2B,0xF1};break;
									   case "SUB R4,R2"	: code = new byte[]{0x2B,0xF2};break;
									   case "SUB R4,R3"	: code = new byte[]{0x2B,0xF3};break;
									   case "SUB R4,R4"	: code = new byte[]{0x2B,0xF6};break;
									   case "SUB R4,R5"	: code = new byte[]{0x2B,0xF7};break;
									   case "SUB R4,R6"	: code = new byte[]{0x2B,0xF4};break;
									   case "SUB R4,[R0]": code = new byte[]{0x2B,0x30};break;
									   case "SUB R4,[R1]": code = new byte[]{0x2B,0x31};break;
									   case "SUB R4,[R2]": code = new byte[]{0x2B,0x32};break;
									   case "SUB R4,[R3]": code = new byte[]{0x2B,0x33};break;
									   case "SUB R4,[R4]": code = new byte[]{0x2B,0x36};break;
									   case "SUB R4,[R5]": code = new byte[]{0x2B,0x37};break;
									   case "SUB R4,[R6]": code = new byte[]{0x87,0xe6, 0x2B,0x26, 0x87,0xe6};break;
									   default     	   : 
													if( line_string.Length != 8+7 ) throw new Exception();
													uint imm;
													imm = Convert.ToUInt32( line_string.Substring(7,8),16 );
										   			code = new byte[]{0x81,0xee, (byte)((imm)&0xFF), (byte)((imm>>8)&0xFF), (byte)((imm>>16)&0xFF), (byte)((imm>>24)&0xff) };
													break;
								   }break;

				case "SUB R5," :
								   switch( line_string.Substring(0,line_string.Length) )
								   {
									   case "SUB R5,R0"	: code = new byte[]{0x2B,0xF8};break;
									   case "SUB R5,R1"	: code = new byte[]{0x2B,0xF9};break;
									   case "SUB R5,R2"	: code = new byte[]{0x2B,0xFA};break;
									   case "SUB R5,R3"	: code = new byte[]{0x2B,0xFB};break;
									   case "SUB R5,R4"	: code = new byte[]{0x2B,0xFE};break;
									   case "SUB R5,R5"	: code = new byte[]{0x2B,0xFF};break;
									   case "SUB R5,R6"	: code = new byte[]{0x2B,0xFC};break;
									   case "SUB R5,[R0]": code = new byte[]{0x2B,0x38};break;
									   case "SUB R5,[R1]": code = new byte[]{0x2B,0x39};break;
									   case "SUB R5,[R2]": code = new byte[]{0x2B,0x3A};break;
									   case "SUB R5,[R3]": code = new byte[]{0x2B,0x3B};break;
									   case "SUB R5,[R4]": code = new byte[]{0x2B,0x3E};break;
									   case "SUB R5,[R5]": code = new byte[]{0x2B,0x3F};break;
									   case "SUB R5,[R6]": code = new byte[]{0x87,0xe7, 0x2B,0x27, 0x87,0xe7};break;
									   default     	   : 
													if( line_string.Length != 8+7 ) throw new Exception();
													uint imm;
													imm = Convert.ToUInt32( line_string.Substring(7,8),16 );
										   			code = new byte[]{0x81,0xef, (byte)((imm)&0xFF), (byte)((imm>>8)&0xFF), (byte)((imm>>16)&0xFF), (byte)((imm>>24)&0xff) };
													break;
								   }break;

				case "SUB R6," :
								   switch( line_string.Substring(0,line_string.Length) )
								   {
									   case "SUB R6,R0"	: code = new byte[]{0x2B,0xE0};break;
									   case "SUB R6,R1"	: code = new byte[]{0x2B,0xE1};break;
									   case "SUB R6,R2"	: code = new byte[]{0x2B,0xE2};break;
									   case "SUB R6,R3"	: code = new byte[]{0x2B,0xE3};break;
									   case "SUB R6,R4"	: code = new byte[]{0x2B,0xE6};break;
									   case "SUB R6,R5"	: code = new byte[]{0x2B,0xE7};break;
									   case "SUB R6,R6"	: code = new byte[]{0x2B,0xE4};break;
									   case "SUB R6,[R0]": code = new byte[]{0x2B,0x20};break;
									   case "SUB R6,[R1]": code = new byte[]{0x2B,0x21};break;
									   case "SUB R6,[R2]": code = new byte[]{0x2B,0x22};break;
									   case "SUB R6,[R3]": code = new byte[]{0x2B,0x23};break;
									   case "SUB R6,[R4]": code = new byte[]{0x2B,0x26};break;
									   case "SUB R6,[R5]": code = new byte[]{0x2B,0x27};break;
									   // When both operands involve R6, the wrapping pair and the
									   // inner byte use the R0 values (0xe0 and 0x00) rather than
									   // the 0x20 row the other [R6] cases use.
									   case "SUB R6,[R6]": code = new byte[]{0x87,0xe0, 0x2B,0x00, 0x87,0xe0};break;
									   default     	   : 
													if( line_string.Length != 8+7 ) throw new Exception();
													uint imm;
													imm = Convert.ToUInt32( line_string.Substring(7,8),16 );
										   			code = new byte[]{0x81,0xec, (byte)((imm)&0xFF), (byte)((imm>>8)&0xFF), (byte)((imm>>16)&0xFF), (byte)((imm>>24)&0xff) };
													break;
								   }break;


				// Memory-destination groups use 0x29 as the first byte with the register roles
				// swapped in the second byte: [R0],R1 gives 0x08 while [R1],R0 gives 0x01.
				case "SUB [R0" :
								   switch( line_string.Substring(0,line_string.Length) )
								   {
									   case "SUB [R0],R0"	: code = new byte[]{0x29,0x00};break;
									   case "SUB [R0],R1"	: code = new byte[]{0x29,0x08};break;
									   case "SUB [R0],R2"	: code = new byte[]{0x29,0x10};break;
									   case "SUB [R0],R3"	: code = new byte[]{0x29,0x18};break;
									   case "SUB [R0],R4"	: code = new byte[]{0x29,0x30};break;
									   case "SUB [R0],R5"	: code = new byte[]{0x29,0x38};break;
									   case "SUB [R0],R6"	: code = new byte[]{0x29,0x20};break;
									   default     	   : 
													// A memory-destination immediate must be 17
													// characters: the nine-character "SUB [R0],"
													// followed by eight hex digits. Only the first seven
													// characters were matched, so the "]," pair itself
													// is not compared.
													if( line_string.Length != 10+7) throw new Exception();
													uint imm;
													// The digits start at index 9, two places later than
													// in the register-destination groups.
													imm = Convert.ToUInt32( line_string.Substring(9,8),16 );
										   			code = new byte[]{0x81,0x28, (byte)((imm)&0xFF), (byte)((imm>>8)&0xFF), (byte)((imm>>16)&0xFF), (byte)((imm>>24)&0xff) };
													break;
								   }break;

				case "SUB [R1" :
								   switch( line_string.Substring(0,line_string.Length) )
								   {
									   case "SUB [R1],R0"	: code = new byte[]{0x29,0x01};break;
									   case "SUB [R1],R1"	: code = new byte[]{0x29,0x09};break;
									   case "SUB [R1],R2"	: code = new byte[]{0x29,0x11};break;
									   case "SUB [R1],R3"	: code = new byte[]{0x29,0x19};break;
									   case "SUB [R1],R4"	: code = new byte[]{0x29,0x31};break;
									   case "SUB [R1],R5"	: code = new byte[]{0x29,0x39};break;
									   case "SUB [R1],R6"	: code = new byte[]{0x29,0x21};break;
									   default     	   : 
													if( line_string.Length != 10+7) throw new Exception();
													uint imm;
													imm = Convert.ToUInt32( line_string.Substring(9,8),16 );
										   			// Only the second byte tracks the bracketed register
										   			// here, in the same order as the register forms:
										   			// 0x28 for [R0] up to 0x2f for [R5].
										   			code = new byte[]{0x81,0x29, (byte)((imm)&0xFF), (byte)((imm>>8)&0xFF), (byte)((imm>>16)&0xFF), (byte)((imm>>24)&0xff) };
													break;
								   }break;

				case "SUB [R2" :
								   switch( line_string.Substring(0,line_string.Length) )
								   {
									   case "SUB [R2],R0"	: code = new byte[]{0x29,0x02};break;
									   case "SUB [R2],R1"	: code = new byte[]{0x29,0x0A};break;
									   case "SUB [R2],R2"	: code = new byte[]{0x29,0x12};break;
									   case "SUB [R2],R3"	: code = new byte[]{0x29,0x1A};break;
									   case "SUB [R2],R4"	: code = new byte[]{0x29,0x32};break;
									   case "SUB [R2],R5"	: code = new byte[]{0x29,0x3A};break;
									   case "SUB [R2],R6"	: code = new byte[]{0x29,0x22};break;
									   default     	   : 
													if( line_string.Length != 10+7) throw new Exception();
													uint imm;
													imm = Convert.ToUInt32( line_string.Substring(9,8),16 );
										   			code = new byte[]{0x81,0x2a, (byte)((imm)&0xFF), (byte)((imm>>8)&0xFF), (byte)((imm>>16)&0xFF), (byte)((imm>>24)&0xff) };
													break;
								   }break;

				case "SUB [R3" :
								   switch( line_string.Substring(0,line_string.Length) )
								   {
									   case "SUB [R3],R0"	: code = new byte[]{0x29,0x03};break;
									   case "SUB [R3],R1"	: code = new byte[]{0x29,0x0B};break;
									   case "SUB [R3],R2"	: code = new byte[]{0x29,0x13};break;
									   case "SUB [R3],R3"	: code = new byte[]{0x29,0x1B};break;
									   case "SUB [R3],R4"	: code = new byte[]{0x29,0x33};break;
									   case "SUB [R3],R5"	: code = new byte[]{0x29,0x3B};break;
									   case "SUB [R3],R6"	: code = new byte[]{0x29,0x23};break;
									   default     	   : 
													if( line_string.Length != 10+7) throw new Exception();
													uint imm;
													imm = Convert.ToUInt32( line_string.Substring(9,8),16 );
										   			code = new byte[]{0x81,0x2b, (byte)((imm)&0xFF), (byte)((imm>>8)&0xFF), (byte)((imm>>16)&0xFF), (byte)((imm>>24)&0xff) };
													break;
								   }break;

				case "SUB [R4" :
								   switch( line_string.Substring(0,line_string.Length) )
								   {
									   case "SUB [R4],R0"	: code = new byte[]{0x29,0x06};break;
									   case "SUB [R4],R1"	: code = new byte[]{0x29,0x0E};break;
									   case "SUB [R4],R2"	: code = new byte[]{0x29,0x16};break;
									   case "SUB [R4],R3"	: code = new byte[]{0x29,0x1E};break;
									   case "SUB [R4],R4"	: code = new byte[]{0x29,0x36};break;
									   case "SUB [R4],R5"	: code = new byte[]{0x29,0x3E};break;
									   case "SUB [R4],R6"	: code = new byte[]{0x29,0x26};break;
									   default     	   : 
													if( line_string.Length != 10+7) throw new Exception();
													uint imm;
													imm = Convert.ToUInt32( line_string.Substring(9,8),16 );
										   			code = new byte[]{0x81,0x2e, (byte)((imm)&0xFF), (byte)((imm>>8)&0xFF), (byte)((imm>>16)&0xFF), (byte)((imm>>24)&0xff) };
													break;
								   }break;

				case "SUB [R5" :
								   switch( line_string.Substring(0,line_string.Length) )
								   {
									   case "SUB [R5],R0"	: code = new byte[]{0x29,0x07};break;
									   case "SUB [R5],R1"	: code = new byte[]{0x29,0x0F};break;
									   case "SUB [R5],R2"	: code = new byte[]{0x29,0x17};break;
									   case "SUB [R5],R3"	: code = new byte[]{0x29,0x1F};break;
									   case "SUB [R5],R4"	: code = new byte[]{0x29,0x37};break;
									   case "SUB [R5],R5"	: code = new byte[]{0x29,0x3F};break;
									   case "SUB [R5],R6"	: code = new byte[]{0x29,0x27};break;
									   default     	   : 
													if( line_string.Length != 10+7) throw new Exception();
													uint imm;
													imm = Convert.ToUInt32( line_string.Substring(9,8),16 );
										   			code = new byte[]{0x81,0x2f, (byte)((imm)&0xFF), (byte)((imm>>8)&0xFF), (byte)((imm>>16)&0xFF), (byte)((imm>>24)&0xff) };
													break;
								   }break;

				// Every [R6] destination uses the same wrapping as the [R6] sources. The wrapping
				// pair's second byte follows the source register, except that R6 as the source
				// falls back to the R0 pair.
				case "SUB [R6" :
								   switch( line_string.Substring(0,line_string.Length) )
								   {
									   case "SUB [R6],R0"	: code = new byte[]{0x87,0xe0, 0x29,0x20, 0x87,0xe0};break;
									   case "SUB [R6],R1"	: code = new byte[]{0x87,0xe1, 0x29,0x21, 0x87,0xe1};break;
									   case "SUB [R6],R2"	: code = new byte[]{0x87,0xe2, 0x29,0x22, 0x87,0xe2};break;
									   case "SUB [R6],R3"	: code = new byte[]{0x87,0xe3, 0x29,0x23, 0x87,0xe3};break;
									   case "SUB [R6],R4"	: code = new byte[]{0x87,0xe6, 0x29,0x26, 0x87,0xe6};break;
									   case "SUB [R6],R5"	: code = new byte[]{0x87,0xe7, 0x29,0x27, 0x87,0xe7};break;
									   // As with R6,[R6], both operands being R6 produces the R0
									   // wrapping pair and an inner byte of 0x00.
									   case "SUB [R6],R6"	: code = new byte[]{0x87,0xe0, 0x29,0x00, 0x87,0xe0};break;
									   default     	   : 
													if( line_string.Length != 10+7) throw new Exception();
													uint imm;
													imm = Convert.ToUInt32( line_string.Substring(9,8),16 );
										   			// This is the only ten-byte form. A template holds
										   			// the wrapping pair, the two opcode bytes, four
										   			// placeholder zeros and the closing pair, and the
										   			// placeholders are filled below.
										   			code = new byte[]{0x87,0xe0, 0x81,0x28, 0,0,0,0, 0x87,0xe0 };
													// The immediate goes into indices 4 to 7, lowest
													// byte first. "SUB [R6],000000FF" yields 87 E0 81 28
													// FF 00 00 00 87 E0.
													code[4] = (byte)((imm)&0xFF); code[5] = (byte)((imm>>8)&0xFF); code[6] = (byte)((imm>>16)&0xFF); code[7] = (byte)((imm>>24)&0xff);
													break;
								   }break;

				// Any other seven-character prefix, such as another mnemonic or a register beyond
				// R6, throws a plain Exception before any array is touched.
				default: throw new Exception();
			}

			// __static_instr_length is read as consecutive 4-byte little-endian entries. It needs
			// at least one entry, or the index n-4 below is negative and the call throws.
			n = __static_instr_length.Length;
			// The new entry is the previous last entry plus this instruction's size. If the last
			// entry is 0A 00 00 00 (10) and a six-byte immediate form was built, n2 is 16.
			n2 = __static_instr_length[n-4] +(__static_instr_length[n-3]<<8) +(__static_instr_length[n-2]<<16)+ (__static_instr_length[n-1]<<24) +code.Length;
			byte[]tmp = new byte[4];
			// n2 is split back into four bytes, lowest first, so 16 is stored as 10 00 00 00.
			tmp[0] = (byte)(n2&0xFF); tmp[1] = (byte)((n2>>8)&0xFF); tmp[2] = (byte)((n2>>16)&0xFF); tmp[3] = (byte)((n2>>24)&0xff);

			// Arrays cannot grow, so each call allocates a copy four bytes longer and swaps it in.
			// A reference to the old array taken before the call does not see the new entry.
			byte[]tmp2 = new byte[n+4];
			__static_instr_length.CopyTo( tmp2,0 );tmp.CopyTo( tmp2,n );
			__static_instr_length = tmp2;

			// A new byte array is zero-filled, so the flag entry appended for this line is four
			// zero bytes.
			tmp = new byte[4];
			// __static_jmp_flags grows by four bytes in step with __static_instr_length, giving
			// each emitted line one entry in both tables.
			n = __static_jmp_flags.Length;
			tmp2 = new byte[n+4];
			__static_jmp_flags.CopyTo( tmp2,0 );tmp.CopyTo( tmp2,n );
			__static_jmp_flags = tmp2;

			// The instruction bytes land at offset n, the stream's length before this call, and
			// everything already emitted is copied unchanged ahead of them.
			n = __static_bin_stream.Length;
			tmp2 = new byte[n+code.Length];
			__static_bin_stream.CopyTo( tmp2,0 );code.CopyTo( tmp2,n );
			__static_bin_stream = tmp2;
		}


	}
}
