namespace Hand.Fendevio.Shohi31 {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DB")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class DB : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class H060001DataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            private void InitClass() {
                this.columnVIEWIDX = new global::System.Data.DataColumn("VIEWIDX", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVIEWIDX);
                this.columnC1 = new global::System.Data.DataColumn("C1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC1);
                this.columnC2 = new global::System.Data.DataColumn("C2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC2);
                this.columnC3 = new global::System.Data.DataColumn("C3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC3);
                this.columnC37 = new global::System.Data.DataColumn("C37", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC37);
                this.columnC4 = new global::System.Data.DataColumn("C4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC4);
                this.columnC5 = new global::System.Data.DataColumn("C5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC5);
                this.columnC6 = new global::System.Data.DataColumn("C6", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC6);
                this.columnC7 = new global::System.Data.DataColumn("C7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC7);
                this.columnC8 = new global::System.Data.DataColumn("C8", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC8);
                this.columnC9 = new global::System.Data.DataColumn("C9", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC9);
                this.columnC10 = new global::System.Data.DataColumn("C10", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC10);
                this.columnC11 = new global::System.Data.DataColumn("C11", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC11);
                this.columnC12 = new global::System.Data.DataColumn("C12", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC12);
                this.columnC13 = new global::System.Data.DataColumn("C13", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC13);
                this.columnC14 = new global::System.Data.DataColumn("C14", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC14);
                this.columnC15 = new global::System.Data.DataColumn("C15", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC15);
                this.columnC16 = new global::System.Data.DataColumn("C16", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC16);
                this.columnC17 = new global::System.Data.DataColumn("C17", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC17);
                this.columnC18 = new global::System.Data.DataColumn("C18", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC18);
                this.columnC19 = new global::System.Data.DataColumn("C19", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC19);
                this.columnC20 = new global::System.Data.DataColumn("C20", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC20);
                this.columnC21 = new global::System.Data.DataColumn("C21", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC21);
                this.columnC22 = new global::System.Data.DataColumn("C22", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC22);
                this.columnC23 = new global::System.Data.DataColumn("C23", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC23);
                this.columnC24 = new global::System.Data.DataColumn("C24", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC24);
                this.columnC25 = new global::System.Data.DataColumn("C25", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC25);
                this.columnC26 = new global::System.Data.DataColumn("C26", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC26);
                this.columnC27 = new global::System.Data.DataColumn("C27", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC27);
                this.columnC28 = new global::System.Data.DataColumn("C28", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC28);
                this.columnC29 = new global::System.Data.DataColumn("C29", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC29);
                this.columnC30 = new global::System.Data.DataColumn("C30", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC30);
                this.columnC31 = new global::System.Data.DataColumn("C31", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC31);
                this.columnC32 = new global::System.Data.DataColumn("C32", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC32);
                this.columnC33 = new global::System.Data.DataColumn("C33", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC33);
                this.columnC34 = new global::System.Data.DataColumn("C34", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC34);
                this.columnC35 = new global::System.Data.DataColumn("C35", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC35);
                this.columnC36 = new global::System.Data.DataColumn("C36", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC36);
                this.columnA_VIEWIDX = new global::System.Data.DataColumn("A_VIEWIDX", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_VIEWIDX);
                this.columnA_C1 = new global::System.Data.DataColumn("A_C1", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C1);
                this.columnA_C2 = new global::System.Data.DataColumn("A_C2", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C2);
                this.columnA_C3 = new global::System.Data.DataColumn("A_C3", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C3);
                this.columnA_C37 = new global::System.Data.DataColumn("A_C37", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C37);
                this.columnA_C4 = new global::System.Data.DataColumn("A_C4", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C4);
                this.columnA_C5 = new global::System.Data.DataColumn("A_C5", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C5);
                this.columnA_C6 = new global::System.Data.DataColumn("A_C6", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C6);
                this.columnA_C7 = new global::System.Data.DataColumn("A_C7", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C7);
                this.columnA_C8 = new global::System.Data.DataColumn("A_C8", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C8);
                this.columnA_C9 = new global::System.Data.DataColumn("A_C9", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C9);
                this.columnA_C10 = new global::System.Data.DataColumn("A_C10", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C10);
                this.columnA_C11 = new global::System.Data.DataColumn("A_C11", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C11);
                this.columnA_C12 = new global::System.Data.DataColumn("A_C12", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C12);
                this.columnA_C13 = new global::System.Data.DataColumn("A_C13", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C13);
                this.columnA_C14 = new global::System.Data.DataColumn("A_C14", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C14);
                this.columnA_C15 = new global::System.Data.DataColumn("A_C15", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C15);
                this.columnA_C16 = new global::System.Data.DataColumn("A_C16", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C16);
                this.columnA_C17 = new global::System.Data.DataColumn("A_C17", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C17);
                this.columnA_C18 = new global::System.Data.DataColumn("A_C18", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C18);
                this.columnA_C19 = new global::System.Data.DataColumn("A_C19", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C19);
                this.columnA_C20 = new global::System.Data.DataColumn("A_C20", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C20);
                this.columnA_C21 = new global::System.Data.DataColumn("A_C21", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C21);
                this.columnA_C22 = new global::System.Data.DataColumn("A_C22", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C22);
                this.columnA_C23 = new global::System.Data.DataColumn("A_C23", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C23);
                this.columnA_C24 = new global::System.Data.DataColumn("A_C24", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C24);
                this.columnA_C25 = new global::System.Data.DataColumn("A_C25", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C25);
                this.columnA_C26 = new global::System.Data.DataColumn("A_C26", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C26);
                this.columnA_C27 = new global::System.Data.DataColumn("A_C27", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C27);
                this.columnA_C28 = new global::System.Data.DataColumn("A_C28", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C28);
                this.columnA_C29 = new global::System.Data.DataColumn("A_C29", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C29);
                this.columnA_C30 = new global::System.Data.DataColumn("A_C30", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C30);
                this.columnA_C31 = new global::System.Data.DataColumn("A_C31", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C31);
                this.columnA_C32 = new global::System.Data.DataColumn("A_C32", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C32);
                this.columnA_C33 = new global::System.Data.DataColumn("A_C33", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C33);
                this.columnA_C34 = new global::System.Data.DataColumn("A_C34", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C34);
                this.columnA_C35 = new global::System.Data.DataColumn("A_C35", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C35);
                this.columnA_C36 = new global::System.Data.DataColumn("A_C36", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA_C36);
                this.columnVIEWIDX.DefaultValue = 0;
                this.columnC1.DefaultValue = "";
                this.columnC2.DefaultValue = "";
                this.columnC3.DefaultValue = "";
                this.columnC37.DefaultValue = "";
                this.columnC4.DefaultValue = "";
                this.columnC5.DefaultValue = "";
                this.columnC6.DefaultValue = 0;
                this.columnC7.DefaultValue = "";
                this.columnC8.DefaultValue = 0;
                this.columnC9.DefaultValue = 0;
                this.columnC10.DefaultValue = 0;
                this.columnC11.DefaultValue = "";
                this.columnC12.DefaultValue = "";
                this.columnC13.DefaultValue = "";
                this.columnC14.DefaultValue = "";
                this.columnC15.DefaultValue = 0;
                this.columnC16.DefaultValue = 0;
                this.columnC17.DefaultValue = 0m;
                this.columnC18.DefaultValue = 0m;
                this.columnC19.DefaultValue = 0m;
                this.columnC20.DefaultValue = 0m;
                this.columnC21.DefaultValue = 0m;
                this.columnC22.DefaultValue = 0m;
                this.columnC23.DefaultValue = 0m;
                this.columnC24.DefaultValue = ((byte)(0));
                this.columnC25.DefaultValue = "";
                this.columnC26.DefaultValue = "";
                this.columnC27.DefaultValue = 0;
                this.columnC28.DefaultValue = "";
                this.columnC29.DefaultValue = "";
                this.columnC30.DefaultValue = 0;
                this.columnC31.DefaultValue = "";
                this.columnC32.DefaultValue = 0;
                this.columnC33.DefaultValue = "";
                this.columnC34.DefaultValue = "";
                this.columnC35.DefaultValue = "";
                this.columnC36.DefaultValue = "";
                this.columnA_VIEWIDX.DefaultValue = ((byte)(0));
                this.columnA_C1.DefaultValue = ((byte)(0));
                this.columnA_C2.DefaultValue = ((byte)(0));
                this.columnA_C3.DefaultValue = ((byte)(0));
                this.columnA_C37.DefaultValue = ((byte)(0));
                this.columnA_C4.DefaultValue = ((byte)(0));
                this.columnA_C5.DefaultValue = ((byte)(0));
                this.columnA_C6.DefaultValue = ((byte)(0));
                this.columnA_C7.DefaultValue = ((byte)(0));
                this.columnA_C8.DefaultValue = ((byte)(0));
                this.columnA_C9.DefaultValue = ((byte)(0));
                this.columnA_C10.DefaultValue = ((byte)(0));
                this.columnA_C11.DefaultValue = ((byte)(0));
                this.columnA_C12.DefaultValue = ((byte)(0));
                this.columnA_C13.DefaultValue = ((byte)(0));
                this.columnA_C14.DefaultValue = ((byte)(0));
                this.columnA_C15.DefaultValue = ((byte)(0));
                this.columnA_C16.DefaultValue = ((byte)(0));
                this.columnA_C17.DefaultValue = ((byte)(0));
                this.columnA_C18.DefaultValue = ((byte)(0));
                this.columnA_C19.DefaultValue = ((byte)(0));
                this.columnA_C20.DefaultValue = ((byte)(0));
                this.columnA_C21.DefaultValue = ((byte)(0));
                this.columnA_C22.DefaultValue = ((byte)(0));
                this.columnA_C23.DefaultValue = ((byte)(0));
                this.columnA_C24.DefaultValue = ((byte)(0));
                this.columnA_C25.DefaultValue = ((byte)(0));
                this.columnA_C26.DefaultValue = ((byte)(0));
                this.columnA_C27.DefaultValue = ((byte)(0));
                this.columnA_C28.DefaultValue = ((byte)(0));
                this.columnA_C29.DefaultValue = ((byte)(0));
                this.columnA_C30.DefaultValue = ((byte)(0));
                this.columnA_C31.DefaultValue = ((byte)(0));
                this.columnA_C32.DefaultValue = ((byte)(0));
                this.columnA_C33.DefaultValue = ((byte)(0));
                this.columnA_C34.DefaultValue = ((byte)(0));
                this.columnA_C35.DefaultValue = ((byte)(0));
                this.columnA_C36.DefaultValue = ((byte)(0));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public H060001Row NewH060001Row() {
                return ((H060001Row)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new H060001Row(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(H060001Row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.H060001RowChanged != null)) {
                    this.H060001RowChanged(this, new H060001RowChangeEvent(((H060001Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.H060001RowChanging != null)) {
                    this.H060001RowChanging(this, new H060001RowChangeEvent(((H060001Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.H060001RowDeleted != null)) {
                    this.H060001RowDeleted(this, new H060001RowChangeEvent(((H060001Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.H060001RowDeleting != null)) {
                    this.H060001RowDeleting(this, new H060001RowChangeEvent(((H060001Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void RemoveH060001Row(H060001Row row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DB ds = new DB();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "H060001DataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class M00381Row : global::System.Data.DataRow {
            
            private M00381DataTable tableM00381;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal M00381Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableM00381 = ((M00381DataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public int VIEWIDX {
                get {
                    try {
                        return ((int)(this[this.tableM00381.VIEWIDXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'M00381\' にある列 \'VIEWIDX\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableM00381.VIEWIDXColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string C2 {
                get {
                    try {
                        return ((string)(this[this.tableM00381.C2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'M00381\' にある列 \'C2\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableM00381.C2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal C1 {
                get {
                    try {
                        return ((decimal)(this[this.tableM00381.C1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'M00381\' にある列 \'C1\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableM00381.C1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public int C11 {
                get {
                    try {
                        return ((int)(this[this.tableM00381.C11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'M00381\' にある列 \'C11\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableM00381.C11Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string C12 {
                get {
                    try {
                        return ((string)(this[this.tableM00381.C12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'M00381\' にある列 \'C12\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableM00381.C12Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public int C13 {
                get {
                    try {
                        return ((int)(this[this.tableM00381.C13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'M00381\' にある列 \'C13\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableM00381.C13Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public int C14 {
                get {
                    try {
                        return ((int)(this[this.tableM00381.C14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'M00381\' にある列 \'C14\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableM00381.C14Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public int C15 {
                get {
                    try {
                        return ((int)(this[this.tableM00381.C15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'M00381\' にある列 \'C15\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableM00381.C15Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public int C16 {
                get {
                    try {
                        return ((int)(this[this.tableM00381.C16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'M00381\' にある列 \'C16\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableM00381.C16Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string C17 {
                get {
                    try {
                        return ((string)(this[this.tableM00381.C17Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'M00381\' にある列 \'C17\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableM00381.C17Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public int C18 {
                get {
                    try {
                        return ((int)(this[this.tableM00381.C18Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'M00381\' にある列 \'C18\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableM00381.C18Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public int C19 {
                get {
                    try {
                        return ((int)(this[this.tableM00381.C19Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'M00381\' にある列 \'C19\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableM00381.C19Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public int C20 {
                get {
                    try {
                        return ((int)(this[this.tableM00381.C20Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'M00381\' にある列 \'C20\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableM00381.C20Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public decimal C3 {
                get {
                    try {
                        return ((decimal)(this[this.tableM00381.C3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("テーブル \'M00381\' にある列 \'C3\' の値は DBNull です。", e);
                    }
                }
                set {
                    this[this.tableM00381.C3Column] = value;
                }
            }
        }
    }
}
