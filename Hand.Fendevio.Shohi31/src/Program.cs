/*
 * Starts the application. Main continues only when no other running instance with the same product
 * name is found; it then launches a splash program through the shell, sets up visual styles and
 * runs FormMain until that form closes. The class also holds the fixed names, file names and
 * version strings the program uses, with the product and display names built when the class is
 * initialised.
 */
using System;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using System.Runtime.InteropServices;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Shohi31
{
  static class Program
  {
    /// <summary>
    /// NENDO is a const, so its value is already fixed when these static fields are initialised,
    /// even though it is declared below them.
    /// </summary>
    public static readonly string PRODUCTNAME = "魔法陣 消費税 " + CommonUtility.GetBanString(NENDO, ProductType.Shohi) + "年改訂版";
    public static readonly string DISPLAYNAME =  CommonUtility.GetBanString(NENDO, ProductType.Shohi) + "年改訂版";

    public const string NENDO = "31";
    public const string OLDNENDO = "27";

    public const int CHRISTIAN_ERA = 2019;
    /// <summary>
    /// Appends six zeros to OLDNENDO and parses the result, so "27" gives 27000000.
    /// </summary>
    public static readonly int OLD_VER_FOR_FILTER = int.Parse(OLDNENDO + "000000");
    public const string OLDCHRISTIAN_ERA = "2015";

    public const string PRODUCT_ID = "d4702f28-fb12-11e5-9bc9-fffb582d6a0d";

        // データロード用
        public const string EXE = "Shohi31.exe";
        // 署名ロジック変更 リビジョンアップ 2.0-->2.1
        public const string VERSION = "2.1";
        // クラウド用のリビジョン
        public const string VERSION_CLOUD = "1.0";
        public const string LAMBDADLLVERSION = "3.0.3.0";
        public const string COMMONDLLVERSION = "3.0.2.0";
        public const string SHAREDDLLVERSION = "1.0.1.0";
        // 電子申告の参照しているバージョン。
        public const string DENSHI_VER = "4.0.0.0";
        public const string COPYRIGHTYEAR = "2019";
        public const string MAHOSHAREDDLL = "FendevioShared31.dll";
    public const string PRINTDLL = "ShohiPrn31.dll";
    public const string XSDSCHEMA = "Shohi2019.xsd";
        public const string HELP_FILENAME = "Shohi31.pdf";

        [DllImport("shell32.dll", EntryPoint = "ShellExecute")]
        static extern IntPtr ShellExecute(IntPtr hWnd, string lpVerb,
           string lpFile, string lpParameters, string lpDirectory, int nShowCmd);

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
    static void Main()
    {
      if (Utility.IsDuplexExecution(PRODUCTNAME) == false)
      {
        // スプラッシュを表示
        var result = ShellExecute(IntPtr.Zero, "open", "Splash.exe", null, null, 5);

        Application.EnableVisualStyles();
        // Must run before any window is created, so it comes ahead of constructing FormMain.
        Application.SetCompatibleTextRenderingDefault(false);

        Application.Run(new FormMain());
      }
    }
  }
}
