using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>
    /// The print settings (印字設定) kept in the data set: for the return, which of the names, the tax accountant, the
    /// OCR sheet's period and the individual number print (S0x000_T_7_1_x, or S03000_T_1_1_28–30 for an interim return
    /// by the prior period's actual); for the notifications and schedule 6, the individual number (K01000_T_1_1_44)
    /// and the tax accountant (K01000_T_1_1_45/46). A value is the index of the choice: 0 prints.
    /// </summary>
    public class InjiSettei : UserControl
    {
        public InjiSetteiPanel injiSetteiShinkoku1;
        public InjiSetteiPanel injiSetteiTodoke1;
        public InjiSetteiPanel injiSetteiTodoke2;

        public InjiSettei()
        {
            injiSetteiShinkoku1 = CreateShinkokuPanel();
            injiSetteiTodoke1 = CreateMyNumberPanel();
            injiSetteiTodoke2 = CreateZeirishiPanel();
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            flow.Controls.AddRange(new Control[] { injiSetteiShinkoku1, injiSetteiTodoke1, injiSetteiTodoke2 });
            Controls.Add(flow);
        }

        /// <summary>Shows the settings of the return id (S01000, S02000, S31000, S33000) and of the notifications.</summary>
        public void LoadSettings(DataManager dm, string id, bool isYotei)
        {
            BindShinkoku(injiSetteiShinkoku1, id, isYotei);
            injiSetteiTodoke1.Bind("K01000_T_1_1_44");
            injiSetteiTodoke2.Bind("K01000_T_1_1_46", "K01000_T_1_1_45");
            injiSetteiShinkoku1.LoadSettings(dm);
            injiSetteiTodoke1.LoadSettings(dm);
            injiSetteiTodoke2.LoadSettings(dm);
        }

        /// <summary>Writes the settings shown into the data set.</summary>
        public void SaveSettings(DataManager dm, bool isYotei)
        {
            injiSetteiShinkoku1.SaveSettings(dm);
            injiSetteiTodoke1.SaveSettings(dm);
            injiSetteiTodoke2.SaveSettings(dm);
        }

        internal static InjiSetteiPanel CreateShinkokuPanel()
        {
            var panel = new InjiSetteiPanel { Name = "injiSetteiShinkoku1" };
            panel.SetRows("申告書", new[] { "氏名又は名称・代表者氏名", "フリガナ", "税理士署名", "税理士事務所名", "OCR用紙の課税期間", "マイナンバー" },
                InjiSetteiPanel.PrintOrNot, InjiSetteiPanel.PrintOrNot, InjiSetteiPanel.PrintOrNot, InjiSetteiPanel.PrintOrNot, InjiSetteiPanel.PrintOrNot, InjiSetteiPanel.MyNumber);
            return panel;
        }

        internal static InjiSetteiPanel CreateMyNumberPanel()
        {
            var panel = new InjiSetteiPanel { Name = "injiSetteiTodoke1" };
            panel.SetRows("届出書・付表６", new[] { "マイナンバー" }, InjiSetteiPanel.MyNumber);
            return panel;
        }

        internal static InjiSetteiPanel CreateZeirishiPanel()
        {
            var panel = new InjiSetteiPanel { Name = "injiSetteiTodoke2" };
            panel.SetRows("届出書の税理士", new[] { "税理士署名", "税理士事務所名" }, InjiSetteiPanel.PrintOrNot, InjiSetteiPanel.PrintOrNot);
            return panel;
        }

        /// <summary>The return's rows: the fields of the return id, or of S03000 for an interim return by the prior period's actual.</summary>
        internal static void BindShinkoku(InjiSetteiPanel panel, string id, bool isYotei)
        {
            if (isYotei)
            {
                panel.Bind(null, null, "S03000_T_1_1_30", "S03000_T_1_1_29", null, "S03000_T_1_1_28");
            }
            else
            {
                // Only the first pages of S01000 and S02000 go onto OCR sheets.
                string ocr = id == "S01000" || id == "S02000" ? id + "_T_7_1_8" : null;
                panel.Bind(id + "_T_7_1_1", id + "_T_7_1_6", id + "_T_7_1_3", id + "_T_7_1_5", ocr, id + "_T_7_1_7");
            }
        }
    }

    /// <summary>A group of print settings: per row a caption (label2, label3, ...) and its choices; label1 is the title.</summary>
    public class InjiSetteiPanel : UserControl
    {
        internal static readonly string[] PrintOrNot = { "印字する", "印字しない" };
        internal static readonly string[] MyNumber = { "印字する", "マスクする", "印字しない" };

        public Label label1, label2, label3, label4, label5, label6, label7;
        private readonly Label[] labels;
        private readonly List<RadioButton[]> choices = new List<RadioButton[]>();
        private string[] fields = new string[0];

        public InjiSetteiPanel()
        {
            labels = new[] { label1 = new Label(), label2 = new Label(), label3 = new Label(), label4 = new Label(), label5 = new Label(), label6 = new Label(), label7 = new Label() };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Name = "label" + (i + 1);
                labels[i].AutoSize = false;
                labels[i].Size = new Size(i == 0 ? 560 : 200, 24);
                labels[i].Location = new Point(i == 0 ? 4 : 16, 4 + i * 28);
                labels[i].TextAlign = ContentAlignment.MiddleLeft;
                labels[i].Visible = false;
                Controls.Add(labels[i]);
            }
            label1.Font = new Font(Font, FontStyle.Bold);
            Size = new Size(580, 40);
        }

        internal void SetRows(string title, string[] captions, params string[][] options)
        {
            label1.Text = title;
            label1.Visible = true;
            for (int row = 0; row < captions.Length; row++)
            {
                Label label = labels[row + 1];
                label.Text = captions[row];
                label.Visible = true;
                var radios = new RadioButton[options[row].Length];
                var group = new Panel { Name = "panelChoice" + (row + 1), Location = new Point(220, label.Top), Size = new Size(340, 24) };
                for (int i = 0; i < radios.Length; i++)
                {
                    radios[i] = new RadioButton { Name = "radio" + (row + 1) + "_" + i, Text = options[row][i], Location = new Point(i * 110, 2), AutoSize = true, Checked = i == 0 };
                    group.Controls.Add(radios[i]);
                }
                Controls.Add(group);
                choices.Add(radios);
            }
            Height = 8 + (captions.Length + 1) * 28;
        }

        /// <summary>The field of each row; a row without a field is not shown.</summary>
        internal void Bind(params string[] rowFields)
        {
            fields = rowFields;
            for (int row = 0; row < choices.Count; row++)
            {
                bool shown = row < fields.Length && fields[row] != null;
                labels[row + 1].Visible = shown;
                choices[row][0].Parent.Visible = shown;
            }
        }

        public void LoadSettings(DataManager dm)
        {
            for (int row = 0; row < choices.Count && row < fields.Length; row++)
            {
                if (fields[row] == null) continue;
                RadioButton[] radios = choices[row];
                radios[Math.Max(0, Math.Min(radios.Length - 1, dm[fields[row]].I))].Checked = true;
            }
        }

        public void SaveSettings(DataManager dm)
        {
            for (int row = 0; row < choices.Count && row < fields.Length; row++)
            {
                if (fields[row] == null) continue;
                int choice = Array.FindIndex(choices[row], r => r.Checked);
                if (dm[fields[row]].I != choice) dm[fields[row]].I = choice;
            }
        }
    }
}
