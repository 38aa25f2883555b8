/*
 * Holds one row of user-license data: three integer counts, a code, a name, SysRowID and RowMod,
 * each paired with an index 0 to 6 in the specified-properties set. Setters mark their index while
 * _trackChanges is on, the SetXUnspecified methods clear it, and Serialize and Deserialize move
 * the values through a stream in one shared order, with the specified bytes first. UserLicenseCode
 * is the only key. The UserLicenseDataTable check for an existing row compares it ordinally and
 * ignores case, so "std" and "STD" count as the same row.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Ice;
    namespace Erp.Tablesets
    {
        /// <summary>
        /// Defines the schema for the UserLicenseDataRow datatable.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ServiceGenerator", "3.2.700.0")]
        [DataContract]
        public class UserLicenseDataRow : Ice.IceRow
        {
            
            /// <summary>
            /// The counts are plain ints with no limits set in this class, so a negative value is
            /// stored and serialized as given.
            /// </summary>
            private int _ActiveUsers;
                        
            private int _AvailableUsers;
                        
            private int _MaxUsers;
                        
            private System.Guid _SysRowID;
                        
            private string _UserLicenseCode;
                        
            private string _UserLicenseName;
                        
            private string _RowMod;
                        
            private byte[] _SpecifiedProperties;
                        
            /// <summary>
            /// The ordinals of this enum match the setter indices for its first seven members, for
            /// example UserLicenseCode is 4 in both; SpecifiedProperties is the eighth member and
            /// has no index.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public UserLicenseDataRowColumnName ColumnNames;

            /// <summary>
            /// The constructor and OnDeserializing both call InitializeRow, so a row created either
            /// way starts with defaults and CreateSpecificProperties(7).
            /// </summary>
            public UserLicenseDataRow()
            {
                InitializeRow();
            }
            /// <summary>
            /// Turning tracking off before initializing keeps incoming DataContract values from
            /// marking indices as they are assigned. OnDeserialized switches tracking back on, so
            /// the two callbacks must stay paired.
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
                // Seven matches indices 0 through 6; a new tracked column needs both a larger
                // count here and the next free index in its setter.
                CreateSpecificProperties(7);
                InitializeValues(this);
            }
    
            [DataMember()]
            [UnboundField()]
            public int ActiveUsers
            {
                get
                {
                    return _ActiveUsers;
                }
                // While tracking is on, writing any value, even 0, marks index 0. So ActiveUsers =
                // 0 differs from a fresh row, whose 0 has index 0 clear.
                set
                {
                    _ActiveUsers = value;
                    if (_trackChanges)
                    {
                        SetSpecifiedProperty( 0, true);
                    }
                }
            }
            /// <summary>
            /// Resets to 0 and clears index 0 when tracking is on; with tracking off, only the
            /// value changes and the index keeps its state.
            /// </summary>
            public void SetActiveUsersUnspecified()
            {
                _ActiveUsers = default(int);
                
                if (_trackChanges)
                {
                    SetSpecifiedProperty( 0, false);
                }
            }
            
            [DataMember()]
            [UnboundField()]
            public int AvailableUsers
            {
                get
                {
                    return _AvailableUsers;
                }
                set
                {
                    _AvailableUsers = value;
                    if (_trackChanges)
                    {
                        SetSpecifiedProperty( 1, true);
                    }
                }
            }
            public void SetAvailableUsersUnspecified()
            {
                _AvailableUsers = default(int);
                
                if (_trackChanges)
                {
                    SetSpecifiedProperty( 1, false);
                }
            }
            
            [DataMember()]
            [UnboundField()]
            public int MaxUsers
            {
                get
                {
                    return _MaxUsers;
                }
                set
                {
                    _MaxUsers = value;
                    if (_trackChanges)
                    {
                        SetSpecifiedProperty( 2, true);
                    }
                }
            }
            public void SetMaxUsersUnspecified()
            {
                _MaxUsers = default(int);
                
                if (_trackChanges)
                {
                    SetSpecifiedProperty( 2, false);
                }
            }
            
            /// <summary>
            /// SysRowID uses index 3 here, not 4 as in LicenseModulesDataRow, because indices
            /// follow this class's own column order.
            /// </summary>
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
                        SetSpecifiedProperty( 3, true);
                    }
                }
            }
            public void SetSysRowIDUnspecified()
            {
                _SysRowID = default(System.Guid);
                
                if (_trackChanges)
                {
                    SetSpecifiedProperty( 3, false);
                }
            }
            
            /// <summary>
            /// UserLicenseCode is the key read by the three key delegates and by ToString.
            /// </summary>
            [DataMember()]
            [UnboundField()]
            public string UserLicenseCode
            {
                get
                {
                    return _UserLicenseCode;
                }
                set
                {
                    _UserLicenseCode = value;
                    if (_trackChanges)
                    {
                        SetSpecifiedProperty( 4, true);
                    }
                }
            }
            /// <summary>
            /// Like every string reset in this class, this writes string.Empty, not null.
            /// </summary>
            public void SetUserLicenseCodeUnspecified()
            {
                _UserLicenseCode = string.Empty;
                
                if (_trackChanges)
                {
                    SetSpecifiedProperty( 4, false);
                }
            }
            
            [DataMember()]
            [UnboundField()]
            public string UserLicenseName
            {
                get
                {
                    return _UserLicenseName;
                }
                set
                {
                    _UserLicenseName = value;
                    if (_trackChanges)
                    {
                        SetSpecifiedProperty( 5, true);
                    }
                }
            }
            public void SetUserLicenseNameUnspecified()
            {
                _UserLicenseName = string.Empty;
                
                if (_trackChanges)
                {
                    SetSpecifiedProperty( 5, false);
                }
            }
            
            /// <summary>
            /// RowMod takes the last index, 6, and unlike the other columns has no Unspecified
            /// reset method.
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
                        SetSpecifiedProperty( 6, true);
                    }
                }
            }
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
                return "UserLicenseData";
            }

            public override string GetSchemaName() { return ""; }

            public override string GetDatabaseTableName() { return ""; }
            

            /// <summary>
            /// Sets the fields directly, with no index marked: the counts to 0, SysRowID to
            /// Guid.Empty and every string to string.Empty.
            /// </summary>
            protected static void InitializeValues( UserLicenseDataRow row)
            {
                row._ActiveUsers = default(int);
                row._AvailableUsers = default(int);
                row._MaxUsers = default(int);
                row._SysRowID = Guid.Empty;
                row._UserLicenseCode = string.Empty;
                row._UserLicenseName = string.Empty;
                row._RowMod = string.Empty;
            }
            /// <summary>
            /// Reads in this order: SpecifiedProperties, ActiveUsers, AvailableUsers, MaxUsers,
            /// SysRowID, UserLicenseCode, UserLicenseName, RowMod. Moving MaxUsers after SysRowID
            /// in only one of the two methods would, for example, read Guid bytes as an int.
            /// </summary>
            public override void Deserialize(System.IO.Stream stream)
            {
                // The specified bytes are restored first and stay as read, because the setters
                // below run with tracking off.
                SpecifiedProperties = Ice.Utility.Serializer.DeserializeBytes(stream);

                try
                {
                    _trackChanges = false;
                
                    ActiveUsers = Ice.Utility.Serializer.DeserializeInt32( stream);
                    AvailableUsers = Ice.Utility.Serializer.DeserializeInt32( stream);
                    MaxUsers = Ice.Utility.Serializer.DeserializeInt32( stream);
                    SysRowID = Ice.Utility.Serializer.DeserializeGuid( stream);
                    UserLicenseCode = Ice.Utility.Serializer.DeserializeString( stream);
                    UserLicenseName = Ice.Utility.Serializer.DeserializeString( stream);
                    RowMod = Ice.Utility.Serializer.DeserializeString( stream);
                }
                finally
                {
                    // Tracking comes back on even if a read fails partway, so a partly read row
                    // still tracks later edits.
                    _trackChanges = true;
                }
            }

            /// <summary>
            /// Writes the values through the getters in the same order Deserialize reads them.
            /// </summary>
            public override void Serialize(System.IO.Stream stream)
            {
                Ice.Utility.Serializer.Serialize( SpecifiedProperties, stream);
                Ice.Utility.Serializer.Serialize( ActiveUsers, stream);
                Ice.Utility.Serializer.Serialize( AvailableUsers, stream);
                Ice.Utility.Serializer.Serialize( MaxUsers, stream);
                Ice.Utility.Serializer.Serialize( SysRowID, stream);
                Ice.Utility.Serializer.Serialize( UserLicenseCode, stream);
                Ice.Utility.Serializer.Serialize( UserLicenseName, stream);
                Ice.Utility.Serializer.Serialize( RowMod, stream);
            }

            public override GetKeyValuesDelegate KeyValuesDelegate
            {
                get
                {
                    // A new delegate is created on every get, and its closure reads
                    // UserLicenseCode at call time.
                    return new GetKeyValuesDelegate(() =>
                    {
                        return new object[]{this.UserLicenseCode};
                    });
                }
            }

            public override GetKeyNamesDelegate KeyNamesDelegate
            {
                get
                {
                    return new GetKeyNamesDelegate(() =>
                    {
                        return new string[]{"UserLicenseCode"};
                    });
                }
            }

            public override GetKeysNameValuePairsDelegate KeysNameValuePairsDelegate
            {
                get
                {
                    return new GetKeysNameValuePairsDelegate(() =>
                    {
                        return new System.Collections.Generic.KeyValuePair<string,object>[]{new System.Collections.Generic.KeyValuePair<string,object>("UserLicenseCode", this.UserLicenseCode)};
                    });
                }
            }

            
            /// <summary>
            /// Prints the key only, so rows with equal codes print alike even when their counts
            /// differ.
            /// </summary>
            public override string ToString()
            {
                return this.UserLicenseCode.ToString();
            }

            /// <summary>
            /// Serialized under the contract name UserLicenseDataRowColumnOrder, not under the C#
            /// name.
            /// </summary>
            [System.Runtime.Serialization.DataContract(Name="UserLicenseDataRowColumnOrder")]
            public enum  UserLicenseDataRowColumnName
            {
                
                [EnumMember()]ActiveUsers, 
                [EnumMember()]AvailableUsers, 
                [EnumMember()]MaxUsers, 
                [EnumMember()]SysRowID, 
                [EnumMember()]UserLicenseCode, 
                [EnumMember()]UserLicenseName, 
                [EnumMember()]RowMod, 
                [EnumMember()]SpecifiedProperties, 
            }


        }


    }
