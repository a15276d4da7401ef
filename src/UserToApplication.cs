/*
 * Link entity between User and Application. Its key is the pair UserId plus ApplicationId, so one
 * row stands for one user/application combination, and both key setters report only real changes.
 * The relationship to each side is exposed twice: as the related entity itself and as an
 * EntityReference wrapper for loading or inspecting that link. All four navigation properties go
 * through the relationship manager with the same association names used by the collections on
 * Application and User. Active is nullable here, unlike on the other entities.
 */
#pragma warning disable 1591

namespace BraveNor.AuthorisationEntities
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="BVSecureModel", Name="UserToApplication")]
    public class UserToApplication : EntityObject
    {
        /// <summary>
        /// Создайте новый объект "UserToApplication".
        /// </summary>
        /// <param name="userId">Начальное значение свойства UserId.</param>
        /// <param name="applicationId">Начальное значение свойства ApplicationId.</param>
        public static UserToApplication CreateUserToApplication(global::System.Int64 userId, global::System.Int64 applicationId)
        {
            // Only the two key ids are set. Active stays null, and the User and Application
            // navigation properties stay empty until assigned or loaded.
            UserToApplication userToApplication = new UserToApplication();
            userToApplication.UserId = userId;
            userToApplication.ApplicationId = applicationId;
            return userToApplication;
        }

        /// <summary>
        /// UserId and ApplicationId form the key together. For example, (7, 3) and (7, 4) are
        /// distinct rows, while a second object with (7, 3) would collide with the first on the
        /// entity key.
        /// </summary>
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
                if (_UserId != value)
                {
                    ReportPropertyChanging("UserId");
                    _UserId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UserId");
                }
            }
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
                if (_ApplicationId != value)
                {
                    ReportPropertyChanging("ApplicationId");
                    _ApplicationId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ApplicationId");
                }
            }
        }
        /// <summary>
        /// A nullable bool, so it has three states: true, false and null. A link created by
        /// CreateUserToApplication starts as null.
        /// </summary>
        private Nullable<global::System.Boolean> _Active;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> Active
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

        #region Navigation Properties
    
        /// <summary>
        /// "Applications" is the role at the Application end of the association, the counterpart of
        /// the "UserToApplication" role used by Application.UserToApplications.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BVSecureModel", "FK_UserToApplication_Applications", "Applications")]
        public Application Application
        {
            get
            {
                // This returns the reference's Value, which is null when no related Application is
                // known and lazy loading cannot fetch one, for example on a detached object.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Application>("BVSecureModel.FK_UserToApplication_Applications", "Applications").Value;
            }
            // Assigning Value lets the relationship manager relate this row to the given
            // Application. When both objects are tracked, relationship fix-up updates the other
            // side's UserToApplications collection.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Application>("BVSecureModel.FK_UserToApplication_Applications", "Applications").Value = value;
            }
        }
        /// <summary>
        /// Browsable(false) hides the wrapper from designer property grids. The wrapper gives
        /// direct access to the relationship, for example to call Load or read EntityKey without
        /// touching Application.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Application> ApplicationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Application>("BVSecureModel.FK_UserToApplication_Applications", "Applications");
            }
            set
            {
                // A null wrapper is ignored, while a non-null one replaces the reference through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Application>("BVSecureModel.FK_UserToApplication_Applications", "Applications", value);
                }
            }
        }
    
        /// <summary>
        /// The User end mirrors the Application end above, using association
        /// FK_UserToApplication_Users with "Users" as the role on the user side.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BVSecureModel", "FK_UserToApplication_Users", "Users")]
        public User User
        {
            get
            {
                // Yields null when the related User is neither in memory nor loadable through the
                // context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("BVSecureModel.FK_UserToApplication_Users", "Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("BVSecureModel.FK_UserToApplication_Users", "Users").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User> UserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("BVSecureModel.FK_UserToApplication_Users", "Users");
            }
            set
            {
                // As with ApplicationReference, null is skipped, so the reference never becomes
                // null.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("BVSecureModel.FK_UserToApplication_Users", "Users", value);
                }
            }
        }

        #endregion
    }
}
#pragma warning restore 1591
