/*
 * Shows modal message windows built from MessageSetting records. MessageShow finds a setting by
 * ID, first in MessageSettings and then in the framework table, fills its "<n>" placeholders and
 * turns its button IDs into MessageButton entries for a private MessageForm. That form names each
 * button after its ID, and a click stores the ID in Answer and closes the window, which
 * MessageShow then returns. SimpleMessageShow skips the lookup and uses the OK button alone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hand.Fendevio.FendevioCommon2
{
    public enum MessageIconType
    {
        None,
        Information,
        Question,
        Warning,
        Exclamation,
        Error,
    }

    public enum Win32ErrorCode
    {
        ERROR_SUCCESS = 0,
    }

    /// <summary>One message: its title, texts, icon and the IDs of its buttons; "&lt;n&gt;" takes the n-th argument.</summary>
    public class MessageSetting
    {
        public string ID { get; set; }
        public string Title { get; set; }
        public string MessageMain { get; set; }
        public string MessageDetail { get; set; }
        public string CheckBoxText { get; set; }
        public MessageIconType IconType { get; set; }
        public List<string> Button { get; set; } = new List<string>();
        public string AcceptButton { get; set; }
        public string CancelButton { get; set; }
    }

    public class MessageButton
    {
        public string ID { get; set; }
        public string Text { get; set; }
        public string Tooltip { get; set; }
        public bool Enable { get; set; }
    }

    /// <summary>Shows a message by its ID and returns the ID of the button the user pressed.</summary>
    public class MessageManager : Component
    {
        /// <summary>
        /// The OK button the framework messages name by "MOK"; MessageShow falls back to it when
        /// MessageButtons has no entry with that ID.
        /// </summary>
        private static readonly MessageButton Ok = new MessageButton { ID = "MOK", Text = "&OK" };

        // The framework's own messages.
        private static readonly MessageSetting[] FrameworkSettings =
        {
            Framework("M00", "エラー", MessageIconType.Error, "エラーが発生しました。\r\n<0>", "<1>"),
            Framework("M64", "印刷", MessageIconType.Error, "印刷中にエラーが発生しました。", "<0>"),
            Framework("M126", "入力チェック", MessageIconType.Warning, "入力チェックの定義を読み込めませんでした。\r\n入力チェックは行えません。", "<0>"),
            Framework("M129", "入力チェック", MessageIconType.Information, "入力チェックでエラーはありませんでした。", ""),
            Framework("M131", "入力チェック", MessageIconType.Warning, "入力チェックでエラーがありました。\r\nエラー一覧を確認してください。", ""),
            Framework("M143", "パスワード", MessageIconType.Warning, "パスワードが違います。", ""),
            Framework("M147", "マイナンバー", MessageIconType.Information, "マイナンバーが入力されていません。", ""),
        };

        /// <summary>
        /// Searched before the framework table, so an entry here with a framework ID such as "M00"
        /// replaces that message.
        /// </summary>
        public List<MessageSetting> MessageSettings { get; } = new List<MessageSetting>();

        /// <summary>
        /// Looked up by ID for each button a setting names; a missing ID other than "MOK" becomes a
        /// button labelled with the ID itself.
        /// </summary>
        public List<MessageButton> MessageButtons { get; } = new List<MessageButton>();

        /// <summary>Whether the detail text is shown opened.</summary>
        public bool IsDetailMessageDisp { get; set; }

        /// <summary>
        /// Each framework message gets only the OK button, which is also its accept and cancel
        /// button, so closing the window returns "MOK" too.
        /// </summary>
        private static MessageSetting Framework(string id, string title, MessageIconType icon, string main, string detail)
        {
            return new MessageSetting { ID = id, Title = title, IconType = icon, MessageMain = main, MessageDetail = detail, Button = new List<string> { Ok.ID }, AcceptButton = Ok.ID, CancelButton = Ok.ID };
        }

        public string MessageShow(string id)
        {
            return MessageShow(id, null);
        }

        public string MessageShow(string id, string[] args)
        {
            MessageSetting setting = MessageSettings.FirstOrDefault(s => s.ID == id) ?? FrameworkSettings.FirstOrDefault(s => s.ID == id);
            if (setting == null) throw new ArgumentException("No message " + id, nameof(id));
            List<MessageButton> buttons = setting.Button.Select(b => MessageButtons.FirstOrDefault(m => m.ID == b) ?? (b == Ok.ID ? Ok : new MessageButton { ID = b, Text = b })).ToList();
            using (var form = new MessageForm(Fill(setting.Title, args), Fill(setting.MessageMain, args), Fill(setting.MessageDetail, args), setting.CheckBoxText, setting.IconType, buttons, IsDetailMessageDisp))
            {
                // Answer starts as the cancel button's ID, or the accept button's when no cancel
                // is set; MessageShow returns it when the window closes without a button click.
                form.Answer = setting.CancelButton ?? setting.AcceptButton;
                // All children are searched because the buttons sit inside the layout panels; the
                // button named after AcceptButton then answers Enter.
                Button accept = form.Controls.Find(setting.AcceptButton ?? "", true).FirstOrDefault() as Button;
                if (accept != null) form.AcceptButton = accept;
                form.ShowDialog(Form.ActiveForm);
                return form.Answer;
            }
        }

        /// <summary>A plain message with an OK button.</summary>
        public static void SimpleMessageShow(string title, string caption, string text)
        {
            // The caption takes the main text's place and the text the detail's, shown opened,
            // with no check box.
            using (var form = new MessageForm(title, caption, text, null, MessageIconType.Information, new List<MessageButton> { Ok }, true))
            {
                form.ShowDialog(Form.ActiveForm);
            }
        }

        /// <summary>
        /// Replaces each "&lt;i&gt;" with args[i]: "a &lt;0&gt; b &lt;1&gt;" with {"x", "y"} gives
        /// "a x b y". Null text gives "", null args leave the text unchanged, and a placeholder
        /// with no argument stays as it is.
        /// </summary>
        private static string Fill(string text, string[] args)
        {
            text = text ?? "";
            for (int i = 0; args != null && i < args.Length; i++)
            {
                text = text.Replace("<" + i + ">", args[i]);
            }
            return text;
        }

        /// <summary>The message window; each button is named by its ID.</summary>
        private sealed class MessageForm : Form
        {
            public string Answer;

            public MessageForm(string title, string main, string detail, string checkBoxText, MessageIconType icon, List<MessageButton> buttons, bool showDetail)
            {
                Text = title;
                Name = "MessageForm";
                FormBorderStyle = FormBorderStyle.FixedDialog;
                StartPosition = FormStartPosition.CenterParent;
                MinimizeBox = MaximizeBox = false;
                ShowInTaskbar = false;
                AutoSize = true;
                AutoSizeMode = AutoSizeMode.GrowAndShrink;
                var layout = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, Padding = new Padding(12), Dock = DockStyle.Fill };
                // Warning and Exclamation share the warning icon; Information, None and any other
                // value get the information icon.
                Icon systemIcon = icon == MessageIconType.Question ? SystemIcons.Question : icon == MessageIconType.Warning || icon == MessageIconType.Exclamation ? SystemIcons.Warning : icon == MessageIconType.Error ? SystemIcons.Error : SystemIcons.Information;
                layout.Controls.Add(new PictureBox { Image = systemIcon.ToBitmap(), Size = new Size(40, 40), SizeMode = PictureBoxSizeMode.CenterImage }, 0, 0);
                layout.Controls.Add(new Label { Text = main, AutoSize = true, MaximumSize = new Size(520, 0), Margin = new Padding(8, 12, 8, 12) }, 1, 0);
                // The detail box needs both the flag and some text; it takes row 1, under the main
                // text, with the check box and buttons in rows 2 and 3.
                if (showDetail && !string.IsNullOrEmpty(detail))
                {
                    layout.Controls.Add(new TextBox { Name = "Detail", Text = detail, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Size = new Size(520, 120) }, 1, 1);
                }
                if (!string.IsNullOrEmpty(checkBoxText))
                {
                    layout.Controls.Add(new CheckBox { Text = checkBoxText, AutoSize = true }, 1, 2);
                }
                var row = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Anchor = AnchorStyles.Right };
                var tips = new ToolTip();
                // The panel fills right to left, so adding the buttons in reverse shows them in
                // the setting's order from left to right.
                foreach (MessageButton b in Enumerable.Reverse(buttons))
                {
                    var button = new Button { Name = b.ID, Text = b.Text, AutoSize = true, MinimumSize = new Size(90, 28) };
                    if (!string.IsNullOrEmpty(b.Tooltip)) tips.SetToolTip(button, b.Tooltip);
                    string answer = b.ID;
                    // Setting DialogResult closes the modal window, so ShowDialog returns and
                    // MessageShow reads this ID.
                    button.Click += (s, e) => { Answer = answer; DialogResult = DialogResult.OK; };
                    row.Controls.Add(button);
                }
                layout.Controls.Add(row, 1, 3);
                Controls.Add(layout);
            }
        }
    }
}
