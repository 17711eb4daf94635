using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// Makes new data sets from chosen ones: each checked data set is opened (DataManager.Open), converted by
    /// Convert (the program's ConvertMain.Kurikoshi, Syusei or Yotei) and saved as a new data set in the data
    /// folder; the source stays as it is. A conversion that throws LambdaCancelException leaves that data set out.
    /// </summary>
    public class FormKurikoshiBase : DataListDialog
    {
        public FormKurikoshiBase()
        {
            DataList.CheckBoxes = true;
            AddCloseButton("閉じる");
            AddButton("buttonExecute", "作成(&E)", (s, e) => Execute());
            AddPropertyButton();
            AddButton("buttonNone", "全解除", (s, e) => DataList.CheckAll(false));
            AddButton("buttonAll", "全選択", (s, e) => DataList.CheckAll(true));
            AddHelpButton();
            DataList.Filter = IsSource;
        }

        /// <summary>The conversion run on each chosen data set.</summary>
        public Action<DataManager> Convert { get; set; }

        /// <summary>The program's messages (SHOHI0xx), for a conversion that asks; DataManager's own when it has them.</summary>
        public MessageManager MessageManager { get; set; }

        /// <summary>The files of the data sets made.</summary>
        public List<string> CreatedFiles { get; } = new List<string>();

        /// <summary>What the dialog makes, in words (e.g. 翌期のデータ).</summary>
        protected virtual string Product
        {
            get { return "データ"; }
        }

        /// <summary>Whether the data set can be a source of this conversion.</summary>
        protected virtual bool IsSource(DataSetInfo info)
        {
            return true;
        }

        private void Execute()
        {
            IList<DataSetInfo> chosen = Chosen();
            if (chosen.Count == 0) return;
            if (!DialogMessages.Confirm(Text, chosen.Count + "件のデータから" + Product + "を作成します。よろしいですか？")) return;
            int skipped = 0;
            var failed = new List<string>();
            int before = CreatedFiles.Count;
            using (var progress = new ProgressDialog2())
            {
                progress.Start(this, Text, chosen.Count);
                foreach (DataSetInfo info in chosen)
                {
                    progress.Step(info.Number + " " + info.DisplayName);
                    DataManager dm = DataManager != null ? DataManager.CloneSetting() : new DataManager();
                    if (dm.MessageManKobetu == null) dm.MessageManKobetu = MessageManager;
                    dm.ProgressDialog2 = progress;
                    try
                    {
                        dm.Open(info.FilePath);
                        Convert(dm);
                        dm.Info.Title = "";
                        dm.Info.Status = "";
                        dm.Save(DataManager.NewFilePath());
                        CreatedFiles.Add(dm.FilePath);
                    }
                    catch (LambdaCancelException)
                    {
                        skipped++;
                    }
                    catch (Exception e) when (!(e is OutOfMemoryException))
                    {
                        failed.Add(info.Number + " " + info.DisplayName + " : " + e.Message);
                    }
                }
                progress.Finish();
            }
            DataList.CheckAll(false);
            DataList.Reload();
            string text = (CreatedFiles.Count - before) + "件の" + Product + "を作成しました。";
            if (skipped > 0) text += "\r\n" + skipped + "件は中止しました。";
            if (failed.Count > 0) text += "\r\n作成できなかったデータ:\r\n" + string.Join("\r\n", failed);
            if (failed.Count > 0) DialogMessages.Warn(Text, text);
            else DialogMessages.Info(Text, text);
        }
    }

    /// <summary>Carry-over (データ繰越): the next period's data of each chosen data set.</summary>
    public class FormKurikoshi : FormKurikoshiBase
    {
        public FormKurikoshi()
        {
            Text = "データ繰越";
            Name = "FormKurikoshi";
        }

        protected override string Product
        {
            get { return "翌期のデータ"; }
        }
    }

    /// <summary>Amended-return data (修正申告データ作成), from final and interim returns.</summary>
    public class FormSyusei : FormKurikoshiBase
    {
        public FormSyusei()
        {
            Text = "修正申告データ作成";
            Name = "FormSyusei";
        }

        protected override string Product
        {
            get { return "修正申告データ"; }
        }

        protected override bool IsSource(DataSetInfo info)
        {
            return info.Kubun == "1" || info.Kubun == "2";
        }
    }

    /// <summary>Interim-return data (予定申告データ作成), from final returns (also amended ones).</summary>
    public class FormYotei : FormKurikoshiBase
    {
        public FormYotei()
        {
            Text = "予定申告データ作成";
            Name = "FormYotei";
        }

        protected override string Product
        {
            get { return "予定申告データ"; }
        }

        protected override bool IsSource(DataSetInfo info)
        {
            return info.Kubun == "1" || info.Kubun == "3";
        }
    }
}
