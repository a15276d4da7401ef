/*
 * Exercises the repositories end to end on the BVSecure.db in the current folder, taking the
 * application code, user name and password from the command line. It makes sure the application
 * exists, because InsertBVUser links the new user to it and, as the tests show, saves nothing for
 * an unknown code. It then inserts the user, reads it back and tries authorisation with the right
 * password and a wrong one. Finally it changes the email with a blank password, lists every user
 * and deletes this one.
 */
using System;
using System.Data.Common;
using System.Linq;
using BraveNor.AuthorisationEntities;

// Usage: dotnet run --project example -- APPLICATION_CODE USER_NAME PASSWORD (in the folder of BVSecure.db)
string applicationCode = args[0], userName = args[1], password = args[2];

// .NET has no machine-wide list of ADO.NET providers: the program registers the one App.config names.
DbProviderFactories.RegisterFactory("System.Data.SQLite.EF6", System.Data.SQLite.EF6.SQLiteProviderFactory.Instance);

var applications = new ApplicationRepository();
// This comparison is exact, while InsertBVUser matches the code regardless of case.
if (!applications.GetApplications().Any(a => a.ApplicationCode == applicationCode))
{
    // With a using declaration the context is disposed when this block ends, after SaveChanges.
    using var context = new BVSecureEntities();
    context.AddToApplications(new Application { ApplicationCode = applicationCode, Active = true, CreatedOn = DateTime.Now });
    context.SaveChanges();
    Console.WriteLine($"AddToApplications: {applicationCode}");
}

var users = new UserRepository();
var inserted = users.InsertBVUser(new User { UserName = userName, Password = password, Active = true, CreatedOn = DateTime.Now, CreatedBy = "example" }, applicationCode);
Console.WriteLine($"InsertBVUser: UserId {inserted.UserId}");

var user = users.GetUserByUserName(userName, applicationCode);
Console.WriteLine($"GetUserByUserName: {user?.UserName ?? "null"} (UserId {user?.UserId})");

Console.WriteLine($"AuthoriseUser, right password: {users.AuthoriseUser(userName, password, applicationCode)?.UserName ?? "null"}");
// A wrong password gives null, so this line prints "null" and writes no audit.
Console.WriteLine($"AuthoriseUser, wrong password: {users.AuthoriseUser(userName, password + "x", applicationCode)?.UserName ?? "null"}");

user.Email = userName + "@example.org";
// The tests show that a blank password (a single space there) keeps the stored one. The printed
// check reads this local object after the update.
user.Password = "";
users.UpdateBVUser(user);
Console.WriteLine($"UpdateBVUser: Email {user.Email}, password kept: {user.Password == password}");

Console.WriteLine($"GetAllBVUsers: {string.Join(", ", users.GetAllBVUsers().Select(u => u.UserName + " <" + u.Email + ">"))}");

users.DeleteBVUser(userName, applicationCode);
Console.WriteLine($"DeleteBVUser: {userName} deleted");
