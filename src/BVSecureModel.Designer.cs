#pragma warning disable 1591

using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Core.Objects.DataClasses;

// EF finds the EntityObject types only in an assembly marked as an EDM schema, and each navigation
// property needs the association that its relationship name refers to.
[assembly: EdmSchemaAttribute()]
#region EDM Relationship Metadata

[assembly: EdmRelationshipAttribute("BVSecureModel", "FK_UserToApplication_Applications", "Applications", RelationshipMultiplicity.One, typeof(BraveNor.AuthorisationEntities.Application), "UserToApplication", RelationshipMultiplicity.Many, typeof(BraveNor.AuthorisationEntities.UserToApplication), true)]
[assembly: EdmRelationshipAttribute("BVSecureModel", "FK_UserToApplication_Users", "Users", RelationshipMultiplicity.One, typeof(BraveNor.AuthorisationEntities.User), "UserToApplication", RelationshipMultiplicity.Many, typeof(BraveNor.AuthorisationEntities.UserToApplication), true)]

#endregion
#pragma warning restore 1591
