namespace WindowsApplication2 {
    using System;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    public partial class Form1 : Form {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button button1;
        private TextBox textBox1;
        private TextBox textBox2;
        private OpenFileDialog openFileDialog1;

        public Form1() {
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.button1 = new Button();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.openFileDialog1 = new OpenFileDialog();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new Point(12, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "打开 编译";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox1.Location = new System.Drawing.Point(0, 50);
            this.textBox1.MaxLength = 320000;
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(992, 600);
            this.textBox1.TabIndex = 0;
            // 
            // textBox2
            // 
            this.textBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBox2.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox2.Location = new System.Drawing.Point(0, 652);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(992, 21);
            this.textBox2.TabIndex = 1;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "TXT 文件|*.txt|所有文件|*.*";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 673);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Name = "Form1";
            this.Text = "《孤沙》编译器   ( x86:IA32 / x64:IA64 )       compiler-site.example";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void Form1_Load(object sender, EventArgs e) {
            textBox2.Text = "请点击“打开 编译”，选择源文件";
        }

        private void button1_Click(object sender, EventArgs e) {
            if (openFileDialog1.ShowDialog() == DialogResult.OK) {
                compile_file(openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Encodes every line of the source file, then writes the code beside it as a .bin file.
        /// The first line that no encoder accepts stops the compile before anything is written.
        /// </summary>
        internal void compile_file(String file_name) {
            String[] lines = File.ReadAllLines(file_name);
            StringBuilder listing = new StringBuilder();
            __static_instr_length = new byte[4];
            __static_jmp_flags = new byte[0];
            __static_bin_stream = new byte[0];
            for (int i = 0; i < lines.Length; i++) {
                try {
                    switch (lines[i].Substring(0, 3)) {
                        case "MUL": instr_MUL(lines[i]); break;
                        case "ROR": instr_ROR(lines[i]); break;
                        case "SUB": instr_SUB(lines[i]); break;
                        case "NEG": instr_NEG(lines[i]); break;
                        case "FEN": instr_FEN(lines[i]); break;
                        case "INC": instr_INC(lines[i]); break;
                        case "ROL": instr_ROL(lines[i]); break;
                        case "ORR": instr_ORR(lines[i]); break;
                        default: instr_IMM(lines[i]); break;
                    }
                } catch (Exception) {
                    textBox1.Text = listing.ToString();
                    textBox2.Text = String.Format("第 {0} 行无法编译：{1}", i + 1, lines[i]);
                    return;
                }
                int start = BitConverter.ToInt32(__static_instr_length, 4 * i);
                int end = BitConverter.ToInt32(__static_instr_length, 4 * i + 4);
                String code = BitConverter.ToString(__static_bin_stream, start, end - start).Replace('-', ' ');
                listing.AppendFormat("{0:X8}  {1,-47}  {2}\r\n", start, code, lines[i]);
            }
            String bin_name = Path.ChangeExtension(file_name, ".bin");
            File.WriteAllBytes(bin_name, __static_bin_stream);
            textBox1.Text = listing.ToString();
            textBox2.Text = String.Format("已写入 {0}，共 {1} 字节", bin_name, __static_bin_stream.Length);
        }

        /// <summary>
        /// Encodes "MUL Rn" for n from 0 to 6 as a fixed 16-byte sequence, then appends it to the
        /// three output streams. The only difference between registers is the fifth byte. Any other
        /// text throws before any stream is changed.
        /// </summary>
        private static void instr_MUL(String line_string) {
            byte[] ins_bytes;
            uint num;
            byte[] data;
            byte[] merge;
            // The whole line must match a case exactly. Extra spaces, lowercase letters or
            // trailing characters fall through to the default and throw. The Substring call covers
            // the full string and does not change it.
            switch (line_string.Substring(0, line_string.Length)) {
                case "MUL R0": {
                        ins_bytes = new byte[] { 51, 237, 135, 213, 247, 224, 135, 213, 133, 237, 116, 2, 51, 192, 133, 192 };
                        break;
                    }
                case "MUL R1": {
                        ins_bytes = new byte[] { 51, 237, 135, 213, 247, 225, 135, 213, 133, 237, 116, 2, 51, 192, 133, 192 };
                        break;
                    }
                case "MUL R2": {
                        ins_bytes = new byte[] { 51, 237, 135, 213, 247, 229, 135, 213, 133, 237, 116, 2, 51, 192, 133, 192 };
                        break;
                    }
                case "MUL R3": {
                        ins_bytes = new byte[] { 51, 237, 135, 213, 247, 227, 135, 213, 133, 237, 116, 2, 51, 192, 133, 192 };
                        break;
                    }
                case "MUL R4": {
                        ins_bytes = new byte[] { 51, 237, 135, 213, 247, 230, 135, 213, 133, 237, 116, 2, 51, 192, 133, 192 };
                        break;
                    }
                case "MUL R5": {
                        ins_bytes = new byte[] { 51, 237, 135, 213, 247, 231, 135, 213, 133, 237, 116, 2, 51, 192, 133, 192 };
                        break;
                    }
                case "MUL R6": {
                        ins_bytes = new byte[] { 51, 237, 135, 213, 247, 228, 135, 213, 133, 237, 116, 2, 51, 192, 133, 192 };
                        break;
                    }
                // The exception is thrown before the shared streams are touched, so a rejected
                // line leaves all three streams unchanged.
                default: {
                        throw new Exception();
                    }
            }
             // The new entry is cumulative, not a per-instruction length. The last 4 bytes of
             // __static_instr_length hold the running total as a little-endian uint, and this
             // instruction's size is added to it. Example: if the last entry is
             // 0x20,0x00,0x00,0x00 (32) and ins_bytes has 16 bytes, the new entry is 48. The array
             // must already hold at least 4 bytes, or the index goes below zero.
             num = (uint)__static_instr_length[__static_instr_length.Length - 4]
                       + ((uint)__static_instr_length[__static_instr_length.Length - 3] << 8)
                       + ((uint)__static_instr_length[__static_instr_length.Length - 2] << 16)
                       + ((uint)__static_instr_length[__static_instr_length.Length - 1] << 24)
                       + (uint)ins_bytes.Length;
            // The running total is split back into 4 little-endian bytes so the next instruction
            // can read it the same way. The low byte comes first.
            data = new byte[]{
                         (byte)(num & 0xff),
                         (byte)((num >> 8) & 0xff),
                         (byte)((num >> 16) & 0xff),
                         (byte)((num >> 24) & 0xff)
                };
            // Each stream is grown by allocating a new array and copying into it. Appending one
            // instruction therefore costs a copy of everything emitted so far.
            merge = new byte[__static_instr_length.Length + 4];
            __static_instr_length.CopyTo(merge, 0);
            data.CopyTo(merge, __static_instr_length.Length);
            __static_instr_length = merge;
            // The jump-flag stream gets one 4-byte entry for every length entry, so index i in
            // both streams refers to the same instruction. This instruction never jumps, so its
            // flag is all zeros.
            merge = new byte[__static_jmp_flags.Length + 4];
            __static_jmp_flags.CopyTo(merge, 0);
            new byte[]{
                         0x00,
                         0x00,
                         0x00,
                         0x00
                                      }.CopyTo(merge, __static_jmp_flags.Length);
            __static_jmp_flags = merge;

            // The code bytes are appended last. The length entry pushed above already counts them,
            // so the cumulative length equals the stream size after this step.
            merge = new byte[__static_bin_stream.Length + ins_bytes.Length];
            __static_bin_stream.CopyTo(merge, 0);
            ins_bytes.CopyTo(merge, __static_bin_stream.Length);
            __static_bin_stream = merge;
        }

        /// <summary>
        /// Encodes ROR with a register or [register] destination. Accepted forms: no count, a count
        /// given by a register R0 to R6, or a two-digit hex immediate count. The encoding is
        /// appended to the same three streams as instr_MUL, following the same rule: a cumulative
        /// length, a zero jump flag, then the bytes.
        /// </summary>
        private static void instr_ROR(String line_string) {
            byte[] ins_bytes;
            uint num;
            byte[] data;
            byte[] merge;
            // The first 5 characters pick between the register form and the memory form. A line
            // shorter than 5 characters throws from Substring, not from the default case.
            switch (line_string.Substring(0, 5)) {
                case "ROR R": {
                        // The exact register-count forms are listed first. The immediate form is
                        // reached only through the default branch, so a line such as "ROR R0,R1"
                        // is never parsed as hex.
                        switch (line_string.Substring(0, line_string.Length)) {
                            case "ROR R0": {
                                    ins_bytes = new byte[] { 209, 200 };
                                    break;
                                }
                            case "ROR R1": {
                                    ins_bytes = new byte[] { 209, 201 };
                                    break;
                                }
                            case "ROR R2": {
                                    ins_bytes = new byte[] { 209, 202 };
                                    break;
                                }
                            case "ROR R3": {
                                    ins_bytes = new byte[] { 209, 203 };
                                    break;
                                }
                            case "ROR R4": {
                                    ins_bytes = new byte[] { 209, 206 };
                                    break;
                                }
                            case "ROR R5": {
                                    ins_bytes = new byte[] { 209, 207 };
                                    break;
                                }
                            case "ROR R6": {
                                    ins_bytes = new byte[] { 209, 204 };
                                    break;
                                }
                            // When the count register is not R1, the pair of bytes 135 before and
                            // after the rotate swaps it in and then back out, so every register
                            // holds the same value afterwards. Do not remove either half of the
                            // pair.
                            case "ROR R0,R0": {
                                    ins_bytes = new byte[] { 135, 200, 211, 201, 135, 200 };
                                    break;
                                }
                            case "ROR R1,R0": {
                                    ins_bytes = new byte[] { 135, 200, 211, 200, 135, 200 };
                                    break;
                                }
                            case "ROR R2,R0": {
                                    ins_bytes = new byte[] { 135, 200, 211, 202, 135, 200 };
                                    break;
                                }
                            case "ROR R3,R0": {
                                    ins_bytes = new byte[] { 135, 200, 211, 203, 135, 200 };
                                    break;
                                }
                            case "ROR R4,R0": {
                                    ins_bytes = new byte[] { 135, 200, 211, 206, 135, 200 };
                                    break;
                                }
                            case "ROR R5,R0": {
                                    ins_bytes = new byte[] { 135, 200, 211, 207, 135, 200 };
                                    break;
                                }
                            case "ROR R6,R0": {
                                    ins_bytes = new byte[] { 135, 200, 211, 204, 135, 200 };
                                    break;
                                }
                            // When the count is already in R1, no swap is needed and the encoding
                            // is only 2 bytes. That is why the lengths differ between cases.
                            case "ROR R0,R1": {
                                    ins_bytes = new byte[] { 211, 200 };
                                    break;
                                }
                            case "ROR R1,R1": {
                                    ins_bytes = new byte[] { 211, 201 };
                                    break;
                                }
                            case "ROR R2,R1": {
                                    ins_bytes = new byte[] { 211, 202 };
                                    break;
                                }
                            case "ROR R3,R1": {
                                    ins_bytes = new byte[] { 211, 203 };
                                    break;
                                }
                            case "ROR R4,R1": {
                                    ins_bytes = new byte[] { 211, 206 };
                                    break;
                                }
                            case "ROR R5,R1": {
                                    ins_bytes = new byte[] { 211, 207 };
                                    break;
                                }
                            case "ROR R6,R1": {
                                    ins_bytes = new byte[] { 211, 204 };
                                    break;
                                }
                            case "ROR R0,R2": {
                                    ins_bytes = new byte[] { 135, 202, 211, 200, 135, 202 };
                                    break;
                                }
                            case "ROR R1,R2": {
                                    ins_bytes = new byte[] { 135, 202, 211, 202, 135, 202 };
                                    break;
                                }
                            // When the destination is also the count register, the swap has moved
                            // that register's value. The rotate therefore targets the register
                            // that now holds it, which is different from the pattern used in the
                            // other cases.
                            case "ROR R2,R2": {
                                    ins_bytes = new byte[] { 135, 202, 211, 201, 135, 202 };
                                    break;
                                }
                            case "ROR R3,R2": {
                                    ins_bytes = new byte[] { 135, 202, 211, 203, 135, 202 };
                                    break;
                                }
                            case "ROR R4,R2": {
                                    ins_bytes = new byte[] { 135, 202, 211, 206, 135, 202 };
                                    break;
                                }
                            case "ROR R5,R2": {
                                    ins_bytes = new byte[] { 135, 202, 211, 207, 135, 202 };
                                    break;
                                }
                            case "ROR R6,R2": {
                                    ins_bytes = new byte[] { 135, 202, 211, 204, 135, 202 };
                                    break;
                                }
                            case "ROR R0,R3": {
                                    ins_bytes = new byte[] { 135, 203, 211, 200, 135, 203 };
                                    break;
                                }
                            case "ROR R1,R3": {
                                    ins_bytes = new byte[] { 135, 203, 211, 203, 135, 203 };
                                    break;
                                }
                            case "ROR R2,R3": {
                                    ins_bytes = new byte[] { 135, 203, 211, 202, 135, 203 };
                                    break;
                                }
                            case "ROR R3,R3": {
                                    ins_bytes = new byte[] { 135, 203, 211, 201, 135, 203 };
                                    break;
                                }
                            case "ROR R4,R3": {
                                    ins_bytes = new byte[] { 135, 203, 211, 206, 135, 203 };
                                    break;
                                }
                            case "ROR R5,R3": {
                                    ins_bytes = new byte[] { 135, 203, 211, 207, 135, 203 };
                                    break;
                                }
                            case "ROR R6,R3": {
                                    ins_bytes = new byte[] { 135, 203, 211, 204, 135, 203 };
                                    break;
                                }
                            case "ROR R0,R4": {
                                    ins_bytes = new byte[] { 135, 206, 211, 200, 135, 206 };
                                    break;
                                }
                            case "ROR R1,R4": {
                                    ins_bytes = new byte[] { 135, 206, 211, 206, 135, 206 };
                                    break;
                                }
                            case "ROR R2,R4": {
                                    ins_bytes = new byte[] { 135, 206, 211, 202, 135, 206 };
                                    break;
                                }
                            case "ROR R3,R4": {
                                    ins_bytes = new byte[] { 135, 206, 211, 203, 135, 206 };
                                    break;
                                }
                            case "ROR R4,R4": {
                                    ins_bytes = new byte[] { 135, 206, 211, 201, 135, 206 };
                                    break;
                                }
                            case "ROR R5,R4": {
                                    ins_bytes = new byte[] { 135, 206, 211, 207, 135, 206 };
                                    break;
                                }
                            case "ROR R6,R4": {
                                    ins_bytes = new byte[] { 135, 206, 211, 204, 135, 206 };
                                    break;
                                }
                            case "ROR R0,R5": {
                                    ins_bytes = new byte[] { 135, 207, 211, 200, 135, 207 };
                                    break;
                                }
                            case "ROR R1,R5": {
                                    ins_bytes = new byte[] { 135, 207, 211, 207, 135, 207 };
                                    break;
                                }
                            case "ROR R2,R5": {
                                    ins_bytes = new byte[] { 135, 207, 211, 202, 135, 207 };
                                    break;
                                }
                            case "ROR R3,R5": {
                                    ins_bytes = new byte[] { 135, 207, 211, 203, 135, 207 };
                                    break;
                                }
                            case "ROR R4,R5": {
                                    ins_bytes = new byte[] { 135, 207, 211, 206, 135, 207 };
                                    break;
                                }
                            case "ROR R5,R5": {
                                    ins_bytes = new byte[] { 135, 207, 211, 201, 135, 207 };
                                    break;
                                }
                            case "ROR R6,R5": {
                                    ins_bytes = new byte[] { 135, 207, 211, 204, 135, 207 };
                                    break;
                                }
                            case "ROR R0,R6": {
                                    ins_bytes = new byte[] { 135, 204, 211, 200, 135, 204 };
                                    break;
                                }
                            case "ROR R1,R6": {
                                    ins_bytes = new byte[] { 135, 204, 211, 204, 135, 204 };
                                    break;
                                }
                            case "ROR R2,R6": {
                                    ins_bytes = new byte[] { 135, 204, 211, 202, 135, 204 };
                                    break;
                                }
                            case "ROR R3,R6": {
                                    ins_bytes = new byte[] { 135, 204, 211, 203, 135, 204 };
                                    break;
                                }
                            case "ROR R4,R6": {
                                    ins_bytes = new byte[] { 135, 204, 211, 206, 135, 204 };
                                    break;
                                }
                            case "ROR R5,R6": {
                                    ins_bytes = new byte[] { 135, 204, 211, 207, 135, 204 };
                                    break;
                                }
                            case "ROR R6,R6": {
                                    ins_bytes = new byte[] { 135, 204, 211, 201, 135, 204 };
                                    break;
                                }
                            default: {
                                    // The immediate form requires exactly 9 characters: the
                                    // 7-character "ROR Rn," prefix plus 2 hex digits. Example:
                                    // "ROR R3,1F" produces the bytes 193, 203, 31.
                                    if (line_string.Length != 9) {
                                        throw new Exception();
                                    }
                                    // Convert.ToUInt32 with base 16 throws FormatException on
                                    // non-hex digits. The two digits cannot exceed 0xFF, so the
                                    // mask that follows never drops bits.
                                    num = Convert.ToUInt32(line_string.Substring(7, 2), 16);
                                    switch (line_string.Substring(0, 7)) {
                                        case "ROR R0,": {
                                                ins_bytes = new byte[] { 193, 200, (byte)(num & 0xff) };
                                                break;
                                            }
                                        case "ROR R1,": {
                                                ins_bytes = new byte[] { 193, 201, (byte)(num & 0xff) };
                                                break;
                                            }
                                        case "ROR R2,": {
                                                ins_bytes = new byte[] { 193, 202, (byte)(num & 0xff) };
                                                break;
                                            }
                                        case "ROR R3,": {
                                                ins_bytes = new byte[] { 193, 203, (byte)(num & 0xff) };
                                                break;
                                            }
                                        case "ROR R4,": {
                                                ins_bytes = new byte[] { 193, 206, (byte)(num & 0xff) };
                                                break;
                                            }
                                        case "ROR R5,": {
                                                ins_bytes = new byte[] { 193, 207, (byte)(num & 0xff) };
                                                break;
                                            }
                                        case "ROR R6,": {
                                                ins_bytes = new byte[] { 193, 204, (byte)(num & 0xff) };
                                                break;
                                            }
                                        default: {
                                                throw new Exception();
                                            }
                                    }
                                    break;
                                }
                        }
                        break;
                    }
                // The memory forms mirror the register forms, with ModRM bytes that name the
                // register as an address. The R6 destination cases, which have no direct one-byte
                // form here, use an extra swap of byte 135 around the rotate.
                case "ROR [": {
                        switch (line_string.Substring(0, line_string.Length)) {
                            case "ROR [R0]": {
                                    ins_bytes = new byte[] { 209, 8 };
                                    break;
                                }
                            case "ROR [R1]": {
                                    ins_bytes = new byte[] { 209, 9 };
                                    break;
                                }
                            case "ROR [R2]": {
                                    ins_bytes = new byte[] { 209, 10 };
                                    break;
                                }
                            case "ROR [R3]": {
                                    ins_bytes = new byte[] { 209, 11 };
                                    break;
                                }
                            case "ROR [R4]": {
                                    ins_bytes = new byte[] { 209, 14 };
                                    break;
                                }
                            case "ROR [R5]": {
                                    ins_bytes = new byte[] { 209, 15 };
                                    break;
                                }
                            case "ROR [R6]": {
                                    ins_bytes = new byte[] { 135, 224, 209, 8, 135, 224 };
                                    break;
                                }
                            case "ROR [R0],R0": {
                                    ins_bytes = new byte[] { 135, 200, 211, 9, 135, 200 };
                                    break;
                                }
                            case "ROR [R1],R0": {
                                    ins_bytes = new byte[] { 135, 200, 211, 8, 135, 200 };
                                    break;
                                }
                            case "ROR [R2],R0": {
                                    ins_bytes = new byte[] { 135, 200, 211, 10, 135, 200 };
                                    break;
                                }
                            case "ROR [R3],R0": {
                                    ins_bytes = new byte[] { 135, 200, 211, 11, 135, 200 };
                                    break;
                                }
                            case "ROR [R4],R0": {
                                    ins_bytes = new byte[] { 135, 200, 211, 14, 135, 200 };
                                    break;
                                }
                            case "ROR [R5],R0": {
                                    ins_bytes = new byte[] { 135, 200, 211, 15, 135, 200 };
                                    break;
                                }
                            case "ROR [R6],R0": {
                                    // This is a 10-byte sequence: two nested swaps and then their
                                    // reversal, in reverse order. Both swaps must be undone in
                                    // mirror order so every register returns to its value before
                                    // the instruction.
                                    ins_bytes = new byte[] { 135, 200, 135, 224, 211, 8, 135, 224, 135, 200 };
                                    break;
                                }
                            case "ROR [R0],R1": {
                                    ins_bytes = new byte[] { 211, 8 };
                                    break;
                                }
                            case "ROR [R1],R1": {
                                    ins_bytes = new byte[] { 211, 9 };
                                    break;
                                }
                            case "ROR [R2],R1": {
                                    ins_bytes = new byte[] { 211, 10 };
                                    break;
                                }
                            case "ROR [R3],R1": {
                                    ins_bytes = new byte[] { 211, 11 };
                                    break;
                                }
                            case "ROR [R4],R1": {
                                    ins_bytes = new byte[] { 211, 14 };
                                    break;
                                }
                            case "ROR [R5],R1": {
                                    ins_bytes = new byte[] { 211, 15 };
                                    break;
                                }
                            case "ROR [R6],R1": {
                                    ins_bytes = new byte[] { 135, 224, 211, 8, 135, 224 };
                                    break;
                                }
                            case "ROR [R0],R2": {
                                    ins_bytes = new byte[] { 135, 202, 211, 8, 135, 202 };
                                    break;
                                }
                            case "ROR [R1],R2": {
                                    ins_bytes = new byte[] { 135, 202, 211, 10, 135, 202 };
                                    break;
                                }
                            case "ROR [R2],R2": {
                                    ins_bytes = new byte[] { 135, 202, 211, 9, 135, 202 };
                                    break;
                                }
                            case "ROR [R3],R2": {
                                    ins_bytes = new byte[] { 135, 202, 211, 11, 135, 202 };
                                    break;
                                }
                            case "ROR [R4],R2": {
                                    ins_bytes = new byte[] { 135, 202, 211, 14, 135, 202 };
                                    break;
                                }
                            case "ROR [R5],R2": {
                                    ins_bytes = new byte[] { 135, 202, 211, 15, 135, 202 };
                                    break;
                                }
                            case "ROR [R6],R2": {
                                    ins_bytes = new byte[] { 135, 202, 135, 226, 211, 10, 135, 226, 135, 202 };
                                    break;
                                }
                            case "ROR [R0],R3": {
                                    ins_bytes = new byte[] { 135, 203, 211, 8, 135, 203 };
                                    break;
                                }
                            case "ROR [R1],R3": {
                                    ins_bytes = new byte[] { 135, 203, 211, 11, 135, 203 };
                                    break;
                                }
                            case "ROR [R2],R3": {
                                    ins_bytes = new byte[] { 135, 203, 211, 10, 135, 203 };
                                    break;
                                }
                            case "ROR [R3],R3": {
                                    ins_bytes = new byte[] { 135, 203, 211, 9, 135, 203 };
                                    break;
                                }
                            case "ROR [R4],R3": {
                                    ins_bytes = new byte[] { 135, 203, 211, 14, 135, 203 };
                                    break;
                                }
                            case "ROR [R5],R3": {
                                    ins_bytes = new byte[] { 135, 203, 211, 15, 135, 203 };
                                    break;
                                }
                            case "ROR [R6],R3": {
                                    ins_bytes = new byte[] { 135, 203, 135, 227, 211, 11, 135, 227, 135, 203 };
                                    break;
                                }
                            case "ROR [R0],R4": {
                                    ins_bytes = new byte[] { 135, 206, 211, 8, 135, 206 };
                                    break;
                                }
                            case "ROR [R1],R4": {
                                    ins_bytes = new byte[] { 135, 206, 211, 14, 135, 206 };
                                    break;
                                }
                            case "ROR [R2],R4": {
                                    ins_bytes = new byte[] { 135, 206, 211, 10, 135, 206 };
                                    break;
                                }
                            case "ROR [R3],R4": {
                                    ins_bytes = new byte[] { 135, 206, 211, 11, 135, 206 };
                                    break;
                                }
                            case "ROR [R4],R4": {
                                    ins_bytes = new byte[] { 135, 206, 211, 9, 135, 206 };
                                    break;
                                }
                            case "ROR [R5],R4": {
                                    ins_bytes = new byte[] { 135, 206, 211, 15, 135, 206 };
                                    break;
                                }
                            case "ROR [R6],R4": {
                                    ins_bytes = new byte[] { 135, 206, 135, 230, 211, 14, 135, 230, 135, 206 };
                                    break;
                                }
                            case "ROR [R0],R5": {
                                    ins_bytes = new byte[] { 135, 207, 211, 8, 135, 207 };
                                    break;
                                }
                            case "ROR [R1],R5": {
                                    ins_bytes = new byte[] { 135, 207, 211, 15, 135, 207 };
                                    break;
                                }
                            case "ROR [R2],R5": {
                                    ins_bytes = new byte[] { 135, 207, 211, 10, 135, 207 };
                                    break;
                                }
                            case "ROR [R3],R5": {
                                    ins_bytes = new byte[] { 135, 207, 211, 11, 135, 207 };
                                    break;
                                }
                            case "ROR [R4],R5": {
                                    ins_bytes = new byte[] { 135, 207, 211, 14, 135, 207 };
                                    break;
                                }
                            case "ROR [R5],R5": {
                                    ins_bytes = new byte[] { 135, 207, 211, 9, 135, 207 };
                                    break;
                                }
                            case "ROR [R6],R5": {
                                    ins_bytes = new byte[] { 135, 207, 135, 231, 211, 15, 135, 231, 135, 207 };
                                    break;
                                }
                            case "ROR [R0],R6": {
                                    ins_bytes = new byte[] { 135, 204, 211, 8, 135, 204 };
                                    break;
                                }
                            case "ROR [R1],R6": {
                                    ins_bytes = new byte[] { 135, 204, 135, 224, 211, 8, 135, 224, 135, 204 };
                                    break;
                                }
                            case "ROR [R2],R6": {
                                    ins_bytes = new byte[] { 135, 204, 211, 10, 135, 204 };
                                    break;
                                }
                            case "ROR [R3],R6": {
                                    ins_bytes = new byte[] { 135, 204, 211, 11, 135, 204 };
                                    break;
                                }
                            case "ROR [R4],R6": {
                                    ins_bytes = new byte[] { 135, 204, 211, 14, 135, 204 };
                                    break;
                                }
                            case "ROR [R5],R6": {
                                    ins_bytes = new byte[] { 135, 204, 211, 15, 135, 204 };
                                    break;
                                }
                            case "ROR [R6],R6": {
                                    ins_bytes = new byte[] { 135, 204, 211, 9, 135, 204 };
                                    break;
                                }
                            default: {
                                    // The memory immediate form requires exactly 11 characters:
                                    // "ROR [Rn]," plus 2 hex digits. Example: "ROR [R2],08"
                                    // produces the bytes 193, 10, 8.
                                    if (line_string.Length != 11) {
                                        throw new Exception();
                                    }
                                    num = Convert.ToUInt32(line_string.Substring(9, 2), 16);
                                    switch (line_string.Substring(0, 9)) {
                                        case "ROR [R0],": {
                                                ins_bytes = new byte[] { 193, 8, (byte)(num & 0xff) };
                                                break;
                                            }
                                        case "ROR [R1],": {
                                                ins_bytes = new byte[] { 193, 9, (byte)(num & 0xff) };
                                                break;
                                            }
                                        case "ROR [R2],": {
                                                ins_bytes = new byte[] { 193, 10, (byte)(num & 0xff) };
                                                break;
                                            }
                                        case "ROR [R3],": {
                                                ins_bytes = new byte[] { 193, 11, (byte)(num & 0xff) };
                                                break;
                                            }
                                        case "ROR [R4],": {
                                                ins_bytes = new byte[] { 193, 14, (byte)(num & 0xff) };
                                                break;
                                            }
                                        case "ROR [R5],": {
                                                ins_bytes = new byte[] { 193, 15, (byte)(num & 0xff) };
                                                break;
                                            }
                                        case "ROR [R6],": {
                                                ins_bytes = new byte[] { 135, 224, 193, 8, (byte)(num & 0xff), 135, 224 };
                                                break;
                                            }
                                        default: {
                                                throw new Exception();
                                            }
                                    }
                                    break;
                                }
                        }
                        break;
                    }
                // Any other 5-character prefix is rejected here. As in instr_MUL, a throw anywhere
                // in the switch leaves the streams unchanged.
                default: {
                        throw new Exception();
                    }
            }
             // This uses the same cumulative little-endian length rule as instr_MUL. The two
             // blocks must stay identical, because readers of __static_instr_length expect one
             // format.
             num = (uint)__static_instr_length[__static_instr_length.Length - 4]
                       + ((uint)__static_instr_length[__static_instr_length.Length - 3] << 8)
                       + ((uint)__static_instr_length[__static_instr_length.Length - 2] << 16)
                       + ((uint)__static_instr_length[__static_instr_length.Length - 1] << 24)
                       + (uint)ins_bytes.Length;
            data = new byte[]{
                         (byte)(num & 0xff),
                         (byte)((num >> 8) & 0xff),
                         (byte)((num >> 16) & 0xff),
                         (byte)((num >> 24) & 0xff)
                };
            merge = new byte[__static_instr_length.Length + 4];
            __static_instr_length.CopyTo(merge, 0);
            data.CopyTo(merge, __static_instr_length.Length);
            __static_instr_length = merge;
            merge = new byte[__static_jmp_flags.Length + 4];
            __static_jmp_flags.CopyTo(merge, 0);
            new byte[]{
                         0x00,
                         0x00,
                         0x00,
                         0x00
                                      }.CopyTo(merge, __static_jmp_flags.Length);
            __static_jmp_flags = merge;

            merge = new byte[__static_bin_stream.Length + ins_bytes.Length];
            __static_bin_stream.CopyTo(merge, 0);
            ins_bytes.CopyTo(merge, __static_bin_stream.Length);
            __static_bin_stream = merge;
        }
    }
}
