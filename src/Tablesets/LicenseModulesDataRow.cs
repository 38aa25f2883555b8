/*
 * Holds one row of module data: two flags, a code and a name, plus SysRowID and RowMod, and
 * records for each field whether it has been given a value. Each property setter writes its
 * backing field and, while _trackChanges is true, marks that field's index (0 to 5) in the
 * specified-properties set; the matching SetXUnspecified methods reset the field and clear the
 * index. Serialize and Deserialize move the row through a stream in one fixed order. The key
 * members expose ModuleCode as the sole key. The constructor and DataContract deserialization both
 * run InitializeRow, so fields start at their defaults.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Ice;
    namespace Erp.Tablesets
    {
        /// <summary>
        /// Defines the schema for the LicenseModulesDataRow datatable.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ServiceGenerator", "3.2.700.0")]
        [DataContract]
        public class LicenseModulesDataRow : Ice.IceRow
        {
            
            /// <summary>
            /// Backing fields are written directly by InitializeValues; writing a field directly,
            /// rather than through its property, never touches its specified index.
            /// </summary>
            private bool _Enabled;
                        
            private bool _Licensed;
                        
            private string _ModuleCode;
                        
            private string _ModuleName;
                        
            private System.Guid _SysRowID;
                        
            private string _RowMod;
                        
            private byte[] _SpecifiedProperties;
                        
            /// <summary>
            /// Its enum lists the columns in declaration order, and for the first six members the
            /// ordinal equals the specified index the matching setter uses, for example ModuleName
            /// is 3 in both.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public LicenseModulesDataRowColumnName ColumnNames;

            public LicenseModulesDataRow()
            {
                InitializeRow();
            }
            /// <summary>
            /// DataContract deserialization does not run the constructor, so this callback turns
            /// tracking off and initializes the row itself; incoming member values then pass
            /// through the setters without marking indices, and OnDeserialized turns tracking back
            /// on.
            /// </summary>
            [OnDeserializing()]
            public void OnDeserializing(StreamingContext context)
            {
                _trackChanges = false;
                InitializeRow();
            }

            [OnDeserialized()]
            public void OnDeserialized(StreamingContext context)
            {
                _trackChanges = true;
            }

            public override void InitializeRow()
            {
                base.InitializeRow();
                // The count 6 covers indices 0 through 5, used by Enabled, Licensed, ModuleCode,
                // ModuleName, SysRowID and RowMod; SpecifiedProperties has no index of its own.
                // InitializeValues runs afterwards so the defaults are written straight to the
                // fields.
                CreateSpecificProperties(6);
                InitializeValues(this);
            }
    
            /// <summary>
            /// The setter marks index 0 only while tracking is on, so a value assigned during
            /// Deserialize or DataContract deserialization leaves the index untouched.
            /// </summary>
            [DataMember()]
            [UnboundField()]
            public bool Enabled
            {
                get
                {
                    return _Enabled;
                }
                set
                {
                    _Enabled = value;
                    if (_trackChanges)
                    {
                        SetSpecifiedProperty( 0, true);
                    }
                }
            }
            /// <summary>
            /// Separates "never set" from "set to false": after Enabled = false, index 0 is marked,
            /// while this method leaves the same false value with index 0 cleared.
            /// </summary>
            public void SetEnabledUnspecified()
            {
                _Enabled = default(bool);
                
                if (_trackChanges)
                {
                    SetSpecifiedProperty( 0, false);
                }
            }
            
            [DataMember()]
            [UnboundField()]
            public bool Licensed
            {
                get
                {
                    return _Licensed;
                }
                set
                {
                    _Licensed = value;
                    if (_trackChanges)
                    {
                        SetSpecifiedProperty( 1, true);
                    }
                }
            }
            public void SetLicensedUnspecified()
            {
                _Licensed = default(bool);
                
                if (_trackChanges)
                {
                    SetSpecifiedProperty( 1, false);
                }
            }
            
            /// <summary>
            /// ModuleCode is the row key returned by all three key delegates and by ToString.
            /// </summary>
            [DataMember()]
            [UnboundField()]
            public string ModuleCode
            {
                get
                {
                    return _ModuleCode;
                }
                set
                {
                    _ModuleCode = value;
                    if (_trackChanges)
                    {
                        SetSpecifiedProperty( 2, true);
                    }
                }
            }
            /// <summary>
            /// Resets to string.Empty rather than null, matching InitializeValues, and clears index
            /// 2.
            /// </summary>
            public void SetModuleCodeUnspecified()
            {
                _ModuleCode = string.Empty;
                
                if (_trackChanges)
                {
                    SetSpecifiedProperty( 2, false);
                }
            }
            
            [DataMember()]
            [UnboundField()]
            public string ModuleName
            {
                get
                {
                    return _ModuleName;
                }
                set
                {
                    _ModuleName = value;
                    if (_trackChanges)
                    {
                        SetSpecifiedProperty( 3, true);
                    }
                }
            }
            public void SetModuleNameUnspecified()
            {
                _ModuleName = string.Empty;
                
                if (_trackChanges)
                {
                    SetSpecifiedProperty( 3, false);
                }
            }
            
            [DataMember()]
            [UnboundField()]
            public override System.Guid SysRowID
            {
                get
                {
                    return _SysRowID;
                }
                set
                {
                    _SysRowID = value;
                    if (_trackChanges)
                    {
                        SetSpecifiedProperty( 4, true);
                    }
                }
            }
            public void SetSysRowIDUnspecified()
            {
                _SysRowID = default(System.Guid);
                
                if (_trackChanges)
                {
                    SetSpecifiedProperty( 4, false);
                }
            }
            
            /// <summary>
            /// RowMod uses index 5 but has no matching Unspecified method in this class.
            /// </summary>
            [DataMember()]
            [UnboundField()]
            public override string RowMod
            {
                get
                {
                    return _RowMod;
                }
                set
                {
                    _RowMod = value;
                    if (_trackChanges)
                    {
                        SetSpecifiedProperty( 5, true);
                    }
                }
            }
            /// <summary>
            /// Plain storage with no index; assigning a new array replaces the whole set of
            /// specified flags at once.
            /// </summary>
            [DataMember()]
            [UnboundField()]
            public override byte[] SpecifiedProperties
            {
                get
                {
                    return _SpecifiedProperties;
                }
                set
                {
                    _SpecifiedProperties = value;
                }
            }

            public override string GetTableName()
            {
                return "LicenseModulesData";
            }

            public override string GetSchemaName() { return ""; }

            public override string GetDatabaseTableName() { return ""; }
            

            /// <summary>
            /// Writes the fields directly and bypasses the setters, so no specified index is set:
            /// strings start as string.Empty and SysRowID as Guid.Empty. _SpecifiedProperties is
            /// not touched here.
            /// </summary>
            protected static void InitializeValues( LicenseModulesDataRow row)
            {
                row._Enabled = default(bool);
                row._Licensed = default(bool);
                row._ModuleCode = string.Empty;
                row._ModuleName = string.Empty;
                row._SysRowID = Guid.Empty;
                row._RowMod = string.Empty;
            }
            /// <summary>
            /// Reads in exactly the order Serialize writes: the specified-properties bytes, then
            /// Enabled, Licensed, ModuleCode, ModuleName, SysRowID, RowMod. A field added to one
            /// method must take the same position in the other, or every later value is read from
            /// the wrong bytes.
            /// </summary>
            public override void Deserialize(System.IO.Stream stream)
            {
                SpecifiedProperties = Ice.Utility.Serializer.DeserializeBytes(stream);

                try
                {
                    // Tracking is off while the fields are assigned, so the setters do not mark
                    // indices on top of the bytes just read; a field that was unspecified when
                    // written stays unspecified.
                    _trackChanges = false;
                
                    Enabled = Ice.Utility.Serializer.DeserializeBoolean( stream);
                    Licensed = Ice.Utility.Serializer.DeserializeBoolean( stream);
                    ModuleCode = Ice.Utility.Serializer.DeserializeString( stream);
                    ModuleName = Ice.Utility.Serializer.DeserializeString( stream);
                    SysRowID = Ice.Utility.Serializer.DeserializeGuid( stream);
                    RowMod = Ice.Utility.Serializer.DeserializeString( stream);
                }
                finally
                {
                    // Runs even if a read throws. It sets tracking to true whatever its value was
                    // before the call.
                    _trackChanges = true;
                }
            }

            /// <summary>
            /// The specified-properties bytes go first, so the reader can restore them before any
            /// field is assigned.
            /// </summary>
            public override void Serialize(System.IO.Stream stream)
            {
                Ice.Utility.Serializer.Serialize( SpecifiedProperties, stream);
                Ice.Utility.Serializer.Serialize( Enabled, stream);
                Ice.Utility.Serializer.Serialize( Licensed, stream);
                Ice.Utility.Serializer.Serialize( ModuleCode, stream);
                Ice.Utility.Serializer.Serialize( ModuleName, stream);
                Ice.Utility.Serializer.Serialize( SysRowID, stream);
                Ice.Utility.Serializer.Serialize( RowMod, stream);
            }

            public override GetKeyValuesDelegate KeyValuesDelegate
            {
                get
                {
                    // Each get builds a new delegate whose closure reads ModuleCode when it is
                    // invoked, not when it is obtained, so a later change to ModuleCode shows up
                    // in the result.
                    return new GetKeyValuesDelegate(() =>
                    {
                        return new object[]{this.ModuleCode};
                    });
                }
            }

            public override GetKeyNamesDelegate KeyNamesDelegate
            {
                get
                {
                    return new GetKeyNamesDelegate(() =>
                    {
                        return new string[]{"ModuleCode"};
                    });
                }
            }

            public override GetKeysNameValuePairsDelegate KeysNameValuePairsDelegate
            {
                get
                {
                    return new GetKeysNameValuePairsDelegate(() =>
                    {
                        return new System.Collections.Generic.KeyValuePair<string,object>[]{new System.Collections.Generic.KeyValuePair<string,object>("ModuleCode", this.ModuleCode)};
                    });
                }
            }

            
            /// <summary>
            /// Returns the key alone, so two rows with the same ModuleCode print alike.
            /// </summary>
            public override string ToString()
            {
                return this.ModuleCode.ToString();
            }

            /// <summary>
            /// The contract name ends in ColumnOrder while the C# name ends in ColumnName;
            /// serialized data uses the ColumnOrder name.
            /// </summary>
            [System.Runtime.Serialization.DataContract(Name="LicenseModulesDataRowColumnOrder")]
            public enum  LicenseModulesDataRowColumnName
            {
                
                [EnumMember()]Enabled, 
                [EnumMember()]Licensed, 
                [EnumMember()]ModuleCode, 
                [EnumMember()]ModuleName, 
                [EnumMember()]SysRowID, 
                [EnumMember()]RowMod, 
                [EnumMember()]SpecifiedProperties, 
            }


        }


    }
