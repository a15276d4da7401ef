#pragma warning disable 1591

namespace BraveNor.AuthorisationEntities
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// IsReference=true makes the data contract serializer write object references, so the cycle
    /// from Application to UserToApplication and back is written once instead of recursing.
    /// EdmEntityType binds this CLR class by name to the Application type in BVSecureModel, so the
    /// two names must stay equal.
    /// </summary>
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="BVSecureModel", Name="Application")]
    public class Application : EntityObject
    {
        /// <summary>
        /// Создайте новый объект "Application".
        /// </summary>
        /// <param name="applicationId">Начальное значение свойства ApplicationId.</param>
        /// <param name="active">Начальное значение свойства Active.</param>
        public static Application CreateApplication(global::System.Int64 applicationId, global::System.Boolean active)
        {
            // Assigning through the setters passes the values through SetValidValue. The object
            // stays detached until it is added to a context, for example with
            // BVSecureEntities.AddToApplications, and every other nullable property is left null.
            Application application = new Application();
            application.ApplicationId = applicationId;
            application.Active = active;
            return application;
        }

        private global::System.Int64 _ApplicationId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 ApplicationId
        {
            get
            {
                return _ApplicationId;
            }
            set
            {
                // Only a real change is reported. Assigning the key its current value raises no
                // notification and does not touch the tracked key. The non-key setters below
                // report on every assignment.
                if (_ApplicationId != value)
                {
                    ReportPropertyChanging("ApplicationId");
                    _ApplicationId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ApplicationId");
                }
            }
        }
        /// <summary>
        /// The string has no length or format check here. Any value, including null, is stored as
        /// given.
        /// </summary>
        private global::System.String _ApplicationCode;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ApplicationCode
        {
            get
            {
                return _ApplicationCode;
            }
            set
            {
                ReportPropertyChanging("ApplicationCode");
                // For strings, the second argument of SetValidValue states whether null is
                // allowed. Here it is true, which matches IsNullable=true, so null passes through.
                _ApplicationCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ApplicationCode");
            }
        }
        private global::System.String _ApplicationDescription;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ApplicationDescription
        {
            get
            {
                return _ApplicationDescription;
            }
            set
            {
                // Unlike the key setter, this one reports even when the new text equals the old,
                // so the tracker treats ApplicationDescription as modified after any assignment.
                ReportPropertyChanging("ApplicationDescription");
                _ApplicationDescription = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ApplicationDescription");
            }
        }
        /// <summary>
        /// Active is a non-nullable bool, so an instance built with the parameterless constructor
        /// starts as false until a value is set.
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
        /// The class never fills the audit columns CreatedOn, CreatedBy, UpdatedOn and UpdatedBy
        /// itself. Whatever code saves the entity has to assign them.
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
        /// XmlIgnore and SoapIgnore keep the collection out of XML and SOAP output. DataMember
        /// still includes it in data-contract serialization, where IsReference handles the link
        /// back to this Application.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BVSecureModel", "FK_UserToApplication_Applications", "UserToApplication")]
        public EntityCollection<UserToApplication> UserToApplications
        {
            get
            {
                // The association name and the target role "UserToApplication" must match
                // BVSecureModel exactly. The collection is owned by the relationship manager, and
                // because lazy loading is on in BVSecureEntities, its rows load on first access
                // while this entity is attached to a live context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserToApplication>("BVSecureModel.FK_UserToApplication_Applications", "UserToApplication");
            }
            set
            {
                // A null assignment is ignored, so the property never becomes null. A non-null
                // collection is attached through InitializeRelatedCollection rather than stored
                // directly.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserToApplication>("BVSecureModel.FK_UserToApplication_Applications", "UserToApplication", value);
                }
            }
        }

    }
}
#pragma warning restore 1591
