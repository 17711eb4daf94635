/*
 * Maps a form or dialog name to a help page number by exact string match and, for dialogs, opens
 * help at that page. The form overload reads the form's Name and returns 0 for names it does not
 * know, while the string overload returns -1. HelpMain calls only the string overload and treats
 * -1 as "no page". It hands any other number to ShowHelp.ShowPDFHelp and swallows every exception.
 */
using Hand.Fendevio.Lambda;
using System.Windows.Forms;

namespace Hand.Fendevio.Shohi31
{
    class ShohiHelp
    {
        #region 定数

        /// <summary>
        /// Both constants hold the same value, 34, so the two print setting screens share one help
        /// page.
        /// </summary>
        public const int HP_S01000_PRINT_SETTING = 34;  // 申告書印刷設定画面 ページ番号
        public const int HP_S02000_PRINT_SETTING = 34;  // 申告書印刷設定画面 ページ番号

        #endregion

        /// <summary>
        /// Table系パネルのページ番号を取得
        /// </summary>
        public static int GetTableHelpPageNo(FormMDIBase form_)
        {
            // Matching is on the form's Name property and is ordinal and case-sensitive, so a
            // renamed form falls to the default. A null form_ throws here, before the switch is
            // reached.
            string nm = form_.Name;
            switch (nm)
            {
                case "K01000_KIHON": return 129;
                case "KZKIHO_KIHON": return 132;
                case "KZDAIS_KIHON": return 134;
                case "KZTMP1_KIHON": return 136;
                case "KZTMP2_KIHON": return 144;

                // Several names share a page: M01001_SINKOKU and M01000_SINKOKU both give 152, and
                // the 02001/02000 and 03001/03000 pairs likewise give 155 and 153. Changing one
                // entry of a pair may need the other changed as well.
                case "M01001_SINKOKU": return 152;
                case "M02001_SINKOKU": return 155;
                case "M03001_SINKOKU": return 153;
                case "S31000_SINKOKU": return 158;
                case "S32000_SINKOKU": return 161;
                case "S33000_SINKOKU": return 164;
                case "H01100_SINKOKU": return 167;
                case "H01200_SINKOKU": return 169;
                case "H02100_SINKOKU": return 171;
                case "H02222_SINKOKU": return 175;
                case "H04100_SINKOKU": return 179;
                case "H04200_SINKOKU": return 181;
                case "H05100_SINKOKU": return 183;
                case "H05222_SINKOKU": return 187;
                case "M00381_SINKOKU": return 190;
                case "M00382_SINKOKU": return 192;
                case "M00391_SINKOKU": return 194;
                case "M21000_SINKOKU": return 196;
                case "M22000_SINKOKU": return 198;
                case "M23000_SINKOKU": return 200;
                case "M24000_SINKOKU": return 202;
                case "M25000_SINKOKU": return 204;

                case "M01000_SINKOKU": return 152;
                case "M02000_SINKOKU": return 155;
                case "M03000_SINKOKU": return 153;
                case "S01000_SINKOKU": return 206;
                case "S01500_SINKOKU": return 211;
                case "S02000_SINKOKU": return 213;
                case "H01000_SINKOKU": return 218;
                case "H02000_SINKOKU": return 221;
                case "H02200_SINKOKU": return 225;
                case "H04000_SINKOKU": return 229;
                case "H05001_SINKOKU": return 231;
                case "H05201_SINKOKU": return 233;
                case "M04001_SINKOKU": return 237;
                case "M05001_SINKOKU": return 241;
                case "M06000_SINKOKU": return 245;
                case "M07000_SINKOKU": return 247;
                case "M08000_SINKOKU": return 249;
                case "M09000_SINKOKU": return 255;
                // M10000_SINKOKU returns 249, the same page as M08000_SINKOKU above, not a page of
                // its own.
                case "M10000_SINKOKU": return 249;
                case "M10001_SINKOKU": return 251;
                case "M11000_SINKOKU": return 257;
                case "M12000_SINKOKU": return 259;
                case "M13000_SINKOKU": return 262;
                case "M14000_SINKOKU": return 264;

                case "KYOTEI_KIHON": return 267;
                case "S03000_SINKOKU": return 270;
                case "M16000_SINKOKU": return 272;

                case "T01000_TODOKE": return 275;
                case "T02000_TODOKE": return 277;
                case "T03000_TODOKE": return 279;
                case "T03002_TODOKE": return 281;
                case "T04000_TODOKE": return 283;
                case "T05000_TODOKE": return 285;
                case "T06000_TODOKE": return 287;
                case "T07000_TODOKE": return 289;
                case "T08000_TODOKE": return 291;
                case "T10200_TODOKE": return 293;
                case "T10300_TODOKE": return 295;
                case "T11000_TODOKE": return 297;
                case "T12000_TODOKE": return 299;
                case "T13000_TODOKE": return 301;
                case "T14000_TODOKE": return 304;
                case "T22000_TODOKE": return 306;
                case "T23000_TODOKE": return 308;
                case "T24000_TODOKE": return 310;
                case "T25000_TODOKE": return 313;
                case "T26002_TODOKE": return 315;
                case "T26003_TODOKE": return 317;
                case "T29000_TODOKE": return 319;
                case "T30000_TODOKE": return 321;
                case "T31000_TODOKE": return 323;
                case "T31002_TODOKE": return 325;
                case "T32000_TODOKE": return 327;
                case "T33000_TODOKE": return 329;
                case "T34000_TODOKE": return 331;
                case "H06000_TODOKE": return 333;

                case "DKIHON_DENSHI": return 336;
                case "DSOUFU_DENSHI": return 338;

                // Unknown form names give 0 here, unlike the -1 of the dialog overload, so a
                // caller testing only for -1 would treat 0 as a page.
                default: return 0;
            }
        }

        /// <summary>
        /// Table系ダイアログのページ番号を取得
        /// </summary>
        /// <param name="name_"></param>
        public static int GetTableHelpPageNo(string name_)
        {
            // A null name_ matches no case and reaches the default.
            switch (name_)
            {
                case "MyNumberInputDialogShohi": return 109;    // マイナンバー入力ダイアログ
                case "DialogPasswordSetting": return 111;       // パスワード設定ダイアログ
                case "DialogPasswordInput": return 112;         // パスワード入力ダイアログ
                case "DialogPasswordChange": return 113;        // パスワード変更ダイアログ
                // -1 is the value HelpMain checks for. For example,
                // HelpMain("DialogPasswordInput") gets 112 and opens that page.
                // HelpMain("K01000_KIHON") gets -1 because form names are listed only in the other
                // overload, so nothing opens.
                default: return -1;
            }
        }


        /// <summary>
        /// カレントForm,Dialogのヘルプを開く
        /// </summary>
        public static void HelpMain(string name_)
        {
            try
            {
                int pg = GetTableHelpPageNo(name_);
                if (pg != -1) 
                {
                    // Reached only for the four dialog names, with page 109, 111, 112 or 113.
                    ShowHelp.ShowPDFHelp(pg);
                }
            }
            catch
            {
                // Any exception from the lookup or from ShowPDFHelp ends the call silently, and
                // the caller gets no sign that help failed to open.
                return;
            }
        }
    }
}
