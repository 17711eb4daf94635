using System;
using System.Collections.Generic;
using System.IO;
using Infragistics.Win.UltraWinTabControl;

namespace Hand.Fendevio.SchemaCheck
{
    /// <summary>How an item of the schema map is required.</summary>
    public enum SchemaItemKind
    {
        /// <summary>Always required.</summary>
        Required,
        /// <summary>Required when the program's RowKobetuCheck says so.</summary>
        Kobetu,
        /// <summary>Not required; only its form is checked.</summary>
        Optional,
    }

    /// <summary>One item of a form in the schema map: one field, or several fields that make one value.</summary>
    public class SchemaItem
    {
        public SchemaItem(string key, SchemaItemKind kind, int digits, string caption)
        {
            Key = key;
            Kind = kind;
            Digits = digits;
            List<string> fields = new List<string>();
            foreach (string part in key.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int dot = part.IndexOf('.');
                if (dot >= 0)
                {
                    Table = part.Substring(0, dot);
                }
                fields.Add(dot >= 0 ? part.Substring(dot + 1) : part);
            }
            Fields = fields.ToArray();
            Caption = string.IsNullOrEmpty(caption) ? Fields[0] : caption;
        }

        /// <summary>The item as the map writes it; RowKobetuCheck is asked with this text.</summary>
        public string Key { get; private set; }

        /// <summary>The field names (the column names for a detail-row item).</summary>
        public string[] Fields { get; private set; }

        /// <summary>The detail-row table the item's columns belong to; null for a field of the DataManager.</summary>
        public string Table { get; private set; }

        public SchemaItemKind Kind { get; private set; }

        /// <summary>The most integer digits of the numeric value; 0 for a value that need not be a number.</summary>
        public int Digits { get; private set; }

        public string Caption { get; private set; }
    }

    /// <summary>A form of the schema map and the items its e-filing data must carry.</summary>
    public class SchemaForm
    {
        public SchemaForm(string id, string kubun)
        {
            ID = id;
            Kubun = kubun;
        }

        public string ID { get; private set; }

        /// <summary>The menu group of the form (KIHON, SINKOKU, TODOKE, DENSHI).</summary>
        public string Kubun { get; private set; }

        public List<SchemaItem> Items { get; } = new List<SchemaItem>();
    }

    /// <summary>A tab of the error list: the errors of one menu group, or all of them.</summary>
    public class SchemaErrorTab : UltraTab
    {
        /// <summary>The kubun whose errors the tab lists; null for every error.</summary>
        public string Kubun { get; set; }
    }

    /// <summary>The schema map of a product edition: the forms to check and the tabs of the error list.</summary>
    public class SchemaClass
    {
        public string Edition { get; private set; }

        public List<SchemaForm> Forms { get; } = new List<SchemaForm>();

        public List<UltraTab> ErrorTabPages { get; } = new List<UltraTab>();

        /// <summary>Reads a map: lines "edition", "tab", "form" and the item lines of each form (see the map's head).</summary>
        public static SchemaClass Load(TextReader reader)
        {
            SchemaClass schema = new SchemaClass();
            SchemaForm form = null;
            string line;
            int number = 0;
            while ((line = reader.ReadLine()) != null)
            {
                number++;
                if (line.Trim().Length == 0 || line.StartsWith("#", StringComparison.Ordinal))
                {
                    continue;
                }
                string[] cols = line.Split('\t');
                switch (cols[0])
                {
                    case "edition":
                        schema.Edition = cols[1];
                        break;
                    case "tab":
                        schema.ErrorTabPages.Add(new SchemaErrorTab { Kubun = cols[1] == "*" ? null : cols[1], Text = cols[2] });
                        break;
                    case "form":
                        form = new SchemaForm(cols[1], cols[2]);
                        schema.Forms.Add(form);
                        break;
                    default:
                        if (form == null || cols.Length < 2 || cols[1].Length == 0)
                        {
                            throw new InvalidDataException("Schema map line " + number + " is not an item of a form.");
                        }
                        SchemaItemKind kind = cols[1][0] == 'R' ? SchemaItemKind.Required
                            : cols[1][0] == 'K' ? SchemaItemKind.Kobetu : SchemaItemKind.Optional;
                        int digits = cols[1].Length > 1 ? int.Parse(cols[1].Substring(1)) : 0;
                        form.Items.Add(new SchemaItem(cols[0], kind, digits, cols.Length > 2 ? cols[2] : null));
                        break;
                }
            }
            return schema;
        }
    }
}
