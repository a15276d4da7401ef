/*
 * Runs the repositories and the generated context against a real SQLite file. Each test rebuilds
 * BVSecure.db from the BVSecure.sql script in the output folder, so every test starts with empty
 * tables. The helpers write through the same context and repository that the tests check. Audits
 * reads the audit descriptions in write order, so several tests compare exact audit texts or skip
 * the audits the setup wrote.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Xunit;

// Every test makes BVSecure.db anew, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BraveNor.AuthorisationEntities.Tests
{
    public class RepositoryTests
    {
        private readonly UserRepository users = new UserRepository();

        /// <summary>
        /// xUnit creates a new instance for each test, so this constructor runs before every test.
        /// </summary>
        public RepositoryTests()
        {
            DbProviderFactories.RegisterFactory("System.Data.SQLite.EF6", System.Data.SQLite.EF6.SQLiteProviderFactory.Instance);
            // File.Delete does nothing if the file is missing. Opening the connection below then
            // creates an empty file.
            File.Delete("BVSecure.db");
            using var connection = new SQLiteConnection("data source=BVSecure.db");
            connection.Open();
            // The whole script runs in one command, which SQLite allows when it holds several
            // statements.
            using var command = new SQLiteCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "BVSecure.sql")), connection);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// SaveChanges fills in the store-generated ApplicationId on the tracked object, so it can
        /// be returned after the save.
        /// </summary>
        private static long AddApplication(string code, bool active = true)
        {
            using var context = new BVSecureEntities();
            var application = new Application { ApplicationCode = code, Active = active };
            context.AddToApplications(application);
            context.SaveChanges();
            return application.ApplicationId;
        }

        /// <summary>
        /// The "Secret" password and the default "APP" code are what the authorisation tests rely
        /// on. "APP" must be added first, or nothing is saved.
        /// </summary>
        private User InsertUser(string userName, string applicationCode = "APP", bool active = true)
        {
            return users.InsertBVUser(new User { UserName = userName, Password = "Secret", FirstName = "First", Active = active }, applicationCode);
        }

        /// <summary>
        /// Ordering by AuditDetailId gives write order. For example, after InsertUser("ann") the
        /// first entry is "User created: ann", which Skip(1) drops.
        /// </summary>
        private static List<string> Audits()
        {
            using var context = new BVSecureEntities();
            return context.AuditDetails.OrderBy(a => a.AuditDetailId).Select(a => a.Description).ToList();
        }

        /// <summary>
        /// Single requires exactly one link for the name. The nullable argument lets a test store
        /// null as well as false.
        /// </summary>
        private static void SetLinkActive(string userName, bool? active)
        {
            using var context = new BVSecureEntities();
            context.UserToApplications.Single(ua => ua.User.UserName == userName).Active = active;
            context.SaveChanges();
        }

        [Fact]
        public void Context_CreateFactoriesAndAddToMethods_SaveToTheFourSetsAndJoinTheLinks()
        {
            using (var context = new BVSecureEntities())
            {
                var application = Application.CreateApplication(0, true);
                application.ApplicationCode = "APP";
                var user = User.CreateUser(0, "ann", true);
                context.AddToApplications(application);
                context.AddToUsers(user);
                // This save comes first so that the user and application have their generated ids
                // before the link is built from them.
                context.SaveChanges();
                context.AddToUserToApplications(UserToApplication.CreateUserToApplication(user.UserId, application.ApplicationId));
                context.AddToAuditDetails(AuditDetail.CreateAuditDetail(0, true));
                context.SaveChanges();
            }

            // A fresh context reads the rows back from the file rather than from the first
            // context's tracked objects.
            using (var context = new BVSecureEntities())
            {
                var link = context.Users.Single().UserToApplications.Single();
                // The link was created without setting Active, so it is stored as null.
                Assert.Null(link.Active);
                Assert.Equal("APP", link.Application.ApplicationCode);
                Assert.Equal("ann", context.UserToApplications.Single().User.UserName);
                Assert.True(context.AuditDetails.Single().Active);
            }
        }

        [Fact]
        public void ApplicationRepository_ListsAllAndFindsById_NullIdMatchesNone()
        {
            AddApplication("APP");
            var otherId = AddApplication("OTHER");
            var applications = new ApplicationRepository();

            Assert.Equal(new[] { "APP", "OTHER" }, applications.GetApplications().Select(a => a.ApplicationCode).OrderBy(c => c).ToArray());
            Assert.Equal("OTHER", applications.GetApplicationById((int)otherId).Single().ApplicationCode);
            // A null id matches no application and gives an empty result, not an exception.
            Assert.Empty(applications.GetApplicationById(null));
        }

        [Fact]
        public void GetAllBVUsers_AndByLocationId_ReturnEveryUser()
        {
            AddApplication("APP");
            InsertUser("ann");
            InsertUser("bob");

            Assert.Equal(new[] { "ann", "bob" }, users.GetAllBVUsers().Select(u => u.UserName).OrderBy(n => n).ToArray());
            // Location 42 does not narrow the result, so both users come back.
            Assert.Equal(2, users.GetAllBVUsersByLocationID(42).Count);
        }

        [Fact]
        public void GetUserById_MatchesTheNameRegardlessOfCase()
        {
            AddApplication("APP");
            InsertUser("ann");

            // GetUserById takes a user name and matches it regardless of case.
            Assert.Equal("ann", users.GetUserById("ANN").Single().UserName);
            Assert.Empty(users.GetUserById("bob"));
        }

        [Fact]
        public void GetUserByUserName_MatchesRegardlessOfCaseAndAudits_UnknownNameGivesNullAndNoAudit()
        {
            AddApplication("APP");
            InsertUser("ann");

            Assert.Equal("ann", users.GetUserByUserName("ANN", "APP")?.UserName);
            Assert.Equal("ann", users.GetUserByUserName(7, "Ann", "APP")?.UserName);
            Assert.Null(users.GetUserByUserName("bob", "APP"));
            Assert.Null(users.GetUserByUserName(7, "bob", "APP"));

            // Only lookups that find a user write an audit. The text holds the stored name "ann",
            // not the "ANN" or "Ann" that was passed.
            Assert.Equal(new[]
            {
                "User created: ann",
                "User name check: ann, application code: APP",
                "User name check: ann from location id: 7, application code: APP"
            }, Audits());
        }

        [Fact]
        public void InsertBVUser_SavesUserActiveLinkAndAudit_ApplicationCodeMatchesRegardlessOfCase()
        {
            var applicationId = AddApplication("APP");

            // "app" finds the application stored as "APP".
            var user = InsertUser("ann", "app");

            Assert.NotEqual(0, user.UserId);
            using var context = new BVSecureEntities();
            var link = context.UserToApplications.Single();
            Assert.Equal(user.UserId, link.UserId);
            Assert.Equal(applicationId, link.ApplicationId);
            Assert.True(link.Active);
            // The password is stored as given.
            Assert.Equal("Secret", context.Users.Single().Password);
            Assert.Equal(new[] { "User created: ann" }, Audits());
        }

        [Fact]
        public void InsertBVUser_UnknownApplicationCode_SavesNothingAndReturnsTheUserUnchanged()
        {
            AddApplication("APP");
            var user = new User { UserName = "ann", Active = true };

            // For an unknown code the same instance comes back, its UserId is still 0, and no user
            // or audit is written.
            Assert.Same(user, users.InsertBVUser(user, "NONE"));
            Assert.Equal(0, user.UserId);
            Assert.Empty(users.GetAllBVUsers());
            Assert.Empty(Audits());
        }

        [Fact]
        public void UpdateBVUser_WritesEveryColumnFromTheCaller_BlankPasswordKeepsTheStoredOne()
        {
            AddApplication("APP");
            InsertUser("ann");
            var user = users.GetUserByUserName("ann", "APP");
            user.UserName = "ANN";
            user.Email = "ann@example.org";
            user.FirstName = null;
            // A single space counts as a blank password, so the stored "Secret" is kept.
            user.Password = " ";

            users.UpdateBVUser(user);

            // The case-insensitive lookup by "ann" finds the renamed "ANN".
            var stored = users.GetUserById("ann").Single();
            Assert.Equal("ANN", stored.UserName);
            Assert.Equal("ann@example.org", stored.Email);
            Assert.Null(stored.FirstName);
            Assert.Equal("Secret", stored.Password);
            Assert.Equal("User updated: ANN", Audits().Last());

            user.Password = "NewSecret";
            users.UpdateBVUser(user);
            Assert.Equal("NewSecret", users.GetUserById("ann").Single().Password);
        }

        [Fact]
        public void UpdateBVUser_UnknownName_Throws()
        {
            // Assert.Throws needs the exact Exception type, not a subclass.
            var exception = Assert.Throws<Exception>(() => users.UpdateBVUser(new User { UserName = "bob" }));

            Assert.Equal("User:bob not found", exception.Message);
        }

        [Fact]
        public void DeleteBVUser_BothOverloads_RemoveLinkAndUserThenAudit()
        {
            AddApplication("APP");
            var ann = InsertUser("ann");
            var bob = InsertUser("bob");

            users.DeleteBVUser("ANN", "APP");
            users.DeleteBVUser(7, "bob", "APP");
            // An unknown name throws nothing and writes no audit. The assertion below would fail
            // if a third delete entry were written.
            users.DeleteBVUser("nobody", "APP");

            using var context = new BVSecureEntities();
            Assert.Empty(context.Users);
            Assert.Empty(context.UserToApplications);
            // Skip(2) drops the two "User created" entries from setup.
            Assert.Equal(new[]
            {
                "User deleted: ann, application code: APP",
                "User deleted: bob from location id: 7, application code: APP"
            }, Audits().Skip(2));
            // Each delete audit is tied to the deleted user through "User." plus its id.
            Assert.Equal(new[] { "User." + ann.UserId, "User." + bob.UserId },
                context.AuditDetails.OrderBy(a => a.AuditDetailId).Select(a => a.BelongsTo).ToList().Skip(2));
        }

        [Fact]
        public void AuthoriseUser_RightCredentials_ReturnsTheUserAndAudits()
        {
            AddApplication("APP");
            InsertUser("ann");

            // The name and the code match regardless of case. The audit records the code exactly
            // as passed ("app").
            Assert.Equal("ann", users.AuthoriseUser("ANN", "Secret", "app")?.UserName);
            Assert.Equal("ann", users.AuthoriseUser(7, "ann", "Secret", "APP")?.UserName);

            Assert.Equal(new[]
            {
                "User authorised: ann, application code: app",
                "User authorised: ann from location id: 7, application code: APP"
            }, Audits().Skip(1));
        }

        [Fact]
        public void AuthoriseUser_RefusesWrongPasswordInactiveUserLinkOrApplicationAndOtherCode_WithoutAudit()
        {
            AddApplication("APP");
            AddApplication("OTHER");
            AddApplication("OFF", active: false);
            InsertUser("ann");
            InsertUser("off", active: false);
            InsertUser("nolink");
            // A link whose Active is null counts as inactive, just like false below.
            SetLinkActive("nolink", null);
            InsertUser("false");
            SetLinkActive("false", false);
            // This user's only link is to the inactive application.
            InsertUser("offapp", "OFF");

            Assert.Null(users.AuthoriseUser("ann", "wrong", "APP"));
            // The password comparison is case-sensitive, so "secret" fails against "Secret".
            Assert.Null(users.AuthoriseUser("ann", "secret", "APP"));
            // ann is linked to APP only, so OTHER refuses her even though that application is
            // active.
            Assert.Null(users.AuthoriseUser(7, "ann", "Secret", "OTHER"));
            Assert.Null(users.AuthoriseUser("off", "Secret", "APP"));
            Assert.Null(users.AuthoriseUser("nolink", "Secret", "APP"));
            Assert.Null(users.AuthoriseUser("false", "Secret", "APP"));
            Assert.Null(users.AuthoriseUser("offapp", "Secret", "OFF"));
            Assert.Null(users.AuthoriseUser("bob", "Secret", "APP"));
            // None of the refused attempts writes an authorisation audit.
            Assert.DoesNotContain(Audits(), a => a.StartsWith("User authorised"));
        }
    }
}
