/*
 * Represents one row of the Users entity set as an Entity Framework EntityObject tracked by
 * BVSecureEntities. UserName is the only string the model marks as required: its setter passes
 * false to SetValidValue, so null is rejected, while the other strings accept null. Each setter
 * notifies the change tracker before and after writing its field. UserId, the key, is reported
 * only when its value differs. UserToApplications reaches this user's link rows through the
 * relationship manager rather than a field.
 */
#pragma warning disable 1591

namespace BraveNor.AuthorisationEntities
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// IsReference=true matters here because User and UserToApplication point at each other through
    /// navigation properties. EdmEntityType binds the class to the User type in BVSecureModel by
    /// name.
    /// </summary>
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="BVSecureModel", Name="User")]
    public class User : EntityObject
    {
        /// <summary>
        /// Создайте новый объект "User".
        /// </summary>
        /// <param name="userId">Начальное значение свойства UserId.</param>
        /// <param name="userName">Начальное значение свойства UserName.</param>
        /// <param name="active">Начальное значение свойства Active.</param>
        public static User CreateUser(global::System.Int64 userId, global::System.String userName, global::System.Boolean active)
        {
            // The three parameters are exactly the non-nullable members. Because UserName goes
            // through its setter, a null userName throws inside SetValidValue here rather than
            // when the row is saved.
            User user = new User();
            user.UserId = userId;
            user.UserName = userName;
            user.Active = active;
            return user;
        }

        private global::System.Int64 _UserId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                // Equality is checked first, so re-assigning the same id is a silent no-op and the
                // key is never reported as changing to itself.
                if (_UserId != value)
                {
                    ReportPropertyChanging("UserId");
                    _UserId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UserId");
                }
            }
        }
        private global::System.String _UserName;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                ReportPropertyChanging("UserName");
                // Passing false makes SetValidValue throw on null. An empty string is not null, so
                // it is accepted.
                _UserName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("UserName");
            }
        }
        /// <summary>
        /// The value is stored and returned exactly as assigned, with no transformation in this
        /// class. DataMember includes it in data-contract serialization like every other scalar
        /// here.
        /// </summary>
        private global::System.String _Password;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Password
        {
            get
            {
                return _Password;
            }
            set
            {
                ReportPropertyChanging("Password");
                _Password = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Password");
            }
        }
        /// <summary>
        /// FirstName, MiddleName and Surname are each optional on their own. A user may have any
        /// combination of them set or null.
        /// </summary>
        private global::System.String _FirstName;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FirstName
        {
            get
            {
                return _FirstName;
            }
            set
            {
                ReportPropertyChanging("FirstName");
                _FirstName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FirstName");
            }
        }
        private global::System.String _MiddleName;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MiddleName
        {
            get
            {
                return _MiddleName;
            }
            set
            {
                ReportPropertyChanging("MiddleName");
                _MiddleName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MiddleName");
            }
        }
        private global::System.String _Surname;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Surname
        {
            get
            {
                return _Surname;
            }
            set
            {
                ReportPropertyChanging("Surname");
                _Surname = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Surname");
            }
        }
        /// <summary>
        /// Active is the only non-nullable bool here; it starts false unless CreateUser or the
        /// setter supplies a value.
        /// </summary>
        private global::System.Boolean _Active;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Active
        {
            get
            {
                return _Active;
            }
            set
            {
                ReportPropertyChanging("Active");
                _Active = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Active");
            }
        }
        /// <summary>
        /// The audit timestamps are nullable and are not filled by this class. Callers set
        /// CreatedOn and UpdatedOn before saving.
        /// </summary>
        private Nullable<global::System.DateTime> _CreatedOn;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> CreatedOn
        {
            get
            {
                return _CreatedOn;
            }
            set
            {
                ReportPropertyChanging("CreatedOn");
                _CreatedOn = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedOn");
            }
        }
        /// <summary>
        /// CreatedBy and UpdatedBy are plain strings. They are not associations to another User
        /// row, so the model does not check them.
        /// </summary>
        private global::System.String _CreatedBy;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                ReportPropertyChanging("CreatedBy");
                _CreatedBy = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CreatedBy");
            }
        }
        private Nullable<global::System.DateTime> _UpdatedOn;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UpdatedOn
        {
            get
            {
                return _UpdatedOn;
            }
            set
            {
                ReportPropertyChanging("UpdatedOn");
                _UpdatedOn = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedOn");
            }
        }
        private global::System.String _UpdatedBy;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UpdatedBy
        {
            get
            {
                return _UpdatedBy;
            }
            set
            {
                ReportPropertyChanging("UpdatedBy");
                _UpdatedBy = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UpdatedBy");
            }
        }
        /// <summary>
        /// LocationID is a nullable Int32 with no navigation property behind it, so it is an id
        /// stored as a plain value.
        /// </summary>
        private Nullable<global::System.Int32> _LocationID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> LocationID
        {
            get
            {
                return _LocationID;
            }
            set
            {
                ReportPropertyChanging("LocationID");
                _LocationID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LocationID");
            }
        }
        /// <summary>
        /// DefaultDivisionID is Int16, so its range is -32768 to 32767. An int must be cast to
        /// assign it, and in an unchecked context (short)40000 wraps to -25536.
        /// </summary>
        private Nullable<global::System.Int16> _DefaultDivisionID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> DefaultDivisionID
        {
            get
            {
                return _DefaultDivisionID;
            }
            set
            {
                ReportPropertyChanging("DefaultDivisionID");
                _DefaultDivisionID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DefaultDivisionID");
            }
        }
        /// <summary>
        /// DefaultRoleID is a nullable Int32 stored as given. No relationship in this model checks
        /// it.
        /// </summary>
        private Nullable<global::System.Int32> _DefaultRoleID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> DefaultRoleID
        {
            get
            {
                return _DefaultRoleID;
            }
            set
            {
                ReportPropertyChanging("DefaultRoleID");
                _DefaultRoleID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DefaultRoleID");
            }
        }
        /// <summary>
        /// The address gets no format check. Any string or null is accepted and stored unchanged.
        /// </summary>
        private global::System.String _Email;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Email
        {
            get
            {
                return _Email;
            }
            set
            {
                ReportPropertyChanging("Email");
                _Email = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Email");
            }
        }
        /// <summary>
        /// Flags is a nullable Int32. This class interprets none of its bits.
        /// </summary>
        private Nullable<global::System.Int32> _Flags;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Flags
        {
            get
            {
                return _Flags;
            }
            set
            {
                ReportPropertyChanging("Flags");
                _Flags = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Flags");
            }
        }
        /// <summary>
        /// TimeZone is kept as plain text. This class converts none of the DateTime members with
        /// it.
        /// </summary>
        private global::System.String _TimeZone;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TimeZone
        {
            get
            {
                return _TimeZone;
            }
            set
            {
                ReportPropertyChanging("TimeZone");
                _TimeZone = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TimeZone");
            }
        }

        /// <summary>
        /// XmlIgnore and SoapIgnore keep the link rows out of XML and SOAP output. Data-contract
        /// serialization still carries them.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BVSecureModel", "FK_UserToApplication_Users", "UserToApplication")]
        public EntityCollection<UserToApplication> UserToApplications
        {
            get
            {
                // The association "FK_UserToApplication_Users" and the role "UserToApplication"
                // must match the model. With lazy loading on, the rows load on first access while
                // the user is attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserToApplication>("BVSecureModel.FK_UserToApplication_Users", "UserToApplication");
            }
            set
            {
                // A null value is skipped, so the collection reference always stays valid. A
                // supplied collection is attached through InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserToApplication>("BVSecureModel.FK_UserToApplication_Users", "UserToApplication", value);
                }
            }
        }

    }
}
#pragma warning restore 1591
