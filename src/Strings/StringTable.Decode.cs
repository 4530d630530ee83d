/*
 * Turns numbered byte ranges of one shared UTF-8 array into strings the first time each is
 * requested, and keeps every result for later calls. Each GetStringN getter passes Decode a fixed
 * slot number, byte offset and byte length. Decode converts that range, stores the string in the
 * matching cache slot and returns it. On every later call the getter's ?? returns the stored
 * string without decoding again. The 328 ranges, slots 0 through 327, sit back to back in
 * encodedData, each starting where the previous one ended, so the last ends at byte 13500. Both
 * static arrays must be assigned before the first getter runs: encodedData with at least 13500
 * bytes and cache with at least 328 slots.
 */
using System.Runtime.InteropServices;
namespace Strings {
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)] internal partial class StringTable {
        /// <summary>
        /// Holds every entry's UTF-8 bytes end to end, with no separators and no length prefixes.
        /// Where one entry stops is known only from the offset and length written into its getter.
        /// Inserting, removing or resizing bytes here shifts the start of every later entry, so all
        /// later getters would need new numbers. The array must be at least 13500 bytes long, which
        /// is entry 327's offset of 13456 plus its 44 bytes.
        /// </summary>
        internal static byte[] encodedData;
        /// <summary>
        /// One slot per getter, indexed by the number in the getter's name, where null means not
        /// decoded yet. The array needs at least 328 elements, because GetString327 reads slot 327;
        /// a shorter array makes that getter throw IndexOutOfRangeException. A null array makes the
        /// first getter throw NullReferenceException. A string that other code puts into a slot is
        /// returned as is and never compared with encodedData.
        /// </summary>
        internal static string[] cache;
        /// <summary>
        /// Reads length bytes of encodedData starting at offset, decodes them as UTF-8, stores the
        /// result in cache[index] and returns that same instance, so the caller and the cache hold
        /// one object. The length counts bytes, not characters. A 44-byte range gives 44 characters
        /// only when every byte is a single-byte UTF-8 character, and fewer when multi-byte
        /// sequences occur. Encoding.UTF8 replaces invalid byte sequences with U+FFFD instead of
        /// throwing.
        /// </summary>
        private static string Decode(int index, int offset, int length) {
            // The cache write comes after GetString. If decoding throws, for example
            // ArgumentOutOfRangeException when offset plus length runs past the end of
            // encodedData, the slot stays null and the next call decodes again. When two threads
            // miss at the same time, each decodes the same bytes and stores an equal string, and
            // the later write replaces the earlier one.
            string value = System.Text.Encoding.UTF8.GetString(encodedData, offset, length); cache[index] = value;
            return value;
        }

        /// <summary>
        /// Returns slot 0 when it is non-null; otherwise it decodes bytes 0 through 43 and caches
        /// them. Every other getter follows this pattern with its own slot, offset and length. Each
        /// getter reads and writes the slot whose number appears in its name.
        /// </summary>
        public static string GetString0() {
            // The ?? operator skips Decode entirely once the slot is filled, so encodedData is
            // read at most once per slot unless a decode throws.
            return cache[0] ?? Decode(0, 0, 44);
        }

        /// <summary>
        /// Starts at 44, exactly where entry 0 ends (0 + 44). Throughout the file, each offset
        /// equals the previous entry's offset plus its length.
        /// </summary>
        public static string GetString1() {
            return cache[1] ?? Decode(1, 44, 44);
        }

        public static string GetString2() {
            return cache[2] ?? Decode(2, 88, 44);
        }

        public static string GetString3() {
            return cache[3] ?? Decode(3, 132, 44);
        }

        /// <summary>
        /// A one-byte range at 176. Its string is one character if that byte is below 0x80, and
        /// U+FFFD otherwise, because a lone byte of 0x80 or above is not a complete UTF-8 sequence.
        /// Entry 5 then starts at 177.
        /// </summary>
        public static string GetString4() {
            return cache[4] ?? Decode(4, 176, 1);
        }

        public static string GetString5() {
            return cache[5] ?? Decode(5, 177, 44);
        }

        public static string GetString6() {
            return cache[6] ?? Decode(6, 221, 44);
        }

        public static string GetString7() {
            return cache[7] ?? Decode(7, 265, 44);
        }

        public static string GetString8() {
            return cache[8] ?? Decode(8, 309, 44);
        }

        public static string GetString9() {
            return cache[9] ?? Decode(9, 353, 44);
        }

        /// <summary>
        /// A length of 0 decodes no bytes and yields an empty string, although offset 397 is still
        /// checked against the array bounds. An empty string is non-null, so it is cached and the
        /// ?? returns it on later calls.
        /// </summary>
        public static string GetString10() {
            return cache[10] ?? Decode(10, 397, 0);
        }

        /// <summary>
        /// Shares offset 397 with entry 10, because the zero-length entry before it uses no bytes.
        /// This range covers bytes 397 through 440.
        /// </summary>
        public static string GetString11() {
            return cache[11] ?? Decode(11, 397, 44);
        }

        public static string GetString12() {
            return cache[12] ?? Decode(12, 441, 44);
        }

        public static string GetString13() {
            return cache[13] ?? Decode(13, 485, 44);
        }

        /// <summary>
        /// Nine bytes, 529 through 537; entry 15 then begins at 538.
        /// </summary>
        public static string GetString14() {
            return cache[14] ?? Decode(14, 529, 9);
        }

        public static string GetString15() {
            return cache[15] ?? Decode(15, 538, 44);
        }

        public static string GetString16() {
            return cache[16] ?? Decode(16, 582, 44);
        }

        public static string GetString17() {
            return cache[17] ?? Decode(17, 626, 44);
        }

        public static string GetString18() {
            return cache[18] ?? Decode(18, 670, 44);
        }

        public static string GetString19() {
            return cache[19] ?? Decode(19, 714, 44);
        }

        public static string GetString20() {
            return cache[20] ?? Decode(20, 758, 44);
        }

        public static string GetString21() {
            return cache[21] ?? Decode(21, 802, 44);
        }

        /// <summary>
        /// Four bytes at 846, so the next entry starts at 846 + 4 = 850.
        /// </summary>
        public static string GetString22() {
            return cache[22] ?? Decode(22, 846, 4);
        }

        public static string GetString23() {
            return cache[23] ?? Decode(23, 850, 44);
        }

        public static string GetString24() {
            return cache[24] ?? Decode(24, 894, 44);
        }

        public static string GetString25() {
            return cache[25] ?? Decode(25, 938, 44);
        }

        public static string GetString26() {
            return cache[26] ?? Decode(26, 982, 44);
        }

        /// <summary>
        /// Lengths vary from here: 29 bytes at 1026 end at 1055, entry 28 then takes 33 bytes up to
        /// 1088, and entry 29 takes 18 up to 1106.
        /// </summary>
        public static string GetString27() {
            return cache[27] ?? Decode(27, 1026, 29);
        }

        public static string GetString28() {
            return cache[28] ?? Decode(28, 1055, 33);
        }

        public static string GetString29() {
            return cache[29] ?? Decode(29, 1088, 18);
        }

        public static string GetString30() {
            return cache[30] ?? Decode(30, 1106, 44);
        }

        public static string GetString31() {
            return cache[31] ?? Decode(31, 1150, 44);
        }

        /// <summary>
        /// 18 bytes at 1194, so entry 33 begins at 1212 rather than 1238.
        /// </summary>
        public static string GetString32() {
            return cache[32] ?? Decode(32, 1194, 18);
        }

        public static string GetString33() {
            return cache[33] ?? Decode(33, 1212, 44);
        }

        public static string GetString34() {
            return cache[34] ?? Decode(34, 1256, 44);
        }

        public static string GetString35() {
            return cache[35] ?? Decode(35, 1300, 44);
        }

        /// <summary>
        /// 12 bytes from 1344, so entry 37 starts at 1356.
        /// </summary>
        public static string GetString36() {
            return cache[36] ?? Decode(36, 1344, 12);
        }

        public static string GetString37() {
            return cache[37] ?? Decode(37, 1356, 44);
        }

        /// <summary>
        /// 22 bytes at 1400, ending where entry 39 starts at 1422.
        /// </summary>
        public static string GetString38() {
            return cache[38] ?? Decode(38, 1400, 22);
        }

        /// <summary>
        /// 45 bytes at 1422, one more than the 44-byte entries around it, so entry 40 starts at
        /// 1467 and not 1466.
        /// </summary>
        public static string GetString39() {
            return cache[39] ?? Decode(39, 1422, 45);
        }

        public static string GetString40() {
            return cache[40] ?? Decode(40, 1467, 44);
        }

        public static string GetString41() {
            return cache[41] ?? Decode(41, 1511, 44);
        }

        public static string GetString42() {
            return cache[42] ?? Decode(42, 1555, 44);
        }

        public static string GetString43() {
            return cache[43] ?? Decode(43, 1599, 44);
        }

        public static string GetString44() {
            return cache[44] ?? Decode(44, 1643, 44);
        }

        /// <summary>
        /// Entries 45 and 46 take 28 and 15 bytes: 1687 + 28 = 1715, and 1715 + 15 = 1730, where
        /// entry 47 begins.
        /// </summary>
        public static string GetString45() {
            return cache[45] ?? Decode(45, 1687, 28);
        }

        public static string GetString46() {
            return cache[46] ?? Decode(46, 1715, 15);
        }

        public static string GetString47() {
            return cache[47] ?? Decode(47, 1730, 44);
        }

        /// <summary>
        /// Another 45-byte range: 1774 + 45 = 1819, the offset of entry 49.
        /// </summary>
        public static string GetString48() {
            return cache[48] ?? Decode(48, 1774, 45);
        }

        public static string GetString49() {
            return cache[49] ?? Decode(49, 1819, 44);
        }

        public static string GetString50() {
            return cache[50] ?? Decode(50, 1863, 44);
        }

        public static string GetString51() {
            return cache[51] ?? Decode(51, 1907, 44);
        }

        public static string GetString52() {
            return cache[52] ?? Decode(52, 1951, 44);
        }

        public static string GetString53() {
            return cache[53] ?? Decode(53, 1995, 44);
        }

        public static string GetString54() {
            return cache[54] ?? Decode(54, 2039, 44);
        }

        public static string GetString55() {
            return cache[55] ?? Decode(55, 2083, 44);
        }

        public static string GetString56() {
            return cache[56] ?? Decode(56, 2127, 44);
        }

        public static string GetString57() {
            return cache[57] ?? Decode(57, 2171, 44);
        }

        public static string GetString58() {
            return cache[58] ?? Decode(58, 2215, 44);
        }

        /// <summary>
        /// 40 bytes at 2259, ending at 2299 where entry 60 starts.
        /// </summary>
        public static string GetString59() {
            return cache[59] ?? Decode(59, 2259, 40);
        }

        public static string GetString60() {
            return cache[60] ?? Decode(60, 2299, 44);
        }

        /// <summary>
        /// 12 bytes, 2343 through 2354.
        /// </summary>
        public static string GetString61() {
            return cache[61] ?? Decode(61, 2343, 12);
        }

        public static string GetString62() {
            return cache[62] ?? Decode(62, 2355, 44);
        }

        public static string GetString63() {
            return cache[63] ?? Decode(63, 2399, 44);
        }

        public static string GetString64() {
            return cache[64] ?? Decode(64, 2443, 44);
        }

        /// <summary>
        /// 61 bytes from 2487 through 2547, so entry 66 starts at 2548.
        /// </summary>
        public static string GetString65() {
            return cache[65] ?? Decode(65, 2487, 61);
        }

        public static string GetString66() {
            return cache[66] ?? Decode(66, 2548, 44);
        }

        public static string GetString67() {
            return cache[67] ?? Decode(67, 2592, 44);
        }

        public static string GetString68() {
            return cache[68] ?? Decode(68, 2636, 44);
        }

        public static string GetString69() {
            return cache[69] ?? Decode(69, 2680, 44);
        }

        public static string GetString70() {
            return cache[70] ?? Decode(70, 2724, 44);
        }

        public static string GetString71() {
            return cache[71] ?? Decode(71, 2768, 44);
        }

        public static string GetString72() {
            return cache[72] ?? Decode(72, 2812, 44);
        }

        public static string GetString73() {
            return cache[73] ?? Decode(73, 2856, 44);
        }

        public static string GetString74() {
            return cache[74] ?? Decode(74, 2900, 44);
        }

        public static string GetString75() {
            return cache[75] ?? Decode(75, 2944, 44);
        }

        public static string GetString76() {
            return cache[76] ?? Decode(76, 2988, 44);
        }

        public static string GetString77() {
            return cache[77] ?? Decode(77, 3032, 44);
        }

        public static string GetString78() {
            return cache[78] ?? Decode(78, 3076, 44);
        }

        public static string GetString79() {
            return cache[79] ?? Decode(79, 3120, 44);
        }

        public static string GetString80() {
            return cache[80] ?? Decode(80, 3164, 44);
        }

        public static string GetString81() {
            return cache[81] ?? Decode(81, 3208, 44);
        }

        public static string GetString82() {
            return cache[82] ?? Decode(82, 3252, 44);
        }

        /// <summary>
        /// 45 bytes at 3296; 3296 + 45 = 3341, the offset of the seven-byte entry 84.
        /// </summary>
        public static string GetString83() {
            return cache[83] ?? Decode(83, 3296, 45);
        }

        /// <summary>
        /// Seven bytes at 3341, followed by entry 85 at 3348.
        /// </summary>
        public static string GetString84() {
            return cache[84] ?? Decode(84, 3341, 7);
        }

        public static string GetString85() {
            return cache[85] ?? Decode(85, 3348, 44);
        }

        public static string GetString86() {
            return cache[86] ?? Decode(86, 3392, 44);
        }

        /// <summary>
        /// Entries 87 and 88 take 27 and 29 bytes, so the offsets go 3436, 3463 and then 3492.
        /// </summary>
        public static string GetString87() {
            return cache[87] ?? Decode(87, 3436, 27);
        }

        public static string GetString88() {
            return cache[88] ?? Decode(88, 3463, 29);
        }

        /// <summary>
        /// 78 bytes at 3492, ending at 3570. The cached string has up to 78 characters, and fewer
        /// if the range holds multi-byte sequences.
        /// </summary>
        public static string GetString89() {
            return cache[89] ?? Decode(89, 3492, 78);
        }

        public static string GetString90() {
            return cache[90] ?? Decode(90, 3570, 44);
        }

        public static string GetString91() {
            return cache[91] ?? Decode(91, 3614, 44);
        }

        public static string GetString92() {
            return cache[92] ?? Decode(92, 3658, 44);
        }

        /// <summary>
        /// Entries 93 to 97 take 40, 57, 24, 34 and 17 bytes. Their offsets therefore run 3702,
        /// 3742, 3799, 3823 and 3857, and entry 98 begins at 3874.
        /// </summary>
        public static string GetString93() {
            return cache[93] ?? Decode(93, 3702, 40);
        }

        public static string GetString94() {
            return cache[94] ?? Decode(94, 3742, 57);
        }

        public static string GetString95() {
            return cache[95] ?? Decode(95, 3799, 24);
        }

        public static string GetString96() {
            return cache[96] ?? Decode(96, 3823, 34);
        }

        public static string GetString97() {
            return cache[97] ?? Decode(97, 3857, 17);
        }

        public static string GetString98() {
            return cache[98] ?? Decode(98, 3874, 44);
        }

        public static string GetString99() {
            return cache[99] ?? Decode(99, 3918, 44);
        }

        /// <summary>
        /// Part of a run of 44-byte entries from slot 98 to slot 115. Each offset is 44 above the
        /// one before, so slot 115 starts at 3874 + 17 × 44 = 4622.
        /// </summary>
        public static string GetString100() {
            return cache[100] ?? Decode(100, 3962, 44);
        }

        public static string GetString101() {
            return cache[101] ?? Decode(101, 4006, 44);
        }

        public static string GetString102() {
            return cache[102] ?? Decode(102, 4050, 44);
        }

        public static string GetString103() {
            return cache[103] ?? Decode(103, 4094, 44);
        }

        public static string GetString104() {
            return cache[104] ?? Decode(104, 4138, 44);
        }

        public static string GetString105() {
            return cache[105] ?? Decode(105, 4182, 44);
        }

        public static string GetString106() {
            return cache[106] ?? Decode(106, 4226, 44);
        }

        public static string GetString107() {
            return cache[107] ?? Decode(107, 4270, 44);
        }

        public static string GetString108() {
            return cache[108] ?? Decode(108, 4314, 44);
        }

        public static string GetString109() {
            return cache[109] ?? Decode(109, 4358, 44);
        }

        public static string GetString110() {
            return cache[110] ?? Decode(110, 4402, 44);
        }

        public static string GetString111() {
            return cache[111] ?? Decode(111, 4446, 44);
        }

        public static string GetString112() {
            return cache[112] ?? Decode(112, 4490, 44);
        }

        public static string GetString113() {
            return cache[113] ?? Decode(113, 4534, 44);
        }

        public static string GetString114() {
            return cache[114] ?? Decode(114, 4578, 44);
        }

        public static string GetString115() {
            return cache[115] ?? Decode(115, 4622, 44);
        }

        /// <summary>
        /// Entries 116 and 117 take 28 and 35 bytes: 4666 + 28 = 4694, and 4694 + 35 = 4729.
        /// </summary>
        public static string GetString116() {
            return cache[116] ?? Decode(116, 4666, 28);
        }

        public static string GetString117() {
            return cache[117] ?? Decode(117, 4694, 35);
        }

        public static string GetString118() {
            return cache[118] ?? Decode(118, 4729, 44);
        }

        public static string GetString119() {
            return cache[119] ?? Decode(119, 4773, 44);
        }

        public static string GetString120() {
            return cache[120] ?? Decode(120, 4817, 44);
        }

        public static string GetString121() {
            return cache[121] ?? Decode(121, 4861, 44);
        }

        public static string GetString122() {
            return cache[122] ?? Decode(122, 4905, 44);
        }

        /// <summary>
        /// 29 bytes at 4949, so entry 124 starts at 4978.
        /// </summary>
        public static string GetString123() {
            return cache[123] ?? Decode(123, 4949, 29);
        }

        public static string GetString124() {
            return cache[124] ?? Decode(124, 4978, 44);
        }

        /// <summary>
        /// Entries 125 to 127 take 41, 52 and 25 bytes, running from 5022 up to 5140.
        /// </summary>
        public static string GetString125() {
            return cache[125] ?? Decode(125, 5022, 41);
        }

        public static string GetString126() {
            return cache[126] ?? Decode(126, 5063, 52);
        }

        public static string GetString127() {
            return cache[127] ?? Decode(127, 5115, 25);
        }

        public static string GetString128() {
            return cache[128] ?? Decode(128, 5140, 44);
        }

        public static string GetString129() {
            return cache[129] ?? Decode(129, 5184, 44);
        }

        public static string GetString130() {
            return cache[130] ?? Decode(130, 5228, 44);
        }

        public static string GetString131() {
            return cache[131] ?? Decode(131, 5272, 44);
        }

        public static string GetString132() {
            return cache[132] ?? Decode(132, 5316, 44);
        }

        public static string GetString133() {
            return cache[133] ?? Decode(133, 5360, 44);
        }

        /// <summary>
        /// 46 bytes at 5404, which puts entry 135 at 5450.
        /// </summary>
        public static string GetString134() {
            return cache[134] ?? Decode(134, 5404, 46);
        }

        public static string GetString135() {
            return cache[135] ?? Decode(135, 5450, 44);
        }

        public static string GetString136() {
            return cache[136] ?? Decode(136, 5494, 44);
        }

        /// <summary>
        /// 30 bytes at 5538, ending at 5568.
        /// </summary>
        public static string GetString137() {
            return cache[137] ?? Decode(137, 5538, 30);
        }

        public static string GetString138() {
            return cache[138] ?? Decode(138, 5568, 44);
        }

        public static string GetString139() {
            return cache[139] ?? Decode(139, 5612, 44);
        }

        /// <summary>
        /// 56 bytes from 5656, so entry 141 begins at 5712.
        /// </summary>
        public static string GetString140() {
            return cache[140] ?? Decode(140, 5656, 56);
        }

        public static string GetString141() {
            return cache[141] ?? Decode(141, 5712, 44);
        }

        /// <summary>
        /// 79 bytes at 5756, the longest range in the table; the next entry begins at 5835.
        /// </summary>
        public static string GetString142() {
            return cache[142] ?? Decode(142, 5756, 79);
        }

        /// <summary>
        /// 46 bytes at 5835, ending at 5881.
        /// </summary>
        public static string GetString143() {
            return cache[143] ?? Decode(143, 5835, 46);
        }

        public static string GetString144() {
            return cache[144] ?? Decode(144, 5881, 44);
        }

        public static string GetString145() {
            return cache[145] ?? Decode(145, 5925, 44);
        }

        public static string GetString146() {
            return cache[146] ?? Decode(146, 5969, 44);
        }

        /// <summary>
        /// Entries 147 and 148 take 41 and 18 bytes: 6013 + 41 = 6054, and 6054 + 18 = 6072.
        /// </summary>
        public static string GetString147() {
            return cache[147] ?? Decode(147, 6013, 41);
        }

        public static string GetString148() {
            return cache[148] ?? Decode(148, 6054, 18);
        }

        public static string GetString149() {
            return cache[149] ?? Decode(149, 6072, 44);
        }

        public static string GetString150() {
            return cache[150] ?? Decode(150, 6116, 44);
        }

        public static string GetString151() {
            return cache[151] ?? Decode(151, 6160, 44);
        }

        /// <summary>
        /// 46 bytes at 6204, so entry 153 begins at 6250.
        /// </summary>
        public static string GetString152() {
            return cache[152] ?? Decode(152, 6204, 46);
        }

        public static string GetString153() {
            return cache[153] ?? Decode(153, 6250, 44);
        }

        public static string GetString154() {
            return cache[154] ?? Decode(154, 6294, 44);
        }

        public static string GetString155() {
            return cache[155] ?? Decode(155, 6338, 44);
        }

        public static string GetString156() {
            return cache[156] ?? Decode(156, 6382, 44);
        }

        /// <summary>
        /// 23 bytes at 6426, ending at 6449.
        /// </summary>
        public static string GetString157() {
            return cache[157] ?? Decode(157, 6426, 23);
        }

        public static string GetString158() {
            return cache[158] ?? Decode(158, 6449, 44);
        }

        public static string GetString159() {
            return cache[159] ?? Decode(159, 6493, 44);
        }

        public static string GetString160() {
            return cache[160] ?? Decode(160, 6537, 44);
        }

        public static string GetString161() {
            return cache[161] ?? Decode(161, 6581, 44);
        }

        public static string GetString162() {
            return cache[162] ?? Decode(162, 6625, 44);
        }

        /// <summary>
        /// 43 bytes, one fewer than its neighbours, so entry 164 starts at 6712 rather than 6713.
        /// </summary>
        public static string GetString163() {
            return cache[163] ?? Decode(163, 6669, 43);
        }

        public static string GetString164() {
            return cache[164] ?? Decode(164, 6712, 44);
        }

        public static string GetString165() {
            return cache[165] ?? Decode(165, 6756, 44);
        }

        public static string GetString166() {
            return cache[166] ?? Decode(166, 6800, 44);
        }

        public static string GetString167() {
            return cache[167] ?? Decode(167, 6844, 44);
        }

        public static string GetString168() {
            return cache[168] ?? Decode(168, 6888, 44);
        }

        public static string GetString169() {
            return cache[169] ?? Decode(169, 6932, 44);
        }

        public static string GetString170() {
            return cache[170] ?? Decode(170, 6976, 44);
        }

        public static string GetString171() {
            return cache[171] ?? Decode(171, 7020, 44);
        }

        public static string GetString172() {
            return cache[172] ?? Decode(172, 7064, 44);
        }

        /// <summary>
        /// Entries 173 and 174 take 37 and 32 bytes, covering 7108 through 7176.
        /// </summary>
        public static string GetString173() {
            return cache[173] ?? Decode(173, 7108, 37);
        }

        public static string GetString174() {
            return cache[174] ?? Decode(174, 7145, 32);
        }

        public static string GetString175() {
            return cache[175] ?? Decode(175, 7177, 44);
        }

        public static string GetString176() {
            return cache[176] ?? Decode(176, 7221, 44);
        }

        public static string GetString177() {
            return cache[177] ?? Decode(177, 7265, 44);
        }

        public static string GetString178() {
            return cache[178] ?? Decode(178, 7309, 44);
        }

        public static string GetString179() {
            return cache[179] ?? Decode(179, 7353, 44);
        }

        /// <summary>
        /// Three bytes, 7397 through 7399.
        /// </summary>
        public static string GetString180() {
            return cache[180] ?? Decode(180, 7397, 3);
        }

        public static string GetString181() {
            return cache[181] ?? Decode(181, 7400, 44);
        }

        public static string GetString182() {
            return cache[182] ?? Decode(182, 7444, 44);
        }

        public static string GetString183() {
            return cache[183] ?? Decode(183, 7488, 44);
        }

        public static string GetString184() {
            return cache[184] ?? Decode(184, 7532, 44);
        }

        public static string GetString185() {
            return cache[185] ?? Decode(185, 7576, 44);
        }

        public static string GetString186() {
            return cache[186] ?? Decode(186, 7620, 44);
        }

        public static string GetString187() {
            return cache[187] ?? Decode(187, 7664, 44);
        }

        public static string GetString188() {
            return cache[188] ?? Decode(188, 7708, 44);
        }

        public static string GetString189() {
            return cache[189] ?? Decode(189, 7752, 44);
        }

        public static string GetString190() {
            return cache[190] ?? Decode(190, 7796, 44);
        }

        /// <summary>
        /// Entries 191 through 198 are short ranges of 5, 7, 5, 10, 35, 6, 1 and 7 bytes. They are
        /// packed from 7840 up to 7916, where entry 199 begins.
        /// </summary>
        public static string GetString191() {
            return cache[191] ?? Decode(191, 7840, 5);
        }

        public static string GetString192() {
            return cache[192] ?? Decode(192, 7845, 7);
        }

        public static string GetString193() {
            return cache[193] ?? Decode(193, 7852, 5);
        }

        public static string GetString194() {
            return cache[194] ?? Decode(194, 7857, 10);
        }

        public static string GetString195() {
            return cache[195] ?? Decode(195, 7867, 35);
        }

        public static string GetString196() {
            return cache[196] ?? Decode(196, 7902, 6);
        }

        /// <summary>
        /// A single byte at 7908, the second one-byte entry after slot 4. The same rule applies:
        /// one character if the byte is below 0x80, and U+FFFD otherwise.
        /// </summary>
        public static string GetString197() {
            return cache[197] ?? Decode(197, 7908, 1);
        }

        public static string GetString198() {
            return cache[198] ?? Decode(198, 7909, 7);
        }

        public static string GetString199() {
            return cache[199] ?? Decode(199, 7916, 44);
        }

        public static string GetString200() {
            return cache[200] ?? Decode(200, 7960, 44);
        }

        public static string GetString201() {
            return cache[201] ?? Decode(201, 8004, 44);
        }

        public static string GetString202() {
            return cache[202] ?? Decode(202, 8048, 44);
        }

        public static string GetString203() {
            return cache[203] ?? Decode(203, 8092, 44);
        }

        /// <summary>
        /// Entries 204 to 208 take 62, 41, 60, 67 and 70 bytes. That is 300 bytes in total, from
        /// 8136 up to 8436.
        /// </summary>
        public static string GetString204() {
            return cache[204] ?? Decode(204, 8136, 62);
        }

        public static string GetString205() {
            return cache[205] ?? Decode(205, 8198, 41);
        }

        public static string GetString206() {
            return cache[206] ?? Decode(206, 8239, 60);
        }

        public static string GetString207() {
            return cache[207] ?? Decode(207, 8299, 67);
        }

        public static string GetString208() {
            return cache[208] ?? Decode(208, 8366, 70);
        }

        /// <summary>
        /// Begins a run of 18 entries of 44 bytes each, slots 209 to 226. It spans 8436 up to 8436
        /// + 18 × 44 = 9228.
        /// </summary>
        public static string GetString209() {
            return cache[209] ?? Decode(209, 8436, 44);
        }

        public static string GetString210() {
            return cache[210] ?? Decode(210, 8480, 44);
        }

        public static string GetString211() {
            return cache[211] ?? Decode(211, 8524, 44);
        }

        public static string GetString212() {
            return cache[212] ?? Decode(212, 8568, 44);
        }

        public static string GetString213() {
            return cache[213] ?? Decode(213, 8612, 44);
        }

        public static string GetString214() {
            return cache[214] ?? Decode(214, 8656, 44);
        }

        public static string GetString215() {
            return cache[215] ?? Decode(215, 8700, 44);
        }

        public static string GetString216() {
            return cache[216] ?? Decode(216, 8744, 44);
        }

        public static string GetString217() {
            return cache[217] ?? Decode(217, 8788, 44);
        }

        public static string GetString218() {
            return cache[218] ?? Decode(218, 8832, 44);
        }

        public static string GetString219() {
            return cache[219] ?? Decode(219, 8876, 44);
        }

        public static string GetString220() {
            return cache[220] ?? Decode(220, 8920, 44);
        }

        public static string GetString221() {
            return cache[221] ?? Decode(221, 8964, 44);
        }

        public static string GetString222() {
            return cache[222] ?? Decode(222, 9008, 44);
        }

        public static string GetString223() {
            return cache[223] ?? Decode(223, 9052, 44);
        }

        public static string GetString224() {
            return cache[224] ?? Decode(224, 9096, 44);
        }

        public static string GetString225() {
            return cache[225] ?? Decode(225, 9140, 44);
        }

        public static string GetString226() {
            return cache[226] ?? Decode(226, 9184, 44);
        }

        /// <summary>
        /// Entries 227 to 229 take 53, 42 and 40 bytes, ending at 9363.
        /// </summary>
        public static string GetString227() {
            return cache[227] ?? Decode(227, 9228, 53);
        }

        public static string GetString228() {
            return cache[228] ?? Decode(228, 9281, 42);
        }

        public static string GetString229() {
            return cache[229] ?? Decode(229, 9323, 40);
        }

        /// <summary>
        /// Begins 20 consecutive 44-byte entries, slots 230 to 249, ending at 9363 + 880 = 10243.
        /// </summary>
        public static string GetString230() {
            return cache[230] ?? Decode(230, 9363, 44);
        }

        public static string GetString231() {
            return cache[231] ?? Decode(231, 9407, 44);
        }

        public static string GetString232() {
            return cache[232] ?? Decode(232, 9451, 44);
        }

        public static string GetString233() {
            return cache[233] ?? Decode(233, 9495, 44);
        }

        public static string GetString234() {
            return cache[234] ?? Decode(234, 9539, 44);
        }

        public static string GetString235() {
            return cache[235] ?? Decode(235, 9583, 44);
        }

        public static string GetString236() {
            return cache[236] ?? Decode(236, 9627, 44);
        }

        public static string GetString237() {
            return cache[237] ?? Decode(237, 9671, 44);
        }

        public static string GetString238() {
            return cache[238] ?? Decode(238, 9715, 44);
        }

        public static string GetString239() {
            return cache[239] ?? Decode(239, 9759, 44);
        }

        public static string GetString240() {
            return cache[240] ?? Decode(240, 9803, 44);
        }

        public static string GetString241() {
            return cache[241] ?? Decode(241, 9847, 44);
        }

        public static string GetString242() {
            return cache[242] ?? Decode(242, 9891, 44);
        }

        public static string GetString243() {
            return cache[243] ?? Decode(243, 9935, 44);
        }

        public static string GetString244() {
            return cache[244] ?? Decode(244, 9979, 44);
        }

        public static string GetString245() {
            return cache[245] ?? Decode(245, 10023, 44);
        }

        public static string GetString246() {
            return cache[246] ?? Decode(246, 10067, 44);
        }

        public static string GetString247() {
            return cache[247] ?? Decode(247, 10111, 44);
        }

        public static string GetString248() {
            return cache[248] ?? Decode(248, 10155, 44);
        }

        public static string GetString249() {
            return cache[249] ?? Decode(249, 10199, 44);
        }

        /// <summary>
        /// Entries 250 to 254 take 60, 16, 12, 16 and 22 bytes. 10243 + 126 = 10369, where entry
        /// 255 starts.
        /// </summary>
        public static string GetString250() {
            return cache[250] ?? Decode(250, 10243, 60);
        }

        public static string GetString251() {
            return cache[251] ?? Decode(251, 10303, 16);
        }

        public static string GetString252() {
            return cache[252] ?? Decode(252, 10319, 12);
        }

        public static string GetString253() {
            return cache[253] ?? Decode(253, 10331, 16);
        }

        public static string GetString254() {
            return cache[254] ?? Decode(254, 10347, 22);
        }

        public static string GetString255() {
            return cache[255] ?? Decode(255, 10369, 44);
        }

        public static string GetString256() {
            return cache[256] ?? Decode(256, 10413, 44);
        }

        public static string GetString257() {
            return cache[257] ?? Decode(257, 10457, 44);
        }

        public static string GetString258() {
            return cache[258] ?? Decode(258, 10501, 44);
        }

        /// <summary>
        /// Entries 259 and 260 take 29 and 17 bytes, covering 10545 up to 10591.
        /// </summary>
        public static string GetString259() {
            return cache[259] ?? Decode(259, 10545, 29);
        }

        public static string GetString260() {
            return cache[260] ?? Decode(260, 10574, 17);
        }

        public static string GetString261() {
            return cache[261] ?? Decode(261, 10591, 44);
        }

        public static string GetString262() {
            return cache[262] ?? Decode(262, 10635, 44);
        }

        /// <summary>
        /// 45 bytes at 10679, so entry 264 begins at 10724.
        /// </summary>
        public static string GetString263() {
            return cache[263] ?? Decode(263, 10679, 45);
        }

        public static string GetString264() {
            return cache[264] ?? Decode(264, 10724, 44);
        }

        public static string GetString265() {
            return cache[265] ?? Decode(265, 10768, 44);
        }

        public static string GetString266() {
            return cache[266] ?? Decode(266, 10812, 44);
        }

        public static string GetString267() {
            return cache[267] ?? Decode(267, 10856, 44);
        }

        public static string GetString268() {
            return cache[268] ?? Decode(268, 10900, 44);
        }

        /// <summary>
        /// Entries 269 and 270 take 40 and 45 bytes: 10944 + 40 = 10984, and 10984 + 45 = 11029.
        /// </summary>
        public static string GetString269() {
            return cache[269] ?? Decode(269, 10944, 40);
        }

        public static string GetString270() {
            return cache[270] ?? Decode(270, 10984, 45);
        }

        public static string GetString271() {
            return cache[271] ?? Decode(271, 11029, 44);
        }

        /// <summary>
        /// 28 bytes at 11073, ending at 11101.
        /// </summary>
        public static string GetString272() {
            return cache[272] ?? Decode(272, 11073, 28);
        }

        public static string GetString273() {
            return cache[273] ?? Decode(273, 11101, 44);
        }

        public static string GetString274() {
            return cache[274] ?? Decode(274, 11145, 44);
        }

        /// <summary>
        /// 34 bytes at 11189, which puts entry 276 at 11223.
        /// </summary>
        public static string GetString275() {
            return cache[275] ?? Decode(275, 11189, 34);
        }

        public static string GetString276() {
            return cache[276] ?? Decode(276, 11223, 44);
        }

        /// <summary>
        /// 45 bytes at 11267, so entry 278 starts at 11312.
        /// </summary>
        public static string GetString277() {
            return cache[277] ?? Decode(277, 11267, 45);
        }

        public static string GetString278() {
            return cache[278] ?? Decode(278, 11312, 44);
        }

        public static string GetString279() {
            return cache[279] ?? Decode(279, 11356, 44);
        }

        public static string GetString280() {
            return cache[280] ?? Decode(280, 11400, 44);
        }

        public static string GetString281() {
            return cache[281] ?? Decode(281, 11444, 44);
        }

        public static string GetString282() {
            return cache[282] ?? Decode(282, 11488, 44);
        }

        public static string GetString283() {
            return cache[283] ?? Decode(283, 11532, 44);
        }

        public static string GetString284() {
            return cache[284] ?? Decode(284, 11576, 44);
        }

        public static string GetString285() {
            return cache[285] ?? Decode(285, 11620, 44);
        }

        /// <summary>
        /// 53 bytes at 11664, ending at 11717.
        /// </summary>
        public static string GetString286() {
            return cache[286] ?? Decode(286, 11664, 53);
        }

        public static string GetString287() {
            return cache[287] ?? Decode(287, 11717, 44);
        }

        public static string GetString288() {
            return cache[288] ?? Decode(288, 11761, 44);
        }

        public static string GetString289() {
            return cache[289] ?? Decode(289, 11805, 44);
        }

        public static string GetString290() {
            return cache[290] ?? Decode(290, 11849, 44);
        }

        public static string GetString291() {
            return cache[291] ?? Decode(291, 11893, 44);
        }

        public static string GetString292() {
            return cache[292] ?? Decode(292, 11937, 44);
        }

        public static string GetString293() {
            return cache[293] ?? Decode(293, 11981, 44);
        }

        public static string GetString294() {
            return cache[294] ?? Decode(294, 12025, 44);
        }

        public static string GetString295() {
            return cache[295] ?? Decode(295, 12069, 44);
        }

        public static string GetString296() {
            return cache[296] ?? Decode(296, 12113, 44);
        }

        /// <summary>
        /// 78 bytes at 12157, the same length as entry 89. Equal lengths do not mean equal strings,
        /// because each getter reads its own range.
        /// </summary>
        public static string GetString297() {
            return cache[297] ?? Decode(297, 12157, 78);
        }

        public static string GetString298() {
            return cache[298] ?? Decode(298, 12235, 44);
        }

        public static string GetString299() {
            return cache[299] ?? Decode(299, 12279, 44);
        }

        public static string GetString300() {
            return cache[300] ?? Decode(300, 12323, 44);
        }

        public static string GetString301() {
            return cache[301] ?? Decode(301, 12367, 44);
        }

        public static string GetString302() {
            return cache[302] ?? Decode(302, 12411, 44);
        }

        public static string GetString303() {
            return cache[303] ?? Decode(303, 12455, 44);
        }

        public static string GetString304() {
            return cache[304] ?? Decode(304, 12499, 44);
        }

        public static string GetString305() {
            return cache[305] ?? Decode(305, 12543, 44);
        }

        /// <summary>
        /// Entries 306 and 307 are both 28 bytes long, at 12587 and 12615.
        /// </summary>
        public static string GetString306() {
            return cache[306] ?? Decode(306, 12587, 28);
        }

        public static string GetString307() {
            return cache[307] ?? Decode(307, 12615, 28);
        }

        public static string GetString308() {
            return cache[308] ?? Decode(308, 12643, 44);
        }

        public static string GetString309() {
            return cache[309] ?? Decode(309, 12687, 44);
        }

        public static string GetString310() {
            return cache[310] ?? Decode(310, 12731, 44);
        }

        public static string GetString311() {
            return cache[311] ?? Decode(311, 12775, 44);
        }

        public static string GetString312() {
            return cache[312] ?? Decode(312, 12819, 44);
        }

        public static string GetString313() {
            return cache[313] ?? Decode(313, 12863, 44);
        }

        public static string GetString314() {
            return cache[314] ?? Decode(314, 12907, 44);
        }

        public static string GetString315() {
            return cache[315] ?? Decode(315, 12951, 44);
        }

        public static string GetString316() {
            return cache[316] ?? Decode(316, 12995, 44);
        }

        public static string GetString317() {
            return cache[317] ?? Decode(317, 13039, 27);
        }

        /// <summary>
        /// Entries 318 to 322 vary at 56, 44, 40, 50 and 24 bytes, running from 13066 up to 13280.
        /// </summary>
        public static string GetString318() {
            return cache[318] ?? Decode(318, 13066, 56);
        }

        public static string GetString319() {
            return cache[319] ?? Decode(319, 13122, 44);
        }

        public static string GetString320() {
            return cache[320] ?? Decode(320, 13166, 40);
        }

        public static string GetString321() {
            return cache[321] ?? Decode(321, 13206, 50);
        }

        public static string GetString322() {
            return cache[322] ?? Decode(322, 13256, 24);
        }

        public static string GetString323() {
            return cache[323] ?? Decode(323, 13280, 44);
        }

        public static string GetString324() {
            return cache[324] ?? Decode(324, 13324, 44);
        }

        public static string GetString325() {
            return cache[325] ?? Decode(325, 13368, 44);
        }

        public static string GetString326() {
            return cache[326] ?? Decode(326, 13412, 44);
        }

        /// <summary>
        /// The last range ends at 13456 + 44 = 13500, which sets the minimum size of encodedData,
        /// while slot 327 sets the minimum cache length at 328. A new entry appended after this one
        /// would start at offset 13500 and use slot 328, leaving every existing offset unchanged.
        /// </summary>
        public static string GetString327() {
            return cache[327] ?? Decode(327, 13456, 44);
        }
    }
}
