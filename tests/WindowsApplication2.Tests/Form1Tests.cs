namespace WindowsApplication2.Tests {
    using System;
    using System.IO;
    using Xunit;

    public class Form1Tests : IDisposable {
        private readonly Form1 form = new Form1();
        private readonly String dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        public void Dispose() {
            form.Dispose();
            Directory.Delete(dir, true);
        }

        private String text(String name) {
            return form.Controls[name].Text;
        }

        private String compile(params String[] lines) {
            String source = Path.Combine(dir, "source.txt");
            String bin = Path.Combine(dir, "source.bin");
            File.Delete(bin);
            File.WriteAllLines(source, lines);
            form.compile_file(source);
            return bin;
        }

        // Pairs of a source line and the hex bytes it must encode to.
        private void assert_encodes(params String[] line_and_code) {
            for (int i = 0; i < line_and_code.Length; i += 2) {
                String bin = compile(line_and_code[i]);
                String code = File.Exists(bin) ? BitConverter.ToString(File.ReadAllBytes(bin)).Replace('-', ' ') : text("textBox2");
                Assert.Equal(line_and_code[i] + " -> " + line_and_code[i + 1], line_and_code[i] + " -> " + code);
            }
        }

        [Fact]
        public void start_shows_the_window_with_its_button_and_prompt() {
            form.Show();
            Assert.True(form.Visible);
            Assert.Equal("打开 编译", text("button1"));
            Assert.Contains("打开 编译", text("textBox2"));
        }

        [Fact]
        public void compile_writes_code_beside_source_and_lists_each_line() {
            String[] source = { "MUL R1", "ROR R4,R2", "SUB [R3],0000FF01", "FENCE", "0BADF00D" };
            String bin = compile(source);
            byte[] code = File.ReadAllBytes(bin);
            Assert.Equal("33 ED 87 D5 F7 E1 87 D5 85 ED 74 02 33 C0 85 C0 87 CA D3 CE 87 CA 81 2B 01 FF 00 00 0F AE F0 0D F0 AD 0B",
                         BitConverter.ToString(code).Replace('-', ' '));
            String[] rows = text("textBox1").Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(5, rows.Length);
            String[] offsets = { "00000000", "00000010", "00000016", "0000001C", "0000001F" };
            String[] bytes = { "33 ED 87 D5", "87 CA D3 CE 87 CA", "81 2B 01 FF 00 00", "0F AE F0", "0D F0 AD 0B" };
            for (int i = 0; i < rows.Length; i++) {
                Assert.StartsWith(offsets[i], rows[i]);
                Assert.Contains(bytes[i], rows[i]);
                Assert.EndsWith(source[i], rows[i]);
            }
            Assert.Contains(bin, text("textBox2"));
            Assert.Contains("35 字节", text("textBox2"));

            // A second compile starts from empty streams again.
            compile(source);
            Assert.Equal(code, File.ReadAllBytes(bin));
            Assert.StartsWith("0000001F", text("textBox1").Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries)[4]);
        }

        [Fact]
        public void reject_stops_at_the_bad_line_and_writes_nothing() {
            String bin = compile("INC R0", "NEG R7", "FENCE");
            Assert.False(File.Exists(bin));
            Assert.Contains("第 2 行", text("textBox2"));
            Assert.Contains("NEG R7", text("textBox2"));
        }

        [Theory]
        [InlineData("inc R0")]
        [InlineData("INC  R0")]
        [InlineData("FENCE ")]
        [InlineData("MUL R7")]
        [InlineData("SUB R0,1234567")]
        [InlineData("SUB [R2],123456789")]
        [InlineData("ORR R0,XYZ12345")]
        [InlineData("ORR R0,[R7]")]
        [InlineData("ROR R1,5")]
        [InlineData("ROL [R2],123")]
        [InlineData("ROL R7,01")]
        [InlineData("DEADBEEG")]
        [InlineData("")]
        public void encoders_reject_a_line_outside_their_forms(String line) {
            Assert.False(File.Exists(compile("FENCE", line)));
            Assert.Contains("第 2 行", text("textBox2"));
        }

        [Fact]
        public void mul_register_forms() {
            assert_encodes(
                "MUL R0", "33 ED 87 D5 F7 E0 87 D5 85 ED 74 02 33 C0 85 C0",
                "MUL R2", "33 ED 87 D5 F7 E5 87 D5 85 ED 74 02 33 C0 85 C0",
                "MUL R4", "33 ED 87 D5 F7 E6 87 D5 85 ED 74 02 33 C0 85 C0",
                "MUL R6", "33 ED 87 D5 F7 E4 87 D5 85 ED 74 02 33 C0 85 C0");
        }

        [Fact]
        public void ror_register_memory_immediate_and_r6_forms() {
            assert_encodes(
                "ROR R4", "D1 CE",
                "ROR R0,R1", "D3 C8",
                "ROR R6,R3", "87 CB D3 CC 87 CB",
                "ROR R2,R2", "87 CA D3 C9 87 CA",
                "ROR R5,1F", "C1 CF 1F",
                "ROR [R3]", "D1 0B",
                "ROR [R4],R0", "87 C8 D3 0E 87 C8",
                "ROR [R2],08", "C1 0A 08",
                "ROR [R6]", "87 E0 D1 08 87 E0",
                "ROR [R6],1F", "87 E0 C1 08 1F 87 E0",
                "ROR [R6],R2", "87 CA 87 E2 D3 0A 87 E2 87 CA",
                "ROR [R1],R6", "87 CC 87 E0 D3 08 87 E0 87 CC");
        }

        [Fact]
        public void rol_register_memory_immediate_and_r6_forms() {
            assert_encodes(
                "ROL R4", "D1 C6",
                "ROL R3,R1", "D3 C3",
                "ROL R0,R5", "87 CF D3 C0 87 CF",
                "ROL R6,R6", "87 CC D3 C1 87 CC",
                "ROL R2,1F", "C1 C2 1F",
                "ROL [R5]", "D1 07",
                "ROL [R0],R0", "87 C8 D3 01 87 C8",
                "ROL [R3],04", "C1 03 04",
                "ROL [R6]", "87 E0 D1 00 87 E0",
                "ROL [R6],04", "87 E0 C1 00 04 87 E0",
                "ROL [R6],R3", "87 CB 87 E3 D3 03 87 E3 87 CB");
        }

        [Fact]
        public void sub_register_memory_immediate_and_r6_forms() {
            assert_encodes(
                "SUB R4,R6", "2B F4",
                "SUB R6,[R5]", "2B 27",
                "SUB R2,89ABCDEF", "81 EA EF CD AB 89",
                "SUB [R1],R4", "29 31",
                "SUB [R5],00000010", "81 2F 10 00 00 00",
                "SUB R3,[R6]", "87 E3 2B 23 87 E3",
                "SUB R6,[R6]", "87 E0 2B 00 87 E0",
                "SUB [R6],R5", "87 E7 29 27 87 E7",
                "SUB [R6],12345678", "87 E0 81 28 78 56 34 12 87 E0");
        }

        [Fact]
        public void orr_register_memory_immediate_and_r6_forms() {
            assert_encodes(
                "ORR R5,R4", "0B FE",
                "ORR R4,[R2]", "0B 32",
                "ORR R6,0000ABCD", "81 CC CD AB 00 00",
                "ORR [R3],R6", "09 23",
                "ORR [R0],12345678", "81 08 78 56 34 12",
                "ORR R2,[R6]", "87 E2 0B 22 87 E2",
                "ORR [R6],R1", "87 E1 09 21 87 E1");
        }

        [Fact]
        public void neg_inc_and_fence_forms() {
            assert_encodes(
                "NEG R5", "F7 DF",
                "NEG [R4]", "F7 1E",
                "NEG [R6]", "87 E0 F7 18 87 E0",
                "INC R6", "FF C4",
                "INC [R3]", "FF 03",
                "INC [R6]", "87 E0 FF 00 87 E0",
                "FENCE", "0F AE F0");
        }
    }
}
