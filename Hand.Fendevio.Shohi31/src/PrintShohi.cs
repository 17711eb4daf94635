/*
 * Builds print jobs for tax forms named by a form ID and shows them in a print preview dialog, and
 * also opens the blank-form and OCR print dialogs. An instance holds either a DataManager, or a
 * DataSet with a MessageManager, and the instance Load takes the DataSet path whenever a DataSet
 * is set. The static Load overloads map each accepted ID to a PrintClass subclass, often folding
 * sibling IDs onto one printable ID, and throw FormatException for any other ID. ReID does the
 * same folding for T and S IDs without building anything, and Reload rebuilds an open preview's
 * pages from the dialog's ID. Preview, Hakushi and OCR each report any exception as message M64.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Shohi31
{
  /// <summary>
  /// 消費税の印刷クラス
  /// </summary>
  class PrintShohi
  {
    /// <summary>
    /// 動作中フラグ
    /// </summary>
    public static bool IsActived
    {
      // Static, so one value is shared by every instance; it reads and writes isActived, which
      // starts as false.
      get { return isActived; }
      set { isActived = value; }
    }

    /// <summary>
    /// DataManagerの取得・設定
    /// </summary>
    private Hand.Fendevio.Lambda.DataManager dataManager;
    /// <summary>
    /// Set by the single-argument constructor and handed on to every dialog this class opens; the
    /// instance Load uses it only when DataSetManager is null.
    /// </summary>
    public Hand.Fendevio.Lambda.DataManager DataManager
    {
      get { return this.dataManager; }
      set { this.dataManager = value; }
    }

    /// <summary>
    /// DataSetManagerの取得・設定
    /// </summary>
    private DataSet datasetManager;
    /// <summary>
    /// When non-null, the instance Load sends every request to the DataSet overload of Load, which
    /// knows only DATLST and LOGLST.
    /// </summary>
    public DataSet DataSetManager
    {
      get { return this.datasetManager; }
      set { this.datasetManager = value; }
    }

    /// <summary>
    /// MessageManagerの取得・設定
    /// </summary>
    private MessageManager messageMan;
    /// <summary>
    /// Each catch block shows its error through this manager; the constructors assign the field
    /// directly, and the default constructor leaves it null.
    /// </summary>
    public Hand.Fendevio.FendevioCommon2.MessageManager MessageMan
    {
      get { return this.messageMan; }
      set { this.messageMan = value; }
    }

    #region コンストラクタ

    /// <summary>
    ///　デフォルトのコンストラクタ
    /// </summary>
    public PrintShohi()
      : base()
    {
    }

    /// <summary>
    /// DataManagerの設定を行う。
    /// </summary>
    /// <param name="dataManager_"></param>
    public PrintShohi(DataManager dataManager_)
    {
      this.DataManager = dataManager_;
      // Reads the field that the DataManager setter on the line above has just filled, so the two
      // lines must stay in this order; error messages then go through the data manager's own
      // MessageManager.
      this.messageMan = dataManager.MessageMan;
    }

    /// <summary>
    /// Used for the list printouts: no DataManager is set, so Load takes the DataSet path and the
    /// preview dialog is given a null DataManager.
    /// </summary>
    public PrintShohi(System.Data.DataSet datasetManager_, MessageManager messageManager_)
    {
      this.DataSetManager = datasetManager_;
      this.messageMan = messageManager_;
    }

    #endregion

    #region OnPreView関数・Create

    /// <summary>
    /// OnPreView関数
    /// プリント　プレビュー選択され時に実行される。
    /// </summary>
    public void Preview(string id_, int rowIndex_, FormMain formMain_)
    {
      try
      {
        // Load resolves the ID to a PrintClass; an unknown ID throws FormatException, which the
        // catch below shows as M64.
        PrintClass pc = this.Load(id_);
        HandDocument hd = new HandDocument();
        hd.PrintMode = PrintMode.CustomPaperSize;
        hd.DocumentName = pc.DocumentName;
        // The document draws only the DrawClasses that the PrintClass built; Reload later clears
        // and refills this same list.
        hd.DrawClassList.AddRange(pc.DrawClasses);

        // 印刷時に再度データチェックが走るのを防ぐ為にDataManagerをクリア
        if (dataManager != null)
        {
          // データチェック時に取得したワークテーブルへの履歴データをクリア
          dataManager.myHash.Clear();
          // The authority-error list and the missing-number list are emptied as well, so the
          // preview starts with no check results left over from the data check.
          dataManager.ListAuthorityErr.Clear();
          dataManager.ListNotExistMynumber.Clear();
        }

        // FormMain can cancel here: a false answer returns before any dialog opens. With no
        // FormMain, the preview opens without this prompt.
        if (formMain_ != null && !formMain_.MessageShowCautionPrintPreview(pc.ID, hd.DocumentName, -1, true, true))
        {
          return;
        }

        // ShowDialog is modal, so the using block disposes the dialog only after the user closes
        // the preview.
        using (PrintPreviewDialog printDialog = new PrintPreviewDialog())
        {
          printDialog.ID = pc.ID;
          printDialog.Document = hd;
          printDialog.DataManager = this.DataManager;
          printDialog.MessageMan = this.MessageMan;
          printDialog.FormMainBase = formMain_;
          printDialog.Option1 = false;
          printDialog.Option3 = false;
          // Option2 is turned on only for the IDs listed in IsInjiSetteiVisible; Option1 and
          // Option3 are always off for this preview.
          printDialog.Option2 = IsInjiSetteiVisible(pc.ID);
          printDialog.ShowDialog();
        }
      }
      catch (Exception ex)
      {
        // Wraps the exception in a LambdaException to get its detail string, which becomes the
        // single argument of message M64.
        MessageMan.MessageShow("M64", new string[] { new LambdaException("", ex).GetExceptionDetailString() });
      }
    }

    /// <summary>
    /// Returns true only for the IDs listed below and false for every other ID. For example,
    /// "S01001" gives true, while "S03000" gives false because only "S03001" is listed.
    /// </summary>
    private bool IsInjiSetteiVisible(string ID_)
    {
      switch (ID_)
      {
        // 印刷設定が必要な書式は必ず表示
        // ※印刷設定をすると、解像度が違っていても印刷位置がそろう。

        // 消費税申告書
        // 消費税申告書（明細表）
        case "S01000":
        case "S01001":
        case "S01002":
        case "S01003":
        case "S02000":
        case "S02001":
        case "S02002":
        case "S02003":
        case "S31000":
        case "S31001":
        case "S33000":
        case "S33001":

        // 届出書
        case "H06001":
        case "S03001":
        case "T01001":
        case "T02001":
        case "T03001":
        case "T03003":
        case "T05001":
        case "T06001":
        case "T07001":
        case "T08001":
        case "T10201":
        case "T10301":
        case "T11001":
        case "T12001":
        case "T13001":
        case "T13002":
        case "T14001":
        case "T14002":
        case "T22001":
        case "T22002":
        case "T23001":
        case "T23002":
        case "T24001":
        case "T24002":
        case "T24003":
        case "T24004":
        case "T25001":
        case "T25002":
        case "T26004":
        case "T26006":
        case "T26005":
        case "T26007":
        case "T29001":
        case "T30001":
        case "T31001":
        case "T31003":
        case "T32001":
        case "T33001":
        case "T34001":
        case "T34002":
          return true;
        default:
          return false;
      }
    }

    /// <summary>
    /// Static, so the preview dialog can rebuild its pages without the PrintShohi that opened it.
    /// It clears the document's draw list first, then refills it from a new PrintShohi over dm_,
    /// which always goes through the DataManager overload of Load. If Load throws, the exception
    /// leaves the list empty.
    /// </summary>
    public static void Reload(Hand.Fendevio.Lambda.DataManager dm_, PrintPreviewDialog dialog_)
    {
      dialog_.Document.DrawClassList.Clear();
      PrintClass pc = new PrintShohi(dm_).Load(dialog_.ID);
      dialog_.Document.DrawClassList.AddRange(pc.DrawClasses);
    }

    /// <summary>
    /// Opens the blank-form print dialog over the current DataManager; unlike Preview, it uses no
    /// form ID and no PrintClass.
    /// </summary>
    public void Hakushi(FormMain formMain_)
    {
      try
      {
        using (PrintHakushiDialog hakushi = new PrintHakushiDialog())
        {
          hakushi.DataManager = this.DataManager;
          hakushi.FormMainBase = formMain_;
          hakushi.ShowDialog();
        }
      }
      catch (Exception ex)
      {
        MessageMan.MessageShow("M64", new string[] { new LambdaException("", ex).GetExceptionDetailString() });
      }
    }
    /// <summary>
    /// Follows the same pattern as Hakushi, but opens the OCR print dialog.
    /// </summary>
    public void OCR(FormMain formMain_)
    {
      try
      {
        using (PrintOCRDialog hakushi = new PrintOCRDialog())
        {
          hakushi.DataManager = this.DataManager;
          hakushi.FormMainBase = formMain_;
          hakushi.ShowDialog();
        }
      }
      catch (Exception ex)
      {
        MessageMan.MessageShow("M64", new string[] { new LambdaException("", ex).GetExceptionDetailString() });
      }
    }

    /// <summary>
    /// PrintClassをIDから判断して、返す
    /// </summary>
    /// <param name="id_"></param>
    /// <returns></returns>
    private PrintClass Load(string id_)
    {
      // The DataSet takes priority: an instance made with the two-argument constructor never
      // reaches the DataManager overload.
      if (this.DataSetManager != null)
      {
        return PrintShohi.Load(id_, this.DataSetManager);
      }
      else
      {
        return PrintShohi.Load(id_, DataManager);
      }
    }

    /// <summary>
    /// ReIDを求める
    /// 法人リストにはサブ帳票IDが入ってこないので、子画面に呼び出す時代表帳票に読み替える
    /// 子画面からプリント押されても、子画面から親画面の印刷をする。
    /// </summary>
    /// <param name="id_"></param>
    /// <param name="reid_"></param>
    /// <param name="dm_"></param>
    public static void ReID(string id_, ref string reid_, DataManager dm_)
    {
      // 引数を格納
      reid_ = id_;

      // reid_ starts as id_, so any ID matched by no case below keeps its own value. The first
      // letter picks the T table or the S table. An empty id_ makes Substring throw
      // ArgumentOutOfRangeException.
      if (id_.Substring(0, 1) == "T")
      {
        // 届出申請書
        switch (id_)
        {
          // Each group folds its sibling IDs onto one ID and returns, giving the same target that
          // Load uses for that group; for example, "T13000" and "T13001" both give "T13002".
          case "T01000":
          case "T01001":
            // 異動届出書（S - 201）
            reid_ = "T01001";
            return;
          case "T02000":
          case "T02001":
            // 異動届出書（第15_1号様式付表）
            reid_ = "T02001";
            return;
          case "T03000":
          case "T03001":
            // 異動届出書（第16号様式付表７）
            reid_ = "T03001";
            return;
          case "T03002":
          case "T03003":
            // 異動届出書（第16号様式付表８）
            reid_ = "T03003";
            return;
          case "T05000":
          case "T05001":
            // 書式設定に関する届出
            reid_ = "T05001";
            return;
          case "T06000":
          case "T06001":
            // 特定非課税仕入れについてのみ消費税の課税事業者となる旨の届出
            reid_ = "T06001";
            return;
          case "T07000":
          case "T07001":
            // 特定期間における課税売上高の計算に際し役員等に対する給与等の額を支払い基準により支払った場合の計算に関する届出
            reid_ = "T07001";
            return;
          case "T08000":
          case "T08001":
            // 「課税事業者選択届出書」を提出した事業者が消費税還付申告に関する明細書を記帳している場合の記帳内容の届出
            reid_ = "T08001";
            return;
          case "T10200":
          case "T10201":
            // 特定資産の譲渡等が生じた場合の特例計算の適用に関する届出書
            reid_ = "T10201";
            return;
          case "T10300":
          case "T10301":
            // 特定資産の譲渡等が生じた場合の特例計算の適用を受けない旨の届出書
            reid_ = "T10301";
            return;
          case "T11000":
          case "T11001":
            // 特定課税仕入れを行った場合において、課税売上割合が著しく変動した場合等の一定割合に該当しない場合の計算を行った旨の届出書
            reid_ = "T11001";
            return;
          case "T12000":
          case "T12001":
            // 基準期間がない法人の納税義務の免除の特例に関する届出書
            reid_ = "T12001";
            return;
          case "T13000":
          case "T13001":
          case "T13002":
            // 新設法人に該当しなくなった旨の届出書
            reid_ = "T13002";
            return;
          case "T14000":
          case "T14001":
          case "T14002":
            // 特定新規設立法人に該当しなくなった旨の届出書
            reid_ = "T14002";
            return;
          case "T22000":
          case "T22001":
          case "T22002":
            // 簡易課税制度選択不適用届出書
            reid_ = "T22002";
            return;
          case "T23000":
          case "T23001":
          case "T23002":
            // 特定資産の譲渡等が生じた場合の特例計算の適用に関する不適用届出書
            reid_ = "T23002";
            return;
          case "T24000":
          case "T24001":
          case "T24002":
          case "T24003":
          case "T24004":
            // 調整対象固定資産についての消費税額の調整（転用課税）の明細書
            reid_ = dm_["T24000_T_1_1_71"].C == 0 ? "T24004" : "T24003";
            return;
          case "T25000":
          case "T25001":
          case "T25002":
            // 相続等により被相続人の事業を承継した場合の消費税課税事業者選択不適用届出書
            reid_ = "T25002";
            return;
          case "T26002":
          case "T26004":
          case "T26006":
            // 高額特定資産を取得したた場合等の事業者免税点制度等の適用制限に関する届出書
            reid_ = "T26006";
            return;
          case "T26003":
          case "T26005":
          case "T26007":
            // 高額特定資産を取得したた場合等の事業者免税点制度等の適用制限に関する届出書
            reid_ = "T26007";
            return;
          case "T29000":
          case "T29001":
            // 新設分割子法人等に該当しなくなった旨の届出書
            reid_ = "T29001";
            return;
          case "T30000":
          case "T30001":
            // 特例申告の要件不適用届出書
            reid_ = "T30001";
            return;
          case "T31000":
          case "T31001":
            // 税務署長が指定する課税期間特例選択・変更届出書
            reid_ = "T31001";
            return;
          case "T31002":
          case "T31003":
            // 課税期間特例選択不適用届出書
            reid_ = "T31003";
            return;
          case "T32000":
          case "T32001":
            // 届出書（第15号様式付表６）
            reid_ = "T32001";
            return;
          case "T33000":
          case "T33001":
            // 特定資産の譲渡等に係る課税資産の譲渡等の対価の額の計算書
            reid_ = "T33001";
            return;
          case "T34000":
          case "T34001":
          case "T34002":
            // 届出書（第15号様式付表７）
            reid_ = "T34002";
            return;
        }
      }
      else if (id_.Substring(0, 1) == "S")
      {
        // 消費税及び地方消費税の確定申告書
        switch (id_)
        {
          case "S01000":
          case "S01001":
          case "S01002":
            // 消費税及び地方消費税の確定申告書
            reid_ = dm_["K01000_T_1_1_28"].C == 0 ? "S01001" : "S01002";
            return;
          case "S02000":
          case "S02001":
          case "S02002":
          case "S02003":
            // 消費税及び地方消費税の確定申告書（一般用）
            reid_ = dm_["K01000_T_1_1_28"].C == 0 ? "S02002" : "S02003";
            return;
          case "S03000":
          case "S03001":
            // 消費税及び地方消費税の確定申告書（簡易課税用）
            reid_ = "S03001";
            return;
          case "S31000":
          case "S31001":
            // 消費税及び地方消費税の確定申告明細書付表（兼地方消費税の申告書（一般用））
            reid_ = dm_["K01000_T_1_1_28"].C == 0 ? "S31000" : "S31001";
            return;
          case "S33000":
          case "S33001":
            // 消費税及び地方消費税の確定申告明細書付表４（二種・四種事業用）
            reid_ = dm_["K01000_T_1_1_28"].C == 0 ? "S33000" : "S33001";
            return;
        }
      }
    }

    #endregion

    #region PrintClass取得

    /// <summary>
    /// IDから判断して、PrintClassを返します
    /// </summary>
    /// <param name="id_"></param>
    /// <param name="dm_"></param>
    /// <returns></returns>
    public static PrintClass Load(string id_, DataManager dm_)
    {
      // Holds the folded ID for groups that fold; every other case passes id_ to its PrintClass
      // unchanged.
      string reid = "";

      switch (id_)
      {
        case "K01000":
        case "KYOTEI":
          return new PrintK01000(id_, dm_);

        case "KZDAIS":
        case "KZDAIN":
          // Both IDs build the print class with "KZDAIN", so a request for "KZDAIS" prints as
          // "KZDAIN".
          return new PrintKZDAIS("KZDAIN", dm_);

        case "KZTMP1":
        case "KZTMP2":
          return new PrintKZTMP1(id_, dm_);

        // 外字帳票
        case "S01500":
        case "H01100":
        case "H01200":
        case "H02100":
        case "H02222":
        case "H04000":
        case "H04100":
        case "H04200":
        case "H05100":
        case "H05222":
        case "M03000":
        case "M03001":
        case "M04001":
        case "M05001":
        case "M06000":
        case "M07000":
        case "M08000":
        case "M09000":
        case "M10000":
        case "M10001":
        case "M11000":
        case "M12000":
        case "M13000":
        case "M14000":
        case "M21000":
        case "M22000":
        case "M23000":
        case "M24000":
        case "M25000":
        case "M16000":
          // Every ID in the list above goes to PrintShinkoku under its own ID, with no folding.
          return new PrintShinkoku(id_, dm_);

        // 消費税申告書
        case "S01000":
        case "S01001":
        case "S01002":
          // This is the same test on K01000_T_1_1_28 that ReID uses, so "S01000" prints as
          // "S01001" when C is 0 and as "S01002" otherwise.
          reid = dm_["K01000_T_1_1_28"].C == 0 ? "S01001" : "S01002";
          return new PrintShinkoku(reid, dm_);

        case "S02000":
        case "S02001":
        case "S02002":
        case "S02003":
          reid = dm_["K01000_T_1_1_28"].C == 0 ? "S02002" : "S02003";
          return new PrintShinkoku(reid, dm_);

        case "S03000":
        case "S03001":
          reid = "S03001";
          return new PrintShinkoku(reid, dm_);

        // 消費税及び地方消費税の申告書（参考計算書）
        case "S31000":
        case "S31001":
          reid = dm_["K01000_T_1_1_28"].C == 0 ? "S31000" : "S31001";
          return new PrintShinkoku(reid, dm_);

        // 消費税及び地方消費税の申告書（参考計算書）
        case "S32000":
        case "S32001":
          // The S32 pair follows the same rule here, although ReID leaves these IDs unchanged.
          reid = dm_["K01000_T_1_1_28"].C == 0 ? "S32000" : "S32001";
          return new PrintShinkoku(reid, dm_);

        // 消費税及び地方消費税の確定申告明細書
        case "S33000":
        case "S33001":
          reid = dm_["K01000_T_1_1_28"].C == 0 ? "S33000" : "S33001";
          return new PrintShinkoku(reid, dm_);

        // 付表1-1
        case "H01000":
        case "H01001":
          reid = "H01001";
          return new PrintShinkoku(reid, dm_);

        // 付表2-1
        case "H02000":
        case "H02001":
          reid = "H02001";
          return new PrintShinkoku(reid, dm_);

        // 付表2-2
        case "H02200":
        case "H02201":
          reid = "H02201";
          return new PrintShinkoku(reid, dm_);

        // 付表5-1
        case "H05000":
        case "H05001":
          reid = "H05001";
          return new PrintShinkoku(reid, dm_);

        // 付表5-2
        case "H05200":
        case "H05201":
          reid = "H05201";
          return new PrintShinkoku(reid, dm_);

        // 参考計算書・参考計算書３
        case "M01000":
        case "M02000":
          // Both reference-calculation IDs print as "M02000", and the next pair prints as
          // "M02001".
          reid = "M02000";
          return new PrintShinkoku(reid, dm_);

        // 参考計算書２
        case "M01001":
        case "M02001":
          reid = "M02001";
          return new PrintShinkoku(reid, dm_);

        case "M00381":
          // These three IDs each have their own print class and keep their own ID.
          return new PrintM00381(id_, dm_);
        case "M00382":
          return new PrintM00382(id_, dm_);
        case "M00391":
          return new PrintM00391(id_, dm_);

        // 届出申請書
        case "T01000":
        case "T01001":
          // 異動届出書（S - 201）
          reid = "T01001";
          return new PrintTodokede(reid, dm_);

        case "T02000":
        case "T02001":
          // 異動届出書（第15_1号様式付表）
          reid = "T02001";
          return new PrintTodokede(reid, dm_);

        case "T03000":
        case "T03001":
          // 異動届出書（第16号様式付表７）
          reid = "T03001";
          return new PrintTodokede(reid, dm_);

        case "T03002":
        case "T03003":
          // 異動届出書（第16号様式付表８）
          reid = "T03003";
          return new PrintTodokede(reid, dm_);

        // Passed on unchanged, since no sibling ID folds onto it.
        case "T04000":
          // 異動届出書（第16号様式付表７付表）
          return new PrintTodokede(id_, dm_);

        case "T05000":
        case "T05001":
          // 書式設定に関する届出
          reid = "T05001";
          return new PrintTodokede(reid, dm_);

        case "T06000":
        case "T06001":
          // 特定非課税仕入れについてのみ消費税の課税事業者となる旨の届出
          reid = "T06001";
          return new PrintTodokede(reid, dm_);

        case "T07000":
        case "T07001":
          // 特定期間における課税売上高の計算に際し役員等に対する給与等の額を支払い基準により支払った場合の計算に関する届出
          reid = "T07001";
          return new PrintTodokede(reid, dm_);

        case "T08000":
        case "T08001":
          // 「課税事業者選択届出書」を提出した事業者が消費税還付申告に関する明細書を記帳している場合の記帳内容の届出
          reid = "T08001";
          return new PrintTodokede(reid, dm_);

        case "T10200":
        case "T10201":
          // 特定資産の譲渡等が生じた場合の特例計算の適用に関する届出書
          reid = "T10201";
          return new PrintTodokede(reid, dm_);

        case "T10300":
        case "T10301":
          // 特定資産の譲渡等が生じた場合の特例計算の適用を受けない旨の届出書
          reid = "T10301";
          return new PrintTodokede(reid, dm_);

        case "T11000":
        case "T11001":
          // 特定課税仕入れを行った場合において、課税売上割合が著しく変動した場合等の一定割合に該当しない場合の計算を行った旨の届出書
          reid = "T11001";
          return new PrintTodokede(reid, dm_);

        case "T12000":
        case "T12001":
          // 基準期間がない法人の納税義務の免除の特例に関する届出書
          reid = "T12001";
          return new PrintTodokede(reid, dm_);

        case "T13000":
        case "T13001":
        case "T13002":
          // 新設法人に該当しなくなった旨の届出書
          reid = "T13002";
          return new PrintTodokede(reid, dm_);

        case "T14000":
        case "T14001":
        case "T14002":
          // 特定新規設立法人に該当しなくなった旨の届出書
          reid = "T14002";
          return new PrintTodokede(reid, dm_);

        case "T22000":
        case "T22001":
        case "T22002":
          // 簡易課税制度選択不適用届出書
          reid = "T22002";
          return new PrintTodokede(reid, dm_);

        case "T23000":
        case "T23001":
        case "T23002":
          // 特定資産の譲渡等が生じた場合の特例計算の適用に関する不適用届出書
          reid = "T23002";
          return new PrintTodokede(reid, dm_);

        case "T24000":
        case "T24001":
        case "T24002":
        case "T24003":
        case "T24004":
          // 調整対象固定資産についての消費税額の調整（転用課税）の明細書
          reid = dm_["T24000_T_1_1_71"].C == 0 ? "T24004" : "T24003";
          return new PrintTodokede(reid, dm_);

        case "T25000":
        case "T25001":
        case "T25002":
          reid = "T25002";
          return new PrintTodokede(reid, dm_);

        case "T26002":
        case "T26004":
        case "T26006":
          reid = "T26006";
          return new PrintTodokede(reid, dm_);
        case "T26003":
        case "T26005":
        case "T26007":
          reid = "T26007";
          return new PrintTodokede(reid, dm_);

        case "T29000":
        case "T29001":
          // 新設分割子法人等に該当しなくなった旨の届出書
          reid = "T29001";
          return new PrintTodokede(reid, dm_);

        case "T30000":
        case "T30001":
          // 特例申告の要件不適用届出書
          reid = "T30001";
          return new PrintTodokede(reid, dm_);

        case "T31000":
        case "T31001":
          // 課税期間特例選択・変更届出書
          reid = "T31001";
          return new PrintTodokede(reid, dm_);

        case "T31002":
        case "T31003":
          // 課税期間特例選択不適用届出書
          reid = "T31003";
          return new PrintTodokede(reid, dm_);

        case "T32000":
        case "T32001":
          reid = "T32001";
          return new PrintTodokede(reid, dm_);

        case "T33000":
        case "T33001":
          reid = "T33001";
          return new PrintTodokede(reid, dm_);

        case "T34000":
        case "T34001":
        case "T34002":
          reid = "T34002";
          return new PrintTodokede(reid, dm_);

        // 個人番号
        case "H06000":
        case "H06001":
          // Both IDs print through PrintH06000 as "H06001".
          reid = "H06001";
          return new PrintH06000(reid, dm_);

        // 送付書
        case "DSOUFU":
          return new PrintDSOUFU(id_, dm_);

        default:
          // Any ID not listed, null included, ends here. Preview catches the exception and shows
          // it as M64; Reload lets it propagate.
          throw new FormatException();
      }
    }

    /// <summary>
    /// IDから判断して、PrintClassを返します
    /// </summary>
    /// <param name="id_"></param>
    /// <param name="ds_"></param>
    /// <returns></returns>
    public static PrintClass Load(string id_, DataSet ds_)
    {
      // Only the two list IDs are known here. Any other ID throws FormatException, so form IDs
      // must go through the DataManager overload.
      switch (id_)
      {
        case "DATLST":
          return new PrintDATLST(id_, ds_);

        case "LOGLST":
          return new PrintLOGLST(id_, ds_);
      }

      throw new FormatException();
    }

    /// <summary>
    /// Backing field of IsActived; it is static, so one value is shared by all instances.
    /// </summary>
    private static bool isActived = false;

    /// <summary>
    /// Holds the same file name as Program.PRINTDLL.
    /// </summary>
    public static string PRINTDATADLL = "ShohiPrn31.dll";
  }
  #endregion
}
