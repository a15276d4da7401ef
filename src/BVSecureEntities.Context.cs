/*
 * Entity Framework ObjectContext for the BVSecureEntities container. It opens the connection,
 * exposes one ObjectSet per entity type for queries, and queues new entities for insertion. The
 * three constructors differ only in where the connection comes from, and each turns on lazy
 * loading so navigation properties fetch related rows on first access. Each set is created on
 * first use and cached in the instance. The AddTo methods put entities in the Added state until
 * SaveChanges is called on the context.
 */
#pragma warning disable 1591

namespace BraveNor.AuthorisationEntities
{
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.EntityClient;
    using System.Xml.Serialization;
    
    public class BVSecureEntities : ObjectContext
    {
        /// <summary>
        /// "name=BVSecureEntities" makes Entity Framework look up the connection string of that
        /// name in the application configuration. The second argument is the default container used
        /// to resolve set names such as "Applications".
        /// </summary>
        public BVSecureEntities()
            : base("name=BVSecureEntities", "BVSecureEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Here the caller supplies the connection string directly instead of a configuration
        /// entry, and the container name stays the same.
        /// </summary>
        public BVSecureEntities(string connectionString)
            : base(connectionString, "BVSecureEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// This constructor reuses an EntityConnection the caller already built, with the same
        /// container and lazy-loading setting as the other two.
        /// </summary>
        public BVSecureEntities(EntityConnection connection)
            : base(connection, "BVSecureEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        private ObjectSet<Application> _Applications;
        private ObjectSet<User> _Users;
        private ObjectSet<UserToApplication> _UserToApplications;
        private ObjectSet<AuditDetail> _AuditDetails;
    
        public ObjectSet<Application> Applications
        {
            get
            {
                // The set is created once per context instance and reused by every later query.
                // Its string must equal the entity set name in the model.
                if ((_Applications == null))
                {
                    _Applications = base.CreateObjectSet<Application>("Applications");
                }
                return _Applications;
            }
        }

        public ObjectSet<User> Users
        {
            get
            {
                if ((_Users == null))
                {
                    _Users = base.CreateObjectSet<User>("Users");
                }
                return _Users;
            }
        }

        public ObjectSet<UserToApplication> UserToApplications
        {
            get
            {
                if ((_UserToApplications == null))
                {
                    _UserToApplications = base.CreateObjectSet<UserToApplication>("UserToApplications");
                }
                return _UserToApplications;
            }
        }

        public ObjectSet<AuditDetail> AuditDetails
        {
            get
            {
                if ((_AuditDetails == null))
                {
                    _AuditDetails = base.CreateObjectSet<AuditDetail>("AuditDetails");
                }
                return _AuditDetails;
            }
        }
        public void AddToApplications(Application application)
        {
            // AddObject resolves the entity set by name and marks the object Added. Nothing
            // reaches the database until SaveChanges runs.
            base.AddObject("Applications", application);
        }

        public void AddToUsers(User user)
        {
            base.AddObject("Users", user);
        }

        public void AddToUserToApplications(UserToApplication userToApplication)
        {
            base.AddObject("UserToApplications", userToApplication);
        }

        public void AddToAuditDetails(AuditDetail auditDetail)
        {
            base.AddObject("AuditDetails", auditDetail);
        }
    }

}
#pragma warning restore 1591
