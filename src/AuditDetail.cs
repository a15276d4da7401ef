/*
 * Holds one row of the AuditDetail entity set as an Entity Framework EntityObject. It has no
 * navigation properties, so RecordId and BelongsTo link it to other data only as plain values, not
 * as model associations. Each setter routes through ReportPropertyChanging and
 * ReportPropertyChanged so the ObjectContext can build the update. AuditDetailId is the key and is
 * reported only when it actually changes. New rows come from CreateAuditDetail or the
 * parameterless constructor and are queued with BVSecureEntities.AddToAuditDetails.
 */
#pragma warning disable 1591

namespace BraveNor.AuthorisationEntities
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Serializable lets formatter-based serializers copy the private fields. The DataContract and
    /// DataMember attributes govern data-contract serialization. The EdmEntityType name must equal
    /// the AuditDetail type in BVSecureModel.
    /// </summary>
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="BVSecureModel", Name="AuditDetail")]
    public class AuditDetail : EntityObject
    {
        /// <summary>
        /// Создайте новый объект "AuditDetail".
        /// </summary>
        /// <param name="auditDetailId">Начальное значение свойства AuditDetailId.</param>
        /// <param name="active">Начальное значение свойства Active.</param>
        public static AuditDetail CreateAuditDetail(global::System.Int64 auditDetailId, global::System.Boolean active)
        {
            // Only the two non-nullable members are required here. RecordId, BelongsTo,
            // Description, Flags and the audit columns remain null until assigned.
            AuditDetail auditDetail = new AuditDetail();
            auditDetail.AuditDetailId = auditDetailId;
            auditDetail.Active = active;
            return auditDetail;
        }

        private global::System.Int64 _AuditDetailId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 AuditDetailId
        {
            get
            {
                return _AuditDetailId;
            }
            set
            {
                // For example, setting AuditDetailId to 5 when it already holds 5 raises nothing,
                // while setting it to 6 raises both notifications around the write.
                if (_AuditDetailId != value)
                {
                    ReportPropertyChanging("AuditDetailId");
                    _AuditDetailId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("AuditDetailId");
                }
            }
        }
        /// <summary>
        /// RecordId is a nullable Int32. The value-type overload of SetValidValue returns what it
        /// receives, so null means "not set" and is kept.
        /// </summary>
        private Nullable<global::System.Int32> _RecordId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> RecordId
        {
            get
            {
                return _RecordId;
            }
            set
            {
                ReportPropertyChanging("RecordId");
                _RecordId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RecordId");
            }
        }
        /// <summary>
        /// BelongsTo is free text with no validation. Passing true to SetValidValue lets null
        /// through.
        /// </summary>
        private global::System.String _BelongsTo;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String BelongsTo
        {
            get
            {
                return _BelongsTo;
            }
            set
            {
                ReportPropertyChanging("BelongsTo");
                _BelongsTo = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BelongsTo");
            }
        }
        /// <summary>
        /// Description follows the same rule as BelongsTo: any string or null is stored unchanged,
        /// and every assignment marks it modified.
        /// </summary>
        private global::System.String _Description;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
            }
        }
        /// <summary>
        /// A non-nullable bool, so it defaults to false on a bare instance; CreateAuditDetail sets
        /// it explicitly.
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
        /// Flags is held as a nullable Int32. This class reads no bits from it and leaves any
        /// meaning to its users.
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
        /// CreatedOn is nullable and is not stamped automatically here. A DateTime is stored
        /// exactly as passed, with whatever Kind it carries.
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
        /// CreatedBy accepts any string or null. Nothing here ties it to a User row.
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
        /// <summary>
        /// This column is named LastUpdatedOn, while Application and User use UpdatedOn. The CLR
        /// property name must match the model property of this entity.
        /// </summary>
        private Nullable<global::System.DateTime> _LastUpdatedOn;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> LastUpdatedOn
        {
            get
            {
                return _LastUpdatedOn;
            }
            set
            {
                ReportPropertyChanging("LastUpdatedOn");
                _LastUpdatedOn = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastUpdatedOn");
            }
        }
        /// <summary>
        /// LastUpdatedBy follows the same nullable-string rule as CreatedBy.
        /// </summary>
        private global::System.String _LastUpdatedBy;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String LastUpdatedBy
        {
            get
            {
                return _LastUpdatedBy;
            }
            set
            {
                ReportPropertyChanging("LastUpdatedBy");
                _LastUpdatedBy = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LastUpdatedBy");
            }
        }
    }
}
#pragma warning restore 1591
